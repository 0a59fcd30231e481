using System;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Kinds of change the audit log records, and their descriptions.
    /// </summary>
    public partial class AuditSetupRepository
    {
        /// <summary>
        /// Kind of change written to the audit log.
        /// </summary>
        public enum LogChangeType
        {
            /// <summary>A record was added.</summary>
            Insert,
            /// <summary>A record was changed.</summary>
            Update,
            /// <summary>A record was removed.</summary>
            Delete
        }

        /// <summary>
        /// Returns the description the audit log shows for a kind of change.
        /// </summary>
        public static string GetLogChangeTypeDescriptionFromEnum(LogChangeType changeType)
        {
            switch (changeType)
            {
                case LogChangeType.Insert:
                    return "Added";
                case LogChangeType.Update:
                    return "Changed";
                case LogChangeType.Delete:
                    return "Deleted";
                default:
                    throw new ArgumentOutOfRangeException(nameof(changeType));
            }
        }
    }
}

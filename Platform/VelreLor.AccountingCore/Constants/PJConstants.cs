using System.Collections.Generic;

namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Constants of Project Management. A type, not a namespace: the metadata service walks its nested
    /// types by name ("PJConstants.A.B") and reads their string constants as fixed choice lists.
    /// </summary>
    public static class PJConstants
    {
        /// <summary>
        /// The longest notes text an observation may hold.
        /// </summary>
        public const int NotesMaxLengthTemp = 4000;

        /// <summary>
        /// The tasks written to the field report log and their descriptions.
        /// </summary>
        public static class FieldReportLoggingConstants
        {
            private static readonly Dictionary<LogTask, string> _descriptions = new Dictionary<LogTask, string>
            {
                { LogTask.Add, "Add" },
                { LogTask.Added, "Added" },
                { LogTask.Change, "Change" },
                { LogTask.Delete, "Delete" },
                { LogTask.Deleted, "Deleted" },
                { LogTask.DeleteFieldReport, "Delete Field Report" },
                { LogTask.DeletedFieldReport, "Deleted with Field Report" },
                { LogTask.FIELD_REPORT, "Field Report" },
                { LogTask.FIELD_REPORT_VISITOR, "Field Report Visitor" },
                { LogTask.LogAdd, "Added" },
                { LogTask.LogDeletedWithParent, "Deleted with Field Report" },
                { LogTask.Observation, "Observation" },
                { LogTask.ObservationRemove, "Observation Removed" },
                { LogTask.ObservationUpdate, "Observation Updated" },
                { LogTask.PJFRSubcontractorHrsWorked, "Subcontractor Hours Worked" },
                { LogTask.Remove, "Remove" },
                { LogTask.View, "View" }
            };

            /// <summary>
            /// The tasks of the field report log.
            /// </summary>
            public enum LogTask
            {
                /// <summary>An entry was added.</summary>
                Add,
                /// <summary>An entry was added.</summary>
                Added,
                /// <summary>An entry was changed.</summary>
                Change,
                /// <summary>An entry is being deleted.</summary>
                Delete,
                /// <summary>An entry was deleted.</summary>
                Deleted,
                /// <summary>The whole field report is being deleted.</summary>
                DeleteFieldReport,
                /// <summary>The entry was deleted with its field report.</summary>
                DeletedFieldReport,
                /// <summary>The field report header.</summary>
                FIELD_REPORT,
                /// <summary>A visitor of the field report.</summary>
                FIELD_REPORT_VISITOR,
                /// <summary>An entry was added (log form).</summary>
                LogAdd,
                /// <summary>An entry was deleted with its field report.</summary>
                LogDeletedWithParent,
                /// <summary>An observation.</summary>
                Observation,
                /// <summary>An observation was removed.</summary>
                ObservationRemove,
                /// <summary>An observation was updated.</summary>
                ObservationUpdate,
                /// <summary>Subcontractor hours worked.</summary>
                PJFRSubcontractorHrsWorked,
                /// <summary>An entry was removed.</summary>
                Remove,
                /// <summary>An entry was viewed.</summary>
                View
            }

            /// <summary>
            /// Gets the description of a log task as written to the log.
            /// </summary>
            /// <param name="task">The task.</param>
            /// <returns>The description.</returns>
            public static string GetTaskDescriptionFromEnum(LogTask task)
            {
                return _descriptions.TryGetValue(task, out string description) ? description : task.ToString();
            }
        }

        /// <summary>
        /// Constants of field report equipment.
        /// </summary>
        public static class PJFEquipmentConstants
        {
            /// <summary>
            /// The allowed values of Ownership_or_Rental.
            /// </summary>
            public static class OwnershipType
            {
                /// <summary>The equipment is owned.</summary>
                public const string Owned = "Owned";
                /// <summary>The equipment is rented.</summary>
                public const string Rented = "Rented";
            }
        }

        /// <summary>
        /// Constants of field report extras, work orders and change orders.
        /// </summary>
        public static class PJFExtraConstants
        {
            /// <summary>
            /// The allowed values of Extra_Type.
            /// </summary>
            public static class ExtraType
            {
                /// <summary>An extra.</summary>
                public const string Extra = "Extra";
                /// <summary>A work order.</summary>
                public const string WorkOrder = "Work Order";
                /// <summary>A change request.</summary>
                public const string ChangeRequest = "Change Request";
                /// <summary>A change order.</summary>
                public const string ChangeOrder = "Change Order";
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Reflection;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The statuses of a commitment change order, stored as their number (PJCCOStatus 0 to 4); the description is the
    /// text shown and searched, as the search validator names them.
    /// </summary>
    public enum PJCommitmentChangeOrderStatusEnum : short
    {
        /// <summary>Not issued (an estimate, not yet pending).</summary>
        [Description("Not Issued")]
        Estimate = 0,

        /// <summary>Pending approval.</summary>
        [Description("Pending")]
        Pending = 1,

        /// <summary>Approved.</summary>
        [Description("Approved")]
        Approved = 2,

        /// <summary>Denied.</summary>
        [Description("Denied")]
        Denied = 3,

        /// <summary>Voided.</summary>
        [Description("Voided")]
        Voided = 4,
    }

    /// <summary>
    /// Text of a <see cref="PJCommitmentChangeOrderStatusEnum"/> value.
    /// </summary>
    public static class PJCommitmentChangeOrderStatusEnumExtensions
    {
        /// <summary>
        /// Returns the <see cref="DescriptionAttribute"/> text of <paramref name="status"/>, or its name when it has none.
        /// </summary>
        public static string GetDescription(this PJCommitmentChangeOrderStatusEnum status)
        {
            FieldInfo field = typeof(PJCommitmentChangeOrderStatusEnum).GetField(status.ToString());
            DescriptionAttribute attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : status.ToString();
        }
    }
}

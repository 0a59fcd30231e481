using System;
using System.ComponentModel;
using System.Reflection;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The statuses of a commitment change order, stored as their number; the description is the text shown.
    /// </summary>
    public enum PJCommitmentChangeOrderStatusEnum : short
    {
        /// <summary>Estimate (not yet pending).</summary>
        [Description("Estimate")]
        Estimate = 0,

        /// <summary>Pending approval.</summary>
        [Description("Pending")]
        Pending = 1,

        /// <summary>Approved.</summary>
        [Description("Approved")]
        Approved = 2,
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

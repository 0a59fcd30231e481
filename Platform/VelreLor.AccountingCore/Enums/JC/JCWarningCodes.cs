using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc warning codes values the services name.
    /// </summary>
    public enum JCWarningCodes
    {
        /// <summary>Blank Row Skipped.</summary>
        BlankRowSkipped = 0,
        /// <summary>Category Is Complete.</summary>
        CategoryIsComplete = 1,
        /// <summary>Compliance Category Added.</summary>
        ComplianceCategoryAdded = 2,
        /// <summary>Cost Code Billing Level Formatted.</summary>
        CostCodeBillingLevelFormatted = 3,
        /// <summary>Cost Code Is Complete.</summary>
        CostCodeIsComplete = 4,
        /// <summary>Cost Code Not Allowed.</summary>
        CostCodeNotAllowed = 5,
        /// <summary>Extra Changed.</summary>
        ExtraChanged = 6,
        /// <summary>Extra Is Complete.</summary>
        ExtraIsComplete = 7,
        /// <summary>Informational Entry Not Allowed.</summary>
        InformationalEntryNotAllowed = 8,
        /// <summary>Job Closed.</summary>
        JobClosed = 9,
        /// <summary>Job Cost Code Added.</summary>
        JobCostCodeAdded = 10,
    }
}

using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc amount types values the services name.
    /// </summary>
    public enum JCAmountTypes
    {
        /// <summary>JCT Amt Type Actual Cost.</summary>
        JCTAmtType_ActualCost = 0,
        /// <summary>JCT Amt Type Deleted.</summary>
        JCTAmtType_Deleted = 1,
        /// <summary>JCT Amt Type None.</summary>
        JCTAmtType_None = 2,
        /// <summary>Equipment.</summary>
        Equipment = 3,
        /// <summary>Group.</summary>
        Group = 4,
        /// <summary>Hours.</summary>
        Hours = 5,
        /// <summary>Labor.</summary>
        Labor = 6,
        /// <summary>Labor Cost.</summary>
        Labor_Cost = 7,
        /// <summary>Material.</summary>
        Material = 8,
        /// <summary>None.</summary>
        None = 9,
        /// <summary>OCCURRENCE.</summary>
        OCCURRENCE = 10,
        /// <summary>Other.</summary>
        Other = 11,
        /// <summary>Overhead.</summary>
        Overhead = 12,
        /// <summary>Percent.</summary>
        Percent = 13,
        /// <summary>Quantity.</summary>
        Quantity = 14,
        /// <summary>Subcontract.</summary>
        Subcontract = 15,
        /// <summary>Total.</summary>
        Total = 16,
    }
}

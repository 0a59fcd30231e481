namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The amount types of a job cost transaction. Valid contract price types run from Total to Other.
    /// </summary>
    public enum JCAmountTypes : short
    {
        /// <summary>No amount type.</summary>
        None = 0,
        /// <summary>Total.</summary>
        Total = 1,
        /// <summary>Labor.</summary>
        Labor = 2,
        /// <summary>Material.</summary>
        Material = 3,
        /// <summary>Subcontract.</summary>
        Subcontract = 4,
        /// <summary>Equipment.</summary>
        Equipment = 5,
        /// <summary>Overhead.</summary>
        Overhead = 6,
        /// <summary>Other.</summary>
        Other = 7,
        /// <summary>Hours.</summary>
        Hours = 8,
        /// <summary>Quantity.</summary>
        Quantity = 9,
        /// <summary>Percent.</summary>
        Percent = 10,
        /// <summary>Labor cost.</summary>
        Labor_Cost = 11,
        /// <summary>Group.</summary>
        Group = 12,
        /// <summary>Occurrence.</summary>
        OCCURRENCE = 13,
        /// <summary>A deleted transaction; the highest amount type.</summary>
        JCTAmtType_Deleted = 14,
        /// <summary>No amount type (same as None).</summary>
        JCTAmtType_None = None,
        /// <summary>Actual cost (same as Total).</summary>
        JCTAmtType_ActualCost = Total,
    }
}

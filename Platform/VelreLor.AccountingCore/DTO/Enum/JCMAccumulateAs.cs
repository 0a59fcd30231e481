namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// How Job Cost accumulates a cost code, category or contract item: by cost type (0 to 6, each with a
    /// numbered and a named member) or by a kind of amount.
    /// </summary>
    public enum JCMAccumulateAs
    {
        /// <summary>No cost type.</summary>
        JCMAccumType_0 = 0,

        /// <summary>Amount (no cost type).</summary>
        AMOUNT = JCMAccumType_0,

        /// <summary>Cost type 1.</summary>
        JCMAccumType_1 = 1,

        /// <summary>Labor (cost type 1).</summary>
        Labor = JCMAccumType_1,

        /// <summary>Cost type 2.</summary>
        JCMAccumType_2 = 2,

        /// <summary>Material (cost type 2).</summary>
        Material = JCMAccumType_2,

        /// <summary>Cost type 3.</summary>
        JCMAccumType_3 = 3,

        /// <summary>Subcontracts (cost type 3).</summary>
        Subcontracts = JCMAccumType_3,

        /// <summary>Cost type 4.</summary>
        JCMAccumType_4 = 4,

        /// <summary>Plant and equipment (cost type 4).</summary>
        Plant = JCMAccumType_4,

        /// <summary>Cost type 5.</summary>
        JCMAccumType_5 = 5,

        /// <summary>Overhead (cost type 5).</summary>
        Overhead = JCMAccumType_5,

        /// <summary>Cost type 6.</summary>
        JCMAccumType_6 = 6,

        /// <summary>Miscellaneous (cost type 6).</summary>
        Miscellaneous = JCMAccumType_6,

        /// <summary>Group.</summary>
        GROUP = 7,

        /// <summary>Hours.</summary>
        HOURS = 8,

        /// <summary>Labor cost.</summary>
        LABOR_COST = 9,

        /// <summary>Occurrence.</summary>
        OCCURRENCE = 10,

        /// <summary>Percent.</summary>
        PERCENT = 11,

        /// <summary>Quantity.</summary>
        QUANTITY = 12
    }
}

namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The JCM accumulate as values.
    /// </summary>
    public enum JCMAccumulateAs
    {
        /// <summary>
        /// The AMOUNT value.
        /// </summary>
        AMOUNT,
        /// <summary>
        /// The GROUP value.
        /// </summary>
        GROUP,
        /// <summary>
        /// The HOURS value.
        /// </summary>
        HOURS,
        /// <summary>
        /// The JCM accum type 0 value.
        /// </summary>
        JCMAccumType_0,
        /// <summary>
        /// The JCM accum type 1 value.
        /// </summary>
        JCMAccumType_1,
        /// <summary>
        /// The JCM accum type 2 value.
        /// </summary>
        JCMAccumType_2,
        /// <summary>
        /// The JCM accum type 3 value.
        /// </summary>
        JCMAccumType_3,
        /// <summary>
        /// The JCM accum type 4 value.
        /// </summary>
        JCMAccumType_4,
        /// <summary>
        /// The JCM accum type 5 value.
        /// </summary>
        JCMAccumType_5,
        /// <summary>
        /// The JCM accum type 6 value.
        /// </summary>
        JCMAccumType_6,
        /// <summary>
        /// The labor value.
        /// </summary>
        Labor,
        /// <summary>
        /// The LABOR COST value.
        /// </summary>
        LABOR_COST,
        /// <summary>
        /// The material value.
        /// </summary>
        Material,
        /// <summary>
        /// The miscellaneous value.
        /// </summary>
        Miscellaneous,
        /// <summary>
        /// The OCCURRENCE value.
        /// </summary>
        OCCURRENCE,
        /// <summary>
        /// The overhead value.
        /// </summary>
        Overhead,
        /// <summary>
        /// The PERCENT value.
        /// </summary>
        PERCENT,
        /// <summary>
        /// The plant value.
        /// </summary>
        Plant,
        /// <summary>
        /// The QUANTITY value.
        /// </summary>
        QUANTITY,
        /// <summary>
        /// The subcontracts value.
        /// </summary>
        Subcontracts
    }
}

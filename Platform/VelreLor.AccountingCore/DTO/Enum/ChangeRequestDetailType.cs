namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The kinds of a change request detail line as stored in its Type field.
    /// </summary>
    public static class ChangeRequestDetailType
    {
        /// <summary>A line with a price and a cost.</summary>
        public const short PriceAndCost = 0;

        /// <summary>A line with a cost only.</summary>
        public const short Cost = 1;
    }
}

namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// Values of the Category_Usage setting of Job Cost.
    /// </summary>
    public static class CategoryUsage
    {
        /// <summary>Categories are used.</summary>
        public const short Category = 1;
    }
}

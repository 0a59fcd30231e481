namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// How AP charges taxes.
    /// </summary>
    public enum TaxUsages
    {
        /// <summary>No tax is charged.</summary>
        NothingCharged = 0,

        /// <summary>The actual tax only.</summary>
        ActualTaxOnly = 1,

        /// <summary>The actual tax and the liability.</summary>
        ActualTaxAndLiability = 2,
    }
}

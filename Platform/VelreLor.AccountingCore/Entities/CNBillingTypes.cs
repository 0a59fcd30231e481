namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// How a contract item is billed.
    /// </summary>
    public enum CNBillingTypes : byte
    {
        /// <summary>Billed by amount.</summary>
        Amount = 1,

        /// <summary>Billed by units at the unit price.</summary>
        BilledByUnitPrice = 2,

        /// <summary>Billed by units (same as BilledByUnitPrice).</summary>
        Unit = BilledByUnitPrice,

        /// <summary>Units only, no amount.</summary>
        UnitOnly = 3,

        /// <summary>Billed by time and material.</summary>
        Time = 4,
    }
}

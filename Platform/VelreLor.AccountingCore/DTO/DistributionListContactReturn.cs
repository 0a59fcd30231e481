namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The distribution list contact return.
    /// </summary>
    public class DistributionListContactReturn
    {
        /// <summary>Gets or sets the contacts found.</summary>
        public System.Collections.Generic.List<Sage.SUDA.dbo.AddressBookDistributionListView> Items { get; set; }
    }
}

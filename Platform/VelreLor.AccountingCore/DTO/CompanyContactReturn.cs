namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The company contact return.
    /// </summary>
    public class CompanyContactReturn
    {
        /// <summary>Gets or sets the contacts found.</summary>
        public System.Collections.Generic.List<Sage.SUDA.dbo.AddressBookCompanyView> Items { get; set; }
    }
}

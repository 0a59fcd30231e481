namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The person company contact return.
    /// </summary>
    public class PersonCompanyContactReturn
    {
        /// <summary>Gets or sets the contacts found.</summary>
        public System.Collections.Generic.List<Sage.SUDA.dbo.AddressBookPersonCompanyView> Items { get; set; }
    }
}

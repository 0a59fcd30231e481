namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The person contact return.
    /// </summary>
    public class PersonContactReturn
    {
        /// <summary>Gets or sets the contacts found.</summary>
        public System.Collections.Generic.List<Sage.SUDA.dbo.AddressBookPersonView> Items { get; set; }
    }
}

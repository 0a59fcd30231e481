namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ job contact list record.
    /// </summary>
    public class PJJobContactListKey
    {
        /// <summary>Gets or sets the index of the PJ job.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the address book contact id.</summary>
        public string Contact_ID { get; set; }
    }
}

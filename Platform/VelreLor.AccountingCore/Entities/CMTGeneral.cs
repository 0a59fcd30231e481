namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The general record of the CM transaction file: its run counters.
    /// </summary>
    public class CMTGeneral : Interfaces.ICMTGeneral
    {
        /// <summary>Gets or sets the last run.</summary>
        public uint Last_Run { get; set; }

        /// <summary>Gets or sets the last cash detail run.</summary>
        public uint Last_Cash_Detail_Run { get; set; }
    }
}

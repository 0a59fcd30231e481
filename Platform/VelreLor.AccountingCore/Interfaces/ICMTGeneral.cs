namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The general record of the cash management transactions file: the run counters.
    /// </summary>
    public interface ICMTGeneral
    {
        /// <summary>The last transaction run number.</summary>
        uint Last_Run { get; set; }
        /// <summary>The last cash detail run number.</summary>
        uint Last_Cash_Detail_Run { get; set; }
    }
}

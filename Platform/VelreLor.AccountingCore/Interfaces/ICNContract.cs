namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A contract of the contracts file, as the contract repository returns it.
    /// </summary>
    public interface ICNContract
    {
        /// <summary>True when the contract's changes are managed by PJ change management.</summary>
        bool UsePJChangeManagement { get; }
    }
}

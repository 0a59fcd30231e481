namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The PJ master settings record.
    /// </summary>
    public interface IPJMasterSettings
    {
        /// <summary>True when commitment items are assigned to commitment change order details by themselves.</summary>
        bool AutoAssignCommitmentItem { get; }
    }
}

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// Pending Deposits helper. Depending on the current operation, we save the pending deposit information into the database 
    /// for linked transfers and cross currency transfers
    /// </summary>
    public interface ICMMPendingDepositService
    {
        /// <summary>
        /// Returns a bool telling whether the deposit was reserved.
        /// </summary>
        bool ReserveDeposit(CMTTransaction cmtTransaction);

        /// <summary>
        /// Reverses a reservation made by ReserveDeposit.
        /// </summary>
        void ReleaseDeposit(CMTTransaction cmtTransaction);
    }
}

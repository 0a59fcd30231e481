/*
 * Reserves and releases a deposit slot by adding or removing a pending-deposit record keyed by
 * bank account, deposit date and deposit ID, so a caller can hold a deposit sequence while working
 * on it. ReserveDeposit and ReleaseDeposit build their keys from the same three transaction
 * fields, so a release matches the reservation made for the same transaction.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMMPendingDepositService : ICMMPendingDepositService
    {
        private readonly ICMPendingDepositRepository _pendingDepositRepository;

        public CMMPendingDepositService(ICMPendingDepositRepository pendingDepositRepository)
        {
            _pendingDepositRepository = pendingDepositRepository;
        }

        /// <summary>
        /// Inserts pending deposit into CMMPendingDepositRepository to Reserve the Deposit Sequence from other users
        /// </summary>
        /// <param name="cmtTransaction">Transaction to Reserve</param>
        /// <returns>true or false</returns>
        public bool ReserveDeposit(CMTTransaction cmtTransaction)
        {
            if (cmtTransaction != null)
            {
                CMPendingDeposit pendingDeposit = new CMPendingDeposit();
                pendingDeposit.BankAccount = cmtTransaction.BankAccount;
                // DepositDate must have a value, because reading Value on an empty nullable throws
                // InvalidOperationException. That happens here, before the try block, so the
                // exception reaches the caller instead of becoming a false result.
                pendingDeposit.DepositDate = cmtTransaction.DepositDate.Value;
                pendingDeposit.DepositID = cmtTransaction.DepositID;
                pendingDeposit.ApplicationofOrigin = cmtTransaction.ApplicationofOrigin.ToString();
                pendingDeposit.DateTimeStamp = DateTime.Now;
                // Any exception thrown by Add is caught and the method returns false, so callers
                // learn of a failed reservation only through the result.
                try
                {
                    _pendingDepositRepository.Add(pendingDeposit);
                    return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Releases the deposit -- removes the reserved deposit from pending deposit table
        /// </summary>
        /// <param name="cmtTransaction">Transaction to Release</param>
        public void ReleaseDeposit(CMTTransaction cmtTransaction)
        {
            if (cmtTransaction != null)
            {
                var pendingDeposit = new CMPendingDepositKey
                {
                    BankAccount = cmtTransaction.BankAccount, 
                    DepositDate = cmtTransaction.DepositDate.Value,
                    DepositID = cmtTransaction.DepositID
                };
                _pendingDepositRepository.Remove(pendingDeposit);
            }
        }
    }
}

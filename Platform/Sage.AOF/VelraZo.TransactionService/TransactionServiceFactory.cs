using System;
using Sage.Data.ELNETIA;

namespace VelraZo.TransactionService
{
    /// <summary>
    /// Creates the transaction service a caller names by its id, for a logon session.
    /// </summary>
    public static class TransactionServiceFactory
    {
        /// <summary>The id of the job cost transaction service.</summary>
        public const string JobCostTransactionServiceId = "F74E982D-611A-4c64-9ABB-FCD9D08B6A00";

        /// <summary>
        /// The transaction service of the id for the session (an <see cref="ELNETIASession"/>); throws
        /// <see cref="ArgumentException"/> for an id of no service.
        /// </summary>
        public static TransactionService CreateTransactionService(object session, string transactionServiceId)
        {
            ELNETIASession logon = session as ELNETIASession;
            if (logon == null || string.IsNullOrEmpty(logon.CompanyDataFolder))
            {
                throw new ArgumentException("The transaction service needs a logon session with a company.", "session");
            }

            if (!string.Equals(transactionServiceId, JobCostTransactionServiceId, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("No transaction service has the id " + transactionServiceId + ".", "transactionServiceId");
            }

            return new TransactionService(logon.CompanyDataFolder);
        }
    }
}

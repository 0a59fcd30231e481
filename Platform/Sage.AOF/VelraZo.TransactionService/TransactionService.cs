using System;
using System.Collections;
using Sage.AOF;

namespace VelraZo.TransactionService
{
    /// <summary>
    /// The job cost transaction service of a company: it creates batches of JC transactions that the JC posting
    /// engine enters and posts.
    /// </summary>
    public class TransactionService
    {
        /// <summary>
        /// The working set key of the entity parameters a batch reads: a <see cref="Hashtable"/> with the new and
        /// current JCT file names under "@JCTNewFile" and "@JCTCurrentFile".
        /// </summary>
        public static readonly string EntityParametersKey = "TransactionService.EntityParameters";

        private readonly string _companyFolder;

        internal TransactionService(string companyFolder)
        {
            _companyFolder = companyFolder;
        }

        /// <summary>
        /// Creates a batch of the transaction type ("JCT") for the JCT files the working set's entity parameters
        /// name, with its source, application of origin, description and date.
        /// </summary>
        public TransactionBatch CreateTransactionBatch(string transactionType, int source, TaskSession taskSession, string applicationOfOrigin, string description, DateTime date)
        {
            if (transactionType != "JCT")
            {
                throw new ArgumentException("Unknown transaction type " + transactionType + ".", "transactionType");
            }

            Hashtable parameters = taskSession.Contains(EntityParametersKey) ? taskSession.GetValue(EntityParametersKey) as Hashtable : null;
            if (parameters == null || parameters["@JCTNewFile"] == null || parameters["@JCTCurrentFile"] == null)
            {
                throw new InvalidOperationException("The new and current JCT file names are not set.");
            }

            JCPostingEngine.JCPostingEngine engine = new JCPostingEngine.JCPostingEngine(_companyFolder, (string)parameters["@JCTNewFile"], (string)parameters["@JCTCurrentFile"]);
            return new TransactionBatch(engine, taskSession, source, applicationOfOrigin, description, date);
        }
    }
}

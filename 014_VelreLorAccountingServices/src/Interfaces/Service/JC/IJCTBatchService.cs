/*
 * Creates job-cost batches for ordinary, change-management and field-report use, updates totals,
 * posts a batch and lists postable batches.
 */
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    //interface to create a batch
    public interface IJCTBatchService
    {
        JCBatch CreateBatchForJCTransaction();
        JCBatch CreateBatchForPJChangeManagement(string batchID, int custDescConstantForChgMgmt);
        JCBatch CreateBatchForJCTransactionForFieldReports();
        /// <summary>
        /// JCBatch is passed by ref, so the caller's variable may end up pointing at a different
        /// batch.
        /// </summary>
        void UpdateBatchTotals(ref JCBatch jcBatch, uint numTrans, double totalAmount);

        /// <summary>
        /// Returns a status and passes an error text and a journal path back through out
        /// parameters.
        /// </summary>
        JCPostStatus PostJCBatch(JCBatchKey jctBatch, IJCPostingServiceFactory jcPostingServiceFactory, out string jcPostError, out string jcPostJournalPath);
        /// <summary>
        /// Filters batches by an application-of-origin string.
        /// </summary>
        IEnumerable<JCBatch> PostableBatches(string applicationOfOrigin);
        string LastBatch { get; }
    }
}

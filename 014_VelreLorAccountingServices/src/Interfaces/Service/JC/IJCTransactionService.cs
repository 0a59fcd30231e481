/*
 * Inserts job-cost transactions into a JCBatch, either singly or from change-management and
 * field-report sources. It also keeps a get/set flag and provides validation helpers.
 */
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCTransactionService
    {
        /// <summary>
        /// Insert Job Cost Transaction
        /// </summary>
        MessageContainer CreateJCTransaction(JCTransaction jct, JCBatch jctBatch);
        /// <summary>
        /// tranSeq is passed by ref, so the sequence advances across repeated calls that share one
        /// tranRun.
        /// </summary>
        void CreateJCTransactionForChgMgmtActivity(ChgMgmtActivity chgMgmtActivity, JCBatch jctBatch, uint tranRun, ref uint tranSeq);
        /// <summary>
        /// Takes a nullable transaction date plus the shared run and ref sequence.
        /// </summary>
        void CreateJCTransactionForPJFRPercentComplete(PJFRWorkActivities workActivities, string job, System.DateTime? transactionDate, JCBatch jctBatch, uint tranRun, ref uint tranSeq);
        void CreateJCTransactionForPJFRProductionUnitsInPlace(PJFRWorkActivities workActivities, string job, System.DateTime? transactionDate, double unitDifference, JCBatch jctBatch, uint tranRun, ref uint tranSeq);
        /// <summary>
        /// Reads the flag that Set_JCCostCodeCategoryAdded writes.
        /// </summary>
        bool Get_JCCostCodeCategoryAdded();
        /// <summary>
        /// Job and amount type may be replaced through ref, and the contract-based flag is passed
        /// back through ref.
        /// </summary>
        void PreValidateApprovedSchedValueForContract(int lineNo, ref string job, string contract, string contractItem, short jctTranType, ref short jctAmountType, ref bool bIsContractBasedSchedValueChange);
        void Set_JCCostCodeCategoryAdded(bool value);
        void ValidateJCTTranType(short jctType);
    }
}

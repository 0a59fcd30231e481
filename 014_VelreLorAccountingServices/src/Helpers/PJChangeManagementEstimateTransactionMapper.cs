/*
 * Turns estimate status changes on a change request into job cost transactions, building on the
 * shared change-management mapper with rules for estimates only. ShouldProcess lets an entry
 * through only when its reversal or new status is a pending or approved estimate.
 * GetFilteredProperties drops the price amount property, and SetJCTransactionType picks a pending
 * or approved estimate type for the production or cost group. AddTransactionData runs the base
 * logic with the old and new transactions swapped, zeroes units the cost type does not track, then
 * adds the non-zero side or sides of the pair. Unit tracking is looked up from the cost control
 * settings plus the standard category or the cost code.
 */
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Handles the transition of an Estimate close to a Cost History transaction.
    /// </summary>
    public class PJChangeManagementEstimateTransactionMapper : PJChangeManagementTransactionMapper
    {
        #region Fields

        /// <summary>
        /// Same settings repository that is passed to the base constructor; read here only by
        /// IsEstimateCostTypeTrackingUnits.
        /// </summary>
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        /// <summary>
        /// Gives the AccumulateAs value for a transaction's category when categories are in use.
        /// </summary>
        private readonly IJCStandardCategoryRepository _standardCategoryRepository;
        /// <summary>
        /// Gives the AccumulateAs value for a job, extra and cost code when the category path does
        /// not apply.
        /// </summary>
        private readonly IJCMCostCodeRepository _costCodeRepository;

        #endregion

        #region Properties

        /// <summary>
        /// Tells the base mapper that the transactions it builds are estimate transactions.
        /// </summary>
        protected override TransactionType TransactionType => TransactionType.CE_TRANTYPE_EST;

        #endregion

        #region Constructor

        public PJChangeManagementEstimateTransactionMapper(
            IJCCostControlSettingsRepository costControlSettingsRepository,
            IJCStandardCategoryRepository standardCategoryRepository,
            IJCMCostCodeRepository costCodeRepository)
            : base(costControlSettingsRepository)
        {
            _jcCostControlSettingsRepository = costControlSettingsRepository;
            _standardCategoryRepository = standardCategoryRepository;
            _costCodeRepository = costCodeRepository;
        }
        #endregion

        /// <inheritdoc />
        protected override bool ShouldProcess(short reversalStatusBase, short newEntryStatusBase)
        {
            // Columns Co-Pending, and Approved need to be updated
            var estimateReversalStatus = (PJDChangeRequestEstimateStatus)reversalStatusBase;
            var estimateNewEntryStatus = (PJDChangeRequestEstimateStatus)newEntryStatusBase;

            // True when either side of the pair is a pending or approved estimate, e.g. a reversal
            // status of ApprovedEstimate with a new status that is neither still returns true;
            // only two statuses on neither side skip processing.
            return PJDChangeRequestEstimateStatus.ApprovedEstimate == estimateReversalStatus ||
                PJDChangeRequestEstimateStatus.PendingEstimate == estimateReversalStatus ||
                PJDChangeRequestEstimateStatus.ApprovedEstimate == estimateNewEntryStatus ||
                PJDChangeRequestEstimateStatus.PendingEstimate == estimateNewEntryStatus;
        }

        /// <inheritdoc />
        protected override IEnumerable<JCTransactionPropertyInfo> GetFilteredProperties(IEnumerable<JCTransactionPropertyInfo> propertyList)
        {
            // For now price amount has no exact field shown in the user interface.
            return base.GetFilteredProperties(propertyList)
                .Where(property => property.PropertyType != TransactionPropertyType.TRAN_PROPTYPE_PRICE_AMOUNT);
        }

        /// <inheritdoc />
        protected override void AddTransactionData(ICollection<JCTransaction> transactionList,
            TransactionPropertyHandlerState state, JCTransaction newTransaction, JCTransaction oldTransaction)
        {
            // Swap parameters, so we process the AE first.
            base.AddTransactionData(transactionList, state, oldTransaction, newTransaction);

            // Runs before the no-op check, so that check and the two adds below see the cleared
            // units and unit costs.
            ClearUntrackedUnits(oldTransaction, newTransaction);

            // A pair that IsJCTransactionNoOp matches adds nothing; otherwise the new transaction
            // is added before the old one, each only when NonZeroJCTransaction accepts it.
            if (!IsJCTransactionNoOp(oldTransaction, newTransaction))
            {
                if (NonZeroJCTransaction(newTransaction))
                {
                    transactionList.Add(newTransaction);
                }

                if (NonZeroJCTransaction(oldTransaction))
                {
                    transactionList.Add(oldTransaction);
                }
            }
        }

        /// <inheritdoc />
        protected override void SetJCTransactionType(short status, TransactionGroupType transactionGroup, JCTransaction transaction)
        {
            // The base type is set first; the local helper below overrides it only for pending or
            // approved estimate statuses, so any other status keeps the base type.
            base.SetJCTransactionType(status, transactionGroup, transaction);

            var estimateStatus = (PJDChangeRequestEstimateStatus)status;

            void SetTypeForStatus(
                JCTransactionTypes pendingType,
                JCTransactionTypes approvedType)
            {
                if (PJDChangeRequestEstimateStatus.PendingEstimate == estimateStatus)
                {
                    transaction.TransactionType = pendingType;
                }
                else if (PJDChangeRequestEstimateStatus.ApprovedEstimate == estimateStatus)
                {
                    transaction.TransactionType = approvedType;
                }
            }

            // The production group gets the production estimate types; every other group gets the
            // cost estimate types.
            if (TransactionGroupType.TRAN_GROUPTYPE_PRODUCTION == transactionGroup)
            {
                SetTypeForStatus(JCTransactionTypes.CE_JCTTPendingProductionEstimate,
                    JCTransactionTypes.CE_JCTTApprovedProductionEstimate);
            }
            else
            {
                SetTypeForStatus(JCTransactionTypes.CE_JCTTPendingCostEstimate,
                    JCTransactionTypes.CE_JCTTApprovedCostEstimate);
            }
        }

        /// <summary>
        /// Clears untracked units & unit costs when appropriate for each transaction type.
        /// </summary>
        /// <param name="oldTransaction">The old transaction.</param>
        /// <param name="newTransaction">The new transaction.</param>
        private void ClearUntrackedUnits(JCTransaction oldTransaction, JCTransaction newTransaction)
        {
            // Production estimate types and pending production change orders keep their units; any
            // other transaction is zeroed when its cost type does not track units or its units are
            // already zero, e.g. units 0 with unit cost 12.5 becomes units 0 and unit cost 0.
            void ClearUntrackedUnits(JCTransaction transaction)
            {
                if (transaction.TransactionType != JCTransactionTypes.CE_JCTTPendingProductionEstimate
                    && transaction.TransactionType != JCTransactionTypes.CE_JCTTApprovedProductionEstimate
                    && transaction.TransactionType != JCTransactionTypes.CE_JCTTPendingProductionCO)
                {
                    if (!IsEstimateCostTypeTrackingUnits(transaction) || AcctgMath.IsZero(transaction.Units))
                    {
                        transaction.Units = 0;
                        transaction.UnitCost = 0;
                    }
                }
            }

            // Clearing happens only when units or unit cost differ between old and new, and then
            // it is applied to both sides by the same rule.
            if (AcctgMath.IsNotEqual(oldTransaction.Units, newTransaction.Units) ||
                AcctgMath.IsNotEqual(oldTransaction.UnitCost, newTransaction.UnitCost))
            {
                ClearUntrackedUnits(oldTransaction);
                ClearUntrackedUnits(newTransaction);
            }
        }

        /// <summary>
        /// Determines whether estimate's cost type tracks units.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        private bool IsEstimateCostTypeTrackingUnits(JCTransaction transaction)
        {
            // The settings row under key 0 is read again on every call.
            var costControlSettings = _jcCostControlSettingsRepository.Get((short)0);
            var categoriesUsed = costControlSettings.Category_Usage == 1;
            // When neither lookup below runs, this value stays and falls to the default branch, so
            // the result is false.
            var accumulateAs = JCMAccumulateAs.JCMAccumType_0;
            // Category takes precedence when Category_Usage is 1 and the category is not blank;
            // otherwise a non-blank cost code is looked up by job, extra and cost code.
            if (categoriesUsed && !string.IsNullOrWhiteSpace(transaction.Category))
            {
                // The lookup result is dereferenced at once and its AccumulateAs is cast to the
                // enum.
                accumulateAs = (JCMAccumulateAs)_standardCategoryRepository.Get(transaction.Category).AccumulateAs;
            }
            else if (!string.IsNullOrWhiteSpace(transaction.CostCode))
            {
                var costCode = _costCodeRepository.Get(new JCMCostCodeKey
                {
                    CostCode = transaction.CostCode,
                    Extra = transaction.Extra,
                    Job = transaction.Job
                });

                accumulateAs = costCode.AccumulateAs;
            }

            // Each listed AccumulateAs value selects one tracking flag from the same settings row;
            // any value not listed, including the initial default, returns false.
            switch (accumulateAs)
            {
                case JCMAccumulateAs.JCMAccumType_1:
                    return costControlSettings.Track_Labor_Units;
                case JCMAccumulateAs.JCMAccumType_4:
                    return costControlSettings.Track_Equipment_Units;
                case JCMAccumulateAs.JCMAccumType_2:
                    return costControlSettings.Track_Material_Units;
                case JCMAccumulateAs.JCMAccumType_6:
                    return costControlSettings.Track_Other_Units;
                case JCMAccumulateAs.JCMAccumType_5:
                    return costControlSettings.Track_Overhead_Units;
                case JCMAccumulateAs.JCMAccumType_3:
                    return costControlSettings.Track_Subcontract_Units;
                default:
                    return false;
            }
        }
    }
}

#region

using System.Collections.Generic;
using System.Linq;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers;

#endregion

namespace VelreLor.AccountingServices.Helpers
{
    // class to parse the game plan data to JC transaction details
    public class PJChangeManagementRevenueTransactionMapper :  PJChangeManagementTransactionMapper
    {
        private readonly ICNContractItemRepository _contractItemRepository;
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly IJCMCostCodeRepository _costCodeRepository;
        private readonly IJCStandardCategoryRepository _standardCategoryRepository;
        private readonly IJobDetail _jobDetail;

        /// <summary>
        /// Transaction type corresponding to the Transaction Mapper
        /// </summary>
        /// <value>
        /// transaction type.
        /// </value>
        protected override TransactionType TransactionType => TransactionType.CE_TRANTYPE_REVENUE;

        /// <summary>
        /// Initialization constructor
        /// </summary>
        /// <param name="costControlSettingsRepository">The cost control settings repository.</param>
        /// <param name="standardCategoryRepository">The standard category repository.</param>
        /// <param name="costCodeRepository">The cost code repository.</param>
        /// <param name="contractItemRepository">The contract item repository.</param>
        /// <param name="jobDetail">Job detail</param>
        public PJChangeManagementRevenueTransactionMapper(IJCCostControlSettingsRepository costControlSettingsRepository 
            , IJCStandardCategoryRepository standardCategoryRepository
            , IJCMCostCodeRepository costCodeRepository 
            , ICNContractItemRepository contractItemRepository
            , IJobDetail jobDetail) : base(costControlSettingsRepository)
        {
            _jcCostControlSettingsRepository = costControlSettingsRepository;
            _standardCategoryRepository = standardCategoryRepository;
            _costCodeRepository = costCodeRepository;
            _contractItemRepository = contractItemRepository;
            _jobDetail = jobDetail;
        }

        /// <summary>
        /// Creates and populates the handler state object.
        /// </summary>
        /// <returns></returns>
        internal override TransactionPropertyHandlerState CreateHandlerState()
        {
            return new TransactionPropertyHandlerState()
            {
                BillingLevel = _jobDetail.BillingLevel,
                BillingMethod = (JobBillingMethods) _jobDetail.BillingMethod,
            };
        }

        /// <summary>
        /// Determines whether a reversal and new entry occur (e.g. the case of Pay when not requested --> Reversal is in Pay when not requested status)
        /// </summary>
        /// <param name="reversalStatusBase">Status of the old entry</param>
        /// <param name="newEntryStatusBase">New entry status</param>
        protected override bool ShouldProcess(short reversalStatusBase, short newEntryStatusBase)
        {
            var reversalStatus = (PJDChangeRequestRevenueStatus)reversalStatusBase;
            var newEntryStatus = (PJDChangeRequestRevenueStatus)newEntryStatusBase;
            return PJDChangeRequestRevenueStatus.PAY_WHEN_BILLED == reversalStatus || PJDChangeRequestRevenueStatus.PAY_WHEN_PAID == reversalStatus ||
                PJDChangeRequestRevenueStatus.INFORMATION == reversalStatus || PJDChangeRequestRevenueStatus.PAY_WHEN_AUTHORIZED_AND_PAID == reversalStatus ||
                PJDChangeRequestRevenueStatus.PAY_WHEN_BILLED == newEntryStatus || PJDChangeRequestRevenueStatus.PAY_WHEN_PAID == newEntryStatus ||
                PJDChangeRequestRevenueStatus.INFORMATION == newEntryStatus || PJDChangeRequestRevenueStatus.PAY_WHEN_AUTHORIZED_AND_PAID == newEntryStatus;
        }


        /// <summary>
        /// Adds transaction data for the old and new transaction; also applies Contract-related business rules.
        /// </summary>
        /// <param name="transactionList">The transaction list.</param>
        /// <param name="state">The state.</param>
        /// <param name="newTransaction">The new transaction.</param>
        /// <param name="oldTransaction">The old transaction.</param>
        protected override void AddTransactionData(ICollection<JCTransaction> transactionList, TransactionPropertyHandlerState state, JCTransaction newTransaction, JCTransaction oldTransaction)
        {
            // The base call takes its last two arguments as new then old, so passing old first
            // here swaps them; it only checks them for null, so the swap does nothing.
            base.AddTransactionData(transactionList, state, oldTransaction, newTransaction);

            // Both sides get contract data here before the no-op check, so an unchanged line item
            // can still compare its contract amount and accumulate method on each side.
            ApplyCNBusinessRules(newTransaction, state.CostCode.New, state.ContractData.New);
            ApplyCNBusinessRules(oldTransaction, state.CostCode.Old, state.ContractData.Old);

            // Category is cleared on both sides after the business rules have used it for the
            // accumulate lookup, so it never makes two revenue entries differ in the no-op check.
            oldTransaction.Category = string.Empty;
            newTransaction.Category = string.Empty;

            // check if transactions are a no-op
            if (IsJCTransactionNoOp(oldTransaction, newTransaction) && IsContractNoOp(state.ContractData.Old, state.ContractData.New))
                return;

            // handle new transaction
            var atLeastOneAmountExists = NonZeroContractData(state.ContractData.New, newTransaction);
            // Contract data counts only for information revenue entries, so other statuses post
            // through the job-cost values alone.
            var atLeastOneJCTransactionValue = NonZeroJCTransaction(newTransaction);

            // generate a new transaction only if the new transaction is non-zero and the ExcludeFromContract flag is set to false
            if (!state.ExcludeFromContract.New && (atLeastOneJCTransactionValue || atLeastOneAmountExists))
            {
                // if contract is not blank and any one of the amounts is non-zero
                if (atLeastOneAmountExists)
                {
                    // Contract fields are set only when a contract amount or unit value exists, so
                    // a job-cost-only entry keeps the contract item it already had.
                    SetContractData(newTransaction, state.ContractData.New);
                    
                    // if JC transaction not exists
                    if (!atLeastOneJCTransactionValue)
                        transactionList.Add(newTransaction);
                }

                // if JC transaction exist - Either (JC + contract) or (only JC) will be posted
                if (atLeastOneJCTransactionValue)
                    transactionList.Add(newTransaction);
            }

            // handle old transaction
            atLeastOneAmountExists = NonZeroContractData(state.ContractData.Old, oldTransaction); 
            // The old side is checked on its own, so a reversal can post even when the new side is
            // excluded from the contract or is zero.
            atLeastOneJCTransactionValue = NonZeroJCTransaction(oldTransaction);

            // generate an old transaction only if the old transaction is non-zero and the ExcludeFromContract flag is set to false
            if (!state.ExcludeFromContract.Old && (atLeastOneJCTransactionValue || atLeastOneAmountExists))
            {
                // if contract is not blank and any one of the amounts is non-zero
                if (atLeastOneAmountExists)
                {
                    SetContractData(oldTransaction, state.ContractData.Old);

                    // if JC transaction not exists
                    if (!atLeastOneJCTransactionValue)
                        transactionList.Add(oldTransaction);
                }

                // if JC transaction exist - Either (JC + contract) or (only JC) will be posted
                if (atLeastOneJCTransactionValue)
                    transactionList.Add(oldTransaction);
            }
        }

        /// <summary>
        /// Skip the Cost Amount property as the only cost type supported currently is Quantity
        /// </summary>
        /// <param name="propertyList"></param>
        /// <returns></returns>
        protected override IEnumerable<JCTransactionPropertyInfo> GetFilteredProperties(IEnumerable<JCTransactionPropertyInfo> propertyList)
        {
            // Cost amount changes are dropped here, so their handlers never run for revenue items.
            return base.GetFilteredProperties(propertyList).Where(property => property.PropertyType != TransactionPropertyType.TRAN_PROPTYPE_COST_AMOUNT);
        }

        /// <summary>
        /// Sets the JC transaction type.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <param name="transactionGroup">The transaction group.</param>
        /// <param name="transaction">The transaction.</param>
        protected override void SetJCTransactionType(short status, TransactionGroupType transactionGroup, JCTransaction transaction)
        {
            // The base only throws on null; the statuses not matched below keep the transaction
            // type they already had.
            base.SetJCTransactionType(status, transactionGroup, transaction);
            var reversalStatusEnum = (PJDChangeRequestRevenueStatus)status;
            if (PJDChangeRequestRevenueStatus.INFORMATION == reversalStatusEnum)
                transaction.TransactionType = JCTransactionTypes.PJ_REVENUE_INFORMATION;
            else if (PJDChangeRequestRevenueStatus.PAY_WHEN_BILLED == reversalStatusEnum)
                transaction.TransactionType = JCTransactionTypes.PJ_REVENUE_PAY_WHEN_BILLED;
            else if (PJDChangeRequestRevenueStatus.PAY_WHEN_PAID == reversalStatusEnum)
                transaction.TransactionType = JCTransactionTypes.PJ_REVENUE_PAY_WHEN_PAID;
            else if (PJDChangeRequestRevenueStatus.PAY_WHEN_AUTHORIZED_AND_PAID == reversalStatusEnum)
                transaction.TransactionType = JCTransactionTypes.PJ_REVENUE_PAY_WHEN_AUTHORIZED_AND_PAID;
        }

        /// <summary>
        /// Sets the contract data.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="contractData">The contract data.</param>
        private void SetContractData(JCTransaction transaction, ContractData contractData)
        {
            // The raw contract number is used here without trimming, which replaces the trimmed
            // value set when the transaction was created.
            transaction.Contract = _contract;
            transaction.ContractItem = contractData.ContractItem;
            // An accumulate method not listed here, such as AMOUNT, leaves the amount type
            // unchanged.
            switch (contractData.AccumulateAs)
            {
                case JCMAccumulateAs.GROUP:
                    transaction.AmountType = JCAmountTypes.Group;
                    break;
                case JCMAccumulateAs.HOURS:
                    transaction.AmountType = JCAmountTypes.Hours;
                    break;
                case JCMAccumulateAs.LABOR_COST:
                    transaction.AmountType = JCAmountTypes.Labor_Cost;
                    break;
                case JCMAccumulateAs.OCCURRENCE:
                    transaction.AmountType = JCAmountTypes.OCCURRENCE;
                    break;
                case JCMAccumulateAs.PERCENT:
                    transaction.AmountType = JCAmountTypes.Percent;
                    break;
                case JCMAccumulateAs.QUANTITY:
                    transaction.AmountType = JCAmountTypes.Quantity;
                    break;
            }
        }

        /// <summary>
        /// Checks if values in ContractData are not zero.
        /// </summary>
        /// <param name="contractData">The contract data.</param>
        /// <param name="transaction">The transaction.</param>
        private static bool NonZeroContractData(ContractData contractData, JCTransaction transaction)
        {
            // An entry counts only when it is an information revenue entry, has a non-zero amount
            // or unit value, and names both a contract and a contract item.
            return (transaction.TransactionType == JCTransactionTypes.PJ_REVENUE_INFORMATION) && (AcctgMath.IsNotZero(contractData.Amount) || AcctgMath.IsNotZero(contractData.Units)) &&
                    !string.IsNullOrWhiteSpace(contractData.Contract) && !string.IsNullOrWhiteSpace(contractData.ContractItem);
        }

        /// <summary>
        /// Applies no-op check for the Contract data.
        /// </summary>
        /// <param name="oldContractData">The old contract data.</param>
        /// <param name="newContractData">The new contract data.</param>
        private bool IsContractNoOp(ContractData oldContractData, ContractData newContractData)
        {
            if (oldContractData.Contract != newContractData.Contract)
                return false;
            if (oldContractData.ContractItem != newContractData.ContractItem)
                return false;
            // The old amount arrives as a negative reversal, so the two amounts cancel when their
            // sum is zero, e.g. -200 + 200.
            if (AcctgMath.IsNotZero(oldContractData.Amount + newContractData.Amount))
                return false;
            if (oldContractData.TransactionType != newContractData.TransactionType)
                return false;
            if (oldContractData.AccumulateAs != newContractData.AccumulateAs)
                return false;
            // Units are compared for equality here and are not summed, unlike the amounts.
            if (AcctgMath.IsNotEqual(oldContractData.Units, newContractData.Units))
                return false;

            return true;
        }


        /// <summary>
        /// Applies the CN business rules.
        /// </summary>
        ///  <param name="transaction">The transaction.</param>
        /// <param name="costCode">The cost code.</param>
        /// <param name="contractData"></param>
        private void ApplyCNBusinessRules(JCTransaction transaction, string costCode, ContractData contractData)
        {
            var contractNumber = _contract;
            var contractItemNumber = contractData.ContractItem;

            // These fields are written to the shared contract data before the early returns, so
            // the no-op check always sees the current contract and transaction type.
            contractData.Contract = contractNumber;
            contractData.TransactionType = transaction.TransactionType;

            // Without both a contract and a contract item, the amount and accumulate method stay
            // as they were.
            if (string.IsNullOrWhiteSpace(contractNumber) || string.IsNullOrWhiteSpace(contractItemNumber))
                return;

            var contractItem = _contractItemRepository.Get(new CNContractItemKey { Contract = contractNumber, ContractItem = contractItemNumber });
            if (contractItem == null)
                return;

            // The extra is copied from the contract item first, because the cost code lookup below
            // is keyed on it.
            transaction.Extra = contractItem.Extra;

            //Only check Category as an accumulate method if the Category costcode field usage is set to complete costcodes.
            var checkCategoryAccum = _jcCostControlSettingsRepository.Get().Category_Usage == (int)CostCodeFieldUsageType.Complete_Cost_Codes;

            //Make sure both the Category cost code field is in use and a category is specified on the item being processed
            // Then the accumulate method is pulled from the category. Otherwise it is pulled from the cost code.
            var accumulateAs = (checkCategoryAccum && !string.IsNullOrWhiteSpace(transaction.Category) 
                ? _standardCategoryRepository.Get(transaction.Category).AccumulateAs 
                : !string.IsNullOrWhiteSpace(costCode) 
                    ? _costCodeRepository.Get(new JCMCostCodeKey { CostCode = costCode, Extra = transaction.Extra, Job = transaction.Job}).AccumulateAs 
                    : JCMAccumulateAs.AMOUNT);

            // The transaction amount becomes the contract amount, which replaces any amount a
            // handler set.
            transaction.Amount = contractData.Amount;
            contractData.AccumulateAs = accumulateAs;
        }
    }
}

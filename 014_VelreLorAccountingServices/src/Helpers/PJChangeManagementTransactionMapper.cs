#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers;

#endregion

namespace VelreLor.AccountingServices.Helpers
{
    // class to parse the game plan data to JC transaction details
    public abstract class PJChangeManagementTransactionMapper : IPJChangeManagementTransactionMapper
    {
        /// <summary>  
        /// Provides access to a mapping between document index and transaction property related data
        /// </summary>
        public Dictionary<long, ICollection<JCTransactionPropertyInfo>> TransactionMap { get; } = new Dictionary<long, ICollection<JCTransactionPropertyInfo>>();

        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;

        private string _jcJob;
        private double _requestIndex;
        private double _chgOrderIndex;
        internal string _contract;


        /// <summary>
        /// Transaction type corresponding to the Transaction Mapper
        /// </summary>
        protected abstract TransactionType TransactionType { get; }

        /// <summary>
        /// Determines whether a reversal and new entry occur (e.g. the case of Pay when not requested --> Reversal is in Pay when not requested status)
        /// </summary>
        /// <param name="reversalStatusBase">Status of the old entry</param>
        /// <param name="newEntryStatusBase">New entry status</param>
        protected abstract bool ShouldProcess(short reversalStatusBase, short newEntryStatusBase);

        /// <summary>
        /// Initialization constructor
        /// </summary>
        ///<param name="costControlSettingsRepository">The cost control settings repository.</param>
        protected PJChangeManagementTransactionMapper(IJCCostControlSettingsRepository costControlSettingsRepository)
        {
            _jcCostControlSettingsRepository = costControlSettingsRepository;
        }


        /// <summary>
        /// Initializes the transaction map and also assigns property values that are common to all transactions.
        /// </summary>
        public void InitializeAndAssignCommonValues(string jcJob, double requestIndex, double chgOrderIndex, string contract)
        {
            // Each document's changes are cleared here, so the mapper can be reused; the job,
            // indexes and contract are then shared by every transaction built until the next call.
            TransactionMap.Clear();
            _jcJob = jcJob;
            _requestIndex = requestIndex;
            _chgOrderIndex = chgOrderIndex;
            _contract = contract;
        }

        /// <summary>
        /// Used to store transaction relevant data for the purpose of processing
        /// </summary>
        /// <param name="docIndex">GP Line item / Addons</param>
        /// <param name="itemType">Line Item / Addon</param>
        /// <param name="propertyType">Property that has changed, like amount, cost type etc</param>
        /// <param name="grouping">Characterization of the change, like "only the account data has changed", "change is in the categorization attributes"</param>
        /// <param name="oldValue">Old value of the changed property</param>
        /// <param name="newValue">New value of the changed property</param>
        /// <param name="handler">Handles converting raw data input to meaningful information relevant to the transaction.</param>
        public void StoreTranData(long docIndex, TransactionItemType itemType, TransactionPropertyType propertyType, 
            TransactionGroupType grouping, object oldValue, object newValue, ITransactionPropertyHandler handler)
        {
            try
            {
                // Document indexes must be positive; zero and negative values are rejected before
                // they are used as map keys.
                if (docIndex <= 0)
                    throw new ArgumentNullException(ValidationMessages.NoValuePassed);

                if (!TransactionMap.ContainsKey(docIndex))
                    TransactionMap[docIndex] = new List<JCTransactionPropertyInfo>();

                var transactionPropertyInfoList = TransactionMap[docIndex];
                // Storing the same property and group again overwrites the earlier old and new
                // values, so the last call wins.
                var transactionPropertyInfo = transactionPropertyInfoList.FirstOrDefault(x => x.PropertyType == propertyType && x.GroupType == grouping);

                if (transactionPropertyInfo == null)
                {
                    transactionPropertyInfo = new JCTransactionPropertyInfo();
                    transactionPropertyInfoList.Add(transactionPropertyInfo);
                }

                transactionPropertyInfo.OldValue = oldValue;
                transactionPropertyInfo.NewValue = newValue;
                transactionPropertyInfo.PropertyType = propertyType;
                transactionPropertyInfo.GroupType = grouping;
                transactionPropertyInfo.ItemType = itemType;
                transactionPropertyInfo.Handler = handler;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception occurred in class TransactionMapper::StoreData() " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Parses the game plan data for a particular line item and produces a corresponding JC transaction value.
        /// </summary>
        /// <param name="reversalStatus">Status of the old entry</param>
        /// <param name="newEntryStatus">New entry status</param>
        public IEnumerable<JCTransaction> BuildTransactions(short reversalStatus, short newEntryStatus)
        {
            // When neither status is one this mapper handles, nothing is built and the stored map
            // is left as it is.
            if (!ShouldProcess(reversalStatus, newEntryStatus))
                return Enumerable.Empty<JCTransaction>();

            var transactionList = new List<JCTransaction>();

            foreach (var kvp in TransactionMap)
            {
                var docIndex = kvp.Key;
                var propertyList = kvp.Value;

                if (propertyList == null)
                    continue;

                // Items with no business change are skipped only when the status stays the same,
                // because a status change alone still needs a reversal and a new entry.
                if (reversalStatus == newEntryStatus && IsPropDataNoOp(propertyList))
                    continue;

                transactionList.AddRange(GenerateTransactionData(docIndex, newEntryStatus, reversalStatus, propertyList));
            }

            return transactionList;
        }

        /// <summary>
        /// Applicable no-op check for JC transaction.
        /// </summary>
        /// <param name="oldTransaction">The old transaction.</param>
        /// <param name="newTransaction">The new transaction.</param>
        internal bool IsJCTransactionNoOp(JCTransaction oldTransaction, JCTransaction newTransaction)
        {
            // Old values are negated, so amounts, unit costs and units cancel when each pair sums
            // to zero.
            if (AcctgMath.IsNotZero(oldTransaction.Amount + newTransaction.Amount))
                return false;
            if (AcctgMath.IsNotZero(oldTransaction.UnitCost + newTransaction.UnitCost))
                return false;
            if (AcctgMath.IsNotZero(oldTransaction.Units + newTransaction.Units))
                return false;
            if (oldTransaction.TransactionType != newTransaction.TransactionType)
                return false;
            if (oldTransaction.Category != newTransaction.Category)
                return false;
            if (oldTransaction.CostCode != newTransaction.CostCode)
                return false;
            // The extra is compared only when extras are tracked under complete cost codes.
            if (_jcCostControlSettingsRepository.Get().Track_Extras == (int)TrackExtrasType.Complete_Cost_Codes &&
                oldTransaction.Extra != newTransaction.Extra)
                return false;

            return true;
        }

        /// <summary>
        /// Checks if values in JCTransaction are not zero.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        internal bool NonZeroJCTransaction(JCTransaction transaction)
        {
            var atLeastOneAmountExists = AcctgMath.IsNotZero(transaction.Amount) || AcctgMath.IsNotZero(transaction.UnitCost) || AcctgMath.IsNotZero(transaction.Units);
            if (atLeastOneAmountExists)
            {
                // If Phase or Change Order transaction type; Amount not considered.
                if (transaction.TransactionType == JCTransactionTypes.PJ_PHASE || transaction.TransactionType == JCTransactionTypes.PJ_CHANGE_ORDER)
                {
                    if (AcctgMath.IsZero(transaction.Amount))
                        atLeastOneAmountExists = false;
                }
            }
            return atLeastOneAmountExists;
        }

        /// <summary>
        /// Creates and populates the handler state object.
        /// </summary>
        internal virtual TransactionPropertyHandlerState CreateHandlerState()
        {
            return new TransactionPropertyHandlerState();
        }


        /// <summary>
        /// Sets the jc transaction type.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <param name="transactionGroup">The transaction group.</param>
        /// <param name="transaction">The transaction.</param>
        protected virtual void SetJCTransactionType(short status, TransactionGroupType transactionGroup, JCTransaction transaction)
        {
            if(transaction == null)
            {
                throw new ArgumentNullException(nameof(transaction));
            }
        }

        /// <summary>
        /// Adds transaction data (Can be overridden by descendant mappers).
        /// </summary>
        /// <param name="transactionList">The transaction list.</param>
        /// <param name="oldTransaction">The old transaction.</param>
        /// <param name="newTransaction">The new transaction.</param>
        /// <param name="state">The state.</param>
        protected virtual void AddTransactionData(ICollection<JCTransaction> transactionList, TransactionPropertyHandlerState state, JCTransaction newTransaction, JCTransaction oldTransaction)
        {
            if (transactionList == null)
                throw new ArgumentNullException(nameof(transactionList));
            if (state == null)
                throw new ArgumentNullException(nameof(state));
            if (oldTransaction == null)
                throw new ArgumentNullException(nameof(oldTransaction));
            if (newTransaction == null)
                throw new ArgumentNullException(nameof(newTransaction));
        }

        /// <summary>
        /// Gets the properties to be considered for applying business logic on (can be overridden by descendant mappers).
        /// </summary>
        /// <param name="propertyList">The property list.</param>
        /// <returns></returns>
        protected virtual IEnumerable<JCTransactionPropertyInfo> GetFilteredProperties(IEnumerable<JCTransactionPropertyInfo> propertyList)
        {
            if (propertyList == null)
                throw new ArgumentNullException(nameof(propertyList));
            return propertyList;
        }
        /// <summary>
        /// Converts property level data into meaningful JC Transaction data.
        /// </summary>
        /// <param name="lineItemDocIndex">GP line item or Addon doc index</param>
        /// <param name="newStatus">Status of new entry</param>
        /// <param name="oldStatus">Status of old entry</param>
        /// <param name="propList">List of properties that have changed</param>
        private IEnumerable<JCTransaction> GenerateTransactionData(long lineItemDocIndex, short newStatus, short oldStatus, IEnumerable<JCTransactionPropertyInfo> propList)
        {
            if (lineItemDocIndex == 0)
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);

            // A document whose properties are all filtered out produces no transactions.
            if (!propList.Any())
                return Enumerable.Empty<JCTransaction>();

            var transactionList = new List<JCTransaction>();
            try
            {
                var state = CreateHandlerState();
                var newTransaction = NewTransactionObject();
                var oldTransaction = NewTransactionObject();

                // Groups run in enum order and reuse the same two transactions until one is added
                // to the list.
                foreach (TransactionGroupType transactionGroup in Enum.GetValues(typeof (TransactionGroupType)))
                {
                    // Initialize the transaction type as a no operation and then allow processors to set it as required.
                    SetJCTransactionType(newStatus, transactionGroup, newTransaction);
                    SetJCTransactionType(oldStatus, transactionGroup, oldTransaction);

                    var propertyData = propList.Where(x => x.GroupType == transactionGroup);

                    // The item type is taken from the first property only, so every property of a
                    // document is assumed to share one item type.
                    SetJCDocIndexes(propList, oldTransaction, newTransaction, lineItemDocIndex);

                    state.TransactionGroup = transactionGroup;
                    state.TransactionType = TransactionType;

                    // A group with no properties still gets its transaction type set, but never
                    // produces an entry.
                    if (propertyData.Any())
                    {
                        GetFilteredProperties(propertyData).ForEach(property => property.Handler.Process(property, oldTransaction, newTransaction, state));

                        // skip transaction accumulation if doing all (only using all to ensure all transaction types are initialized for JC validation)
                        if (transactionGroup != TransactionGroupType.TRAN_GROUPTYPE_ALL)
                        {
                            AddTransactionData(transactionList, state, newTransaction, oldTransaction);

                            // New copies are made after adding, so later groups do not change
                            // transactions already in the list.
                            oldTransaction = CopyObject(oldTransaction);
                            newTransaction = CopyObject(newTransaction);

                            // After the copy, only amounts, units, type and category are reset;
                            // job, indexes, contract, contract item and extra carry over to the
                            // next group.
                            InitializeCostTypeBuckets(oldTransaction);
                            InitializeCostTypeBuckets(newTransaction);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception occurred in class TransactionMapper::GenerateTransactionData() " + ex.Message);
                throw;
            }

            return transactionList;
        }

        private static T CopyObject<T>(T original)
        {
            // This is a shallow copy of public properties, so reference values are shared between
            // the copies.
            var newObject = Activator.CreateInstance<T>();
            typeof(T).GetProperties().ForEach(prop=>prop.SetValue(newObject, prop.GetValue(original)));

            return newObject;
        }

        /// <summary>
        /// Checks whether property to property there is any change in business data
        /// </summary>
        /// <param name="propertyList"></param>
        /// <returns></returns>
        private bool IsPropDataNoOp(IEnumerable<JCTransactionPropertyInfo> propertyList)
        {
            try
            {
                foreach (var jcTransactionPropertyInfo in propertyList)
                {
                    var newType = jcTransactionPropertyInfo.NewValue?.GetType();
                    var oldType = jcTransactionPropertyInfo.OldValue?.GetType();

                    // A null value against a non-null value, or two different types, counts as a
                    // change.
                    if (newType != oldType)
                        return false;

                    if (newType == typeof (double))
                    {
                        var newValue = (double) jcTransactionPropertyInfo.NewValue;
                        // Doubles are compared within the accounting tolerance, so rounding noise
                        // does not count as a change.
                        var oldValue = (double) jcTransactionPropertyInfo.OldValue;

                        if (!AcctgMath.IsNotEqual(newValue, oldValue))
                        {
                            continue;
                        }

                        return false;
                    }
                    else if (!object.Equals(jcTransactionPropertyInfo.NewValue, jcTransactionPropertyInfo.OldValue))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception occurred in class TransactionMapper::IsPropDataNoOp() " + ex.Message);
                throw;
            }

            return true;
        }

        /// <summary>
        /// Set the Doc index depending upon the Item type.
        /// </summary>
        /// <param name="propList"></param>
        /// <param name="oldJCTransaction"></param>
        /// <param name="newJCTransaction"></param>
        /// <param name="docIndex"></param>
        /// <exception cref="System.ArgumentException"></exception>
        private void SetJCDocIndexes(IEnumerable<JCTransactionPropertyInfo> propList, JCTransaction oldJCTransaction, JCTransaction newJCTransaction, long docIndex)
        {
            var jcTransactionPropertyInfo = propList.FirstOrDefault();
            // An item type that is neither an addon nor a detail, or an empty property list,
            // throws.
            if (TransactionItemType.TRAN_ITEMTYPE_ADDON == jcTransactionPropertyInfo?.ItemType)
            {
                oldJCTransaction.Addon_Index = docIndex;
                newJCTransaction.Addon_Index = docIndex;
            }
            else if (TransactionItemType.TRAN_ITEMTYPE_DETAIL == jcTransactionPropertyInfo?.ItemType)
            {
                oldJCTransaction.Change_Request_Detail_Index = docIndex;
                newJCTransaction.Change_Request_Detail_Index = docIndex;
            }
            else
            {
                string msg = "Exception occurred in class TransactionMapper::GenerateTransactionData(): Invalid Item Type";
                Trace.WriteLine(msg);
                throw new ArgumentException(msg);
            }
        }

        /// <summary>
        /// Initializes the cost type buckets.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        private void InitializeCostTypeBuckets(JCTransaction transaction)
        {
            transaction.Amount = 0;
            transaction.UnitCost = 0;
            transaction.Units = 0;
            // NO_OP lets the next group's SetJCTransactionType start from a clean type.
            transaction.TransactionType = JCTransactionTypes.NO_OP;
            transaction.Category = string.Empty;
        }

        /// <summary>
        /// Creates the transaction object.
        /// </summary>
        private JCTransaction NewTransactionObject()
        {
            return new JCTransaction
            {
                Job = _jcJob?.Trim(),
                TransactionDate = DateTime.Today,
                TransactionType = JCTransactionTypes.NO_OP,
                Contract = _contract?.Trim(),
                ContractItem = "",
                Change_Request_Index = _requestIndex,
                Change_Order_Index = _chgOrderIndex
            };
        }

        /// <summary>
        /// DTO to carry relevant information about the properties that have changed at any point in the lifecycle.
        /// </summary>
        public class JCTransactionPropertyInfo
        {
            /// <summary>  
            /// Property Type for which we stored the transaction data
            /// </summary>
            public TransactionPropertyType PropertyType { get; set; }

            /// <summary>  
            /// Item Type for which we stored the transaction data
            /// </summary>
            public TransactionItemType ItemType { get; set; }

            /// <summary>  
            /// TransactionGroupType type for which we stored the transaction data
            /// </summary>
            public TransactionGroupType GroupType { get; set; }

            /// <summary>  
            /// Old value of the property for which we will do business mapping
            /// </summary>
            public object OldValue { get; set; }

            /// <summary>  
            /// New value of the property for which we will do business mapping
            /// </summary>
            public object NewValue { get; set; }

            public ITransactionPropertyHandler Handler { get; set; }
        }
    }
}

/*
 * Turns edits to a change request's pricing detail lines and add-on lines into job cost
 * transactions. The public method pairs old and new detail lines by detail index and feeds each
 * changed pair into two mappers from the factory, one for estimates and one for revenue. Add-ons
 * are then paired by position. Each mapper builds its transactions, entries with no transaction
 * type are dropped, and dates are stamped on the rest; the change request's send dates are set or
 * cleared along the way. Both sets are written through one shared batch and run number, so the
 * revenue write continues the batch the estimate write opened.
 */
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    public class PJDCRTransactionHandlerService : IPJDCRTransactionHandlerService
    {
        private IPJChangeManagementTransactionMapperFactory _chgMgmtTranMapperFactory;
        private IJCTransactionService _jcTransactionService;
        private IJCTBatchService _jctBatchService;
        private IJCTGeneralSettingsRepository _jctGeneralSettingsRepository;
        private IPJMProcessingControlsRepository _pjmProcessingControlsRepository;
        private IPJChangeOrderRepository _pJChangeOrderRepository;


        public PJDCRTransactionHandlerService(IPJChangeManagementTransactionMapperFactory factory, IJCTransactionService transactionService, IJCTBatchService batchService, IJCTGeneralSettingsRepository jctGeneralSettingsRepository, IPJMProcessingControlsRepository pjmProcessingControlsRepository, IPJChangeOrderRepository pJChangeOrderRepository)
        {
            _chgMgmtTranMapperFactory = factory;
            _jcTransactionService = transactionService;
            _jctBatchService = batchService;
            _jctGeneralSettingsRepository = jctGeneralSettingsRepository;
            _pjmProcessingControlsRepository = pjmProcessingControlsRepository;
            _pJChangeOrderRepository = pJChangeOrderRepository;
        }

        /// <summary>
        /// Merges two lists sorted by detail index, like a sorted merge join. For example, old
        /// indexes 1, 2, 4 and new indexes 2, 3, 4 give: 1 deleted, 2 compared, 3 created, 4
        /// compared. Each outcome goes to the detail-line PopulateTransactionMap, which fills both
        /// mappers before any transaction is built.
        /// </summary>
        public void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, short newCRStatus, IEnumerable<PJChangeRequestDetail> oldPricingItems, IEnumerable<PJChangeRequestDetail> newPricingItems, IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems)
        {
            IPJChangeManagementTransactionMapper estimateMapper = _chgMgmtTranMapperFactory.CreateForEstimates(crEntity);
            IPJChangeManagementTransactionMapper revenueMapper = _chgMgmtTranMapperFactory.CreateForRevenue(crEntity);

            int oldListIndex = 0;
            int newListIndex = 0;

            // Null items have a null key, and the nullable comparer sorts null before any value,
            // so null entries come first in each list.
            oldPricingItems = oldPricingItems.OrderBy(i => i?.Change_Request_Detail_Index);
            newPricingItems = newPricingItems.OrderBy(i => i?.Change_Request_Detail_Index);

            // Items left in one list after the other list is used up are handled after this loop.
            while (oldListIndex < oldPricingItems.Count() && newListIndex < newPricingItems.Count())
            {
                // The loop condition keeps both positions in range, so these calls never default;
                // the entity itself can still be null.
                PJChangeRequestDetail oldEntity = oldPricingItems.ElementAtOrDefault(oldListIndex);
                PJChangeRequestDetail newEntity = newPricingItems.ElementAtOrDefault(newListIndex);
                double? oldIndex = oldEntity?.Change_Request_Detail_Index;
                double? newIndex = newEntity?.Change_Request_Detail_Index;
                // When both entries are null, the indexes compare equal and PopulateTransactionMap
                // receives two nulls, which throws.
                if (oldIndex == newIndex)
                {
                    PopulateTransactionMap(crEntity, oldEntity, newEntity, estimateMapper, revenueMapper);
                    ++oldListIndex;
                    ++newListIndex;
                }
                else if (oldIndex < newIndex || !newIndex.HasValue)
                {
                    PopulateTransactionMap(crEntity, oldEntity, null, estimateMapper, revenueMapper);
                    ++oldListIndex;
                }
                else
                {
                    PopulateTransactionMap(crEntity, null, newEntity, estimateMapper, revenueMapper);
                    ++newListIndex;
                }
            }

            // Remaining old items are deleted lines, remaining new items are created lines.
            for (; oldListIndex < oldPricingItems.Count(); ++oldListIndex)
            {
                PJChangeRequestDetail oldEntity = oldPricingItems.ElementAt(oldListIndex);
                if (oldEntity != null)
                {
                    PopulateTransactionMap(crEntity, oldEntity, null, estimateMapper, revenueMapper);
                }
            }
            for (; newListIndex < newPricingItems.Count(); ++newListIndex)
            {
                PJChangeRequestDetail newEntity = newPricingItems.ElementAt(newListIndex);
                if (newEntity != null)
                {
                    PopulateTransactionMap(crEntity, null, newEntity, estimateMapper, revenueMapper);
                }
            }

            // Add-ons go into the same two mappers, so the detail and add-on changes come out in
            // one transaction set per mapper.
            PopulateTransactionMap(oldAddOnItems, newAddOnItems, estimateMapper, revenueMapper);

            // This stays null, so estimate transactions are built only when the request already
            // has an Estimate_Send_Date. Their date then comes from the request's Date, or today.
            DateTime? proposedChangeOrderDate = null;
            
            // The estimate status is passed as both old and new status, so the estimate mapper
            // sees no status transition.
            IEnumerable<JCTransaction> estimateTransactions = BuildEstimateTransactions(
                crEntity,
                estimateMapper,
                proposedChangeOrderDate, 
                crEntity?.Estimate_Status, 
                crEntity?.Estimate_Status);
            // The date is set only when there are transactions, so Estimate_Send_Date on the
            // request is changed only in that case.
            if (estimateTransactions.Any())
            {
                var estimateTranDate = SetEstimateTranDate(crEntity, proposedChangeOrderDate);
                estimateTransactions.ForEach(jct =>
                {
                    jct.TransactionDate = estimateTranDate;
                });
            }
                        
            // Revenue transactions compare the request's current status with the requested new
            // status.
            IEnumerable<JCTransaction> revenueTransactions = BuildRevenueTransactions(
                revenueMapper,
                crEntity?.Status,
                newCRStatus);
            if (revenueTransactions.Any())
            {
                var revenueTranDate = SetRevenueTranDate(crEntity, null);
                revenueTransactions.ForEach(jct =>
                {
                    jct.TransactionDate = revenueTranDate;
                });
            }

            // Starting with no batch and run 0 makes the first non-empty write create the batch
            // and draw the run number. A later write reuses both through the ref parameters.
            JCBatch batch = null;
            uint tranRun = 0U;
            WriteJCTransactions(estimateTransactions, ref batch, ref tranRun);
            WriteJCTransactions(revenueTransactions, ref batch, ref tranRun);
        }

        /// <summary>
        /// Wraps each single line in a one-element array. A created line passes a null old item:
        /// the merge sends the new item down the created branch, and the leftover null old entry is
        /// skipped.
        /// </summary>
        public void CreatePricingLineChangeTransactions(PJChangeRequest crEntity, short newCRStatus, PJChangeRequestDetail oldPricingItem, PJChangeRequestDetail newPricingItem, IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems)
        {
            CreatePricingLineChangeTransactions(crEntity,
                newCRStatus,
                new[] { oldPricingItem },
                new[] { newPricingItem },
                oldAddOnItems,
                newAddOnItems);
        }

        /// <summary>
        /// Works on copies of batch and run, so the caller's values are updated only after every
        /// transaction and the batch totals are written. Any failure surfaces as a
        /// ValidationException that keeps only the message and leaves the caller's batch and run as
        /// they were.
        /// </summary>
        private void WriteJCTransactions(IEnumerable<JCTransaction> transactions, ref JCBatch batch, ref uint tranRun)
        {
            if (transactions.Any())
            {
                var localBatch = batch;
                var localTran = tranRun;

                var totalAmount = 0.0;
                try
                {
                    // A new batch needs both a new run number from the general settings and a
                    // batch id from the processing controls; each repository increments its own
                    // counter.
                    if (localBatch == null)
                    {
                        localTran = _jctGeneralSettingsRepository.IncrementAndReturnLastRun();
                        var batchId = _pjmProcessingControlsRepository.GetBatchAndIncrement();
                        localBatch = _jctBatchService.CreateBatchForPJChangeManagement(batchId, (int)TransactionEntryType.ChangeManagement);
                    }

                    // Sequence numbers continue after the batch's current Transactions count; a
                    // batch holding 3 gives the next transactions 4, 5, and so on.
                    uint seqNum = localBatch.Transactions;
                    foreach (JCTransaction t in transactions)
                    {
                        t.Run = localTran;
                        t.Sequence = ++seqNum;

                        // Amount types of None or above Deleted are written as actual cost.
                        if (t.AmountType == JCAmountTypes.JCTAmtType_None || t.AmountType > JCAmountTypes.JCTAmtType_Deleted)
                        {
                            t.AmountType = JCAmountTypes.JCTAmtType_ActualCost;
                        }

                        _jcTransactionService.CreateJCTransaction(t, localBatch);
                        totalAmount += t.Amount;
                    }

                    // The count and total cover only the transactions written in this call.
                    _jctBatchService.UpdateBatchTotals(ref localBatch, (uint)transactions.Count(), totalAmount);

                }
                catch (Exception ex)
                {
                    throw new ValidationException(ex.Message);
                }

                batch = localBatch;
                tranRun = localTran;
            }
        }

        /// <summary>
        /// Date precedence is proposed date, then the request's Date, then today.
        /// Estimate_Send_Date keeps that date only while the estimate status is Estimating or
        /// Estimated; other statuses clear it.
        /// </summary>
        private DateTime SetEstimateTranDate(PJChangeRequest changedCREntity, DateTime? proposedEstDate)
        {
            var date = FirstNonNullDateOrToday(proposedEstDate, changedCREntity.Date);
            if (ChangeRequestStatus.Estimating == changedCREntity.Estimate_Status
                || ChangeRequestStatus.Estimated == changedCREntity.Estimate_Status)
            {
                changedCREntity.Estimate_Send_Date = date;
            }
            else
            {
                changedCREntity.Estimate_Send_Date = null;
            }
            return date;
        }

        /// <summary>
        /// Date precedence is proposed date, then the change order date. Rejected, Delete and Open
        /// requests have SoV_Send_Date cleared; any other status records the date.
        /// </summary>
        private DateTime SetRevenueTranDate(PJChangeRequest changedCREntity, DateTime? proposedRevDate)
        {
            var date = FirstNonNullDateOrToday(proposedRevDate, GetChangeOrderDate(changedCREntity));

            if (changedCREntity.Status == PJChangeRequestStatus.Rejected
                || changedCREntity.Status == PJChangeRequestStatus.Delete
                || changedCREntity.Status == PJChangeRequestStatus.Open)
            {
                changedCREntity.SoV_Send_Date = null;
            }
            else
            {
                changedCREntity.SoV_Send_Date = date;
            }
            return date;
        }

        /// <summary>
        /// An index of 1.0 or more means a linked change order. When that change order is found but
        /// its Date is null or default, the result is today, not the request's Date. The request's
        /// Date is used only when the lookup throws.
        /// </summary>
        private DateTime GetChangeOrderDate(PJChangeRequest changeRequest)
        {
            DateTime? changeOrderDate = changeRequest.Date;
            if (changeRequest.Change_Order_Index >= 1.0)
            {
                try
                {
                    // Any exception from the lookup or the Date read is swallowed, not only a
                    // missing record.
                    changeOrderDate = _pJChangeOrderRepository.Get(changeRequest.Change_Order_Index).Date;
                }
                catch
                {
                    //Eat the not found exception and fall back on change request_date
                }
            }

            return FirstNonNullDateOrToday(changeOrderDate);
        }

        /// <summary>
        /// Rejects a call with no line at all or with lines whose indexes differ. Only lump-sum
        /// priced detail lines produce mapper data; other line types return without effect.
        /// </summary>
        private void PopulateTransactionMap(PJChangeRequest changeRequest, PJChangeRequestDetail oldEntity, PJChangeRequestDetail newEntity, IPJChangeManagementTransactionMapper estimateMapper, IPJChangeManagementTransactionMapper revenueMapper)
        {
            if (oldEntity == null && newEntity == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            if (oldEntity != null && newEntity != null && oldEntity.Change_Request_Detail_Index != newEntity.Change_Request_Detail_Index)
            {
                throw new ArgumentException("Index mismatch, cannot process transactions");
            }

            PJChangeRequestDetail detailLine = oldEntity ?? newEntity;

            if (detailLine.Type == (short)GridLineType.LumpSumPricedDetailLine)
            {
                double docIndex = detailLine.Change_Request_Detail_Index;
                // The lambda captures the oldEntity and newEntity variables, not their values. The
                // blank substitutes assigned below are therefore what it reads, so a deleted line
                // maps from its values to defaults rather than to null.
                Action<IPJChangeManagementTransactionMapper> MapProperties = (mapper) =>
                {
                    MapPropertiesInList(oldEntity, newEntity, docIndex, GridLineHelper.LUMP_SUM_PROPERTY_LIST, mapper, TransactionItemType.TRAN_ITEMTYPE_DETAIL);
                    MapPropertiesInList(oldEntity, newEntity, docIndex, GridLineHelper.DETAIL_PROPERTY_LIST, mapper, TransactionItemType.TRAN_ITEMTYPE_DETAIL);
                    // Rate-table pricing maps the time and material quantity properties; every
                    // other pricing method maps the full quantity list.
                    if (changeRequest.Pricing_Method == (short)PJChangeRequestPricingMethod.RateTable)
                    {
                        MapPropertiesInList(oldEntity, newEntity, docIndex, GridLineHelper.QUANTITY_TIME_MAT, mapper, TransactionItemType.TRAN_ITEMTYPE_DETAIL);
                    }
                    else
                    {
                        MapPropertiesInList(oldEntity, newEntity, docIndex, GridLineHelper.QUANTITY_ALL, mapper, TransactionItemType.TRAN_ITEMTYPE_DETAIL);
                    }
                };

                // The type and index were already read from the non-null side, so a blank entity
                // here only supplies default values for the comparison and the mapping.
                if (oldEntity == null)
                {
                    oldEntity = new PJChangeRequestDetail();
                }
                else if (newEntity == null)
                {
                    newEntity = new PJChangeRequestDetail();
                }

                if (GridLineHelper.EntitiesEqual<PJChangeRequestDetail, PJChangeRequestDetailKey>(oldEntity, newEntity))
                {
                    return; // If the lines are equal, no need to bother
                }

                if (detailLine.Type == (short)GridLineType.LumpSumPricedDetailLine)
                {
                    MapProperties(estimateMapper);
                    MapProperties(revenueMapper);
                }
            }
        }

        /// <summary>
        /// For each property group, reads that property from both entities by reflection and hands
        /// the old and new values to the mapper under the line's index. The index is truncated to
        /// long, so 2.5 and 2.0 both become 2.
        /// </summary>
        private static void MapPropertiesInList<T>(T oldEntity, T newEntity, double docIndex, IEnumerable<PropertyGroupName> list, IPJChangeManagementTransactionMapper mapper, TransactionItemType itemType)
        {
            foreach (PropertyGroupName item in list)
            {
                System.Reflection.PropertyInfo property = item.Property;
                mapper.StoreTranData((long)docIndex, itemType, item.PropertyType, item.Group, property.GetValue(oldEntity), property.GetValue(newEntity), item.Handler);
            }
        }

        /// <summary>
        /// Pairs add-ons by list position, not by Addon_Index. With 3 old and 2 new, positions 0
        /// and 1 are compared and position 2 is treated as deleted.
        /// </summary>
        private void PopulateTransactionMap(IEnumerable<PJDAddOn> oldAddOnItems, IEnumerable<PJDAddOn> newAddOnItems, IPJChangeManagementTransactionMapper estimateMapper, IPJChangeManagementTransactionMapper revenueMapper)
        {
            // Adds for matching Indexes
            int itemCount = Math.Min(oldAddOnItems.Count(), newAddOnItems.Count());
            for (int i = 0; i < itemCount; ++i)
            {
                // Pairs whose values are equal add nothing to the mappers.
                if (!GridLineHelper.EntitiesEqual<PJDAddOn, PJDAddOnKey>(oldAddOnItems.ElementAt(i), newAddOnItems.ElementAt(i)))
                {
                    PopulateTransactionMap(oldAddOnItems.ElementAt(i), newAddOnItems.ElementAt(i), estimateMapper, revenueMapper);
                }
            }

            // Adds for missing new entries (deleted ADDONs):
            for (int i = newAddOnItems.Count(); i < oldAddOnItems.Count(); ++i)
            {
                PopulateTransactionMap(oldAddOnItems.ElementAt(i), null, estimateMapper, revenueMapper);
            }

            // Adds for missing old entries (created ADDONs):
            for (int i = oldAddOnItems.Count(); i < newAddOnItems.Count(); ++i)
            {
                PopulateTransactionMap(null, newAddOnItems.ElementAt(i), estimateMapper, revenueMapper);
            }
        }

        /// <summary>
        /// The type and index come from the old add-on when it exists, otherwise from the new one.
        /// Only AddOn and OverHead rows are mapped, into both mappers.
        /// </summary>
        private void PopulateTransactionMap(PJDAddOn oldAddOn, PJDAddOn newAddOn, IPJChangeManagementTransactionMapper estimateMapper, IPJChangeManagementTransactionMapper revenueMapper)
        {
            PJDAddOn detailLine = oldAddOn ?? newAddOn;
            double docIndex = detailLine.Addon_Index;
            if (oldAddOn == null)
            {
                oldAddOn = new PJDAddOn();
            }
            else if (newAddOn == null)
            {
                newAddOn = new PJDAddOn();
            }

            if (detailLine.Type == (short)DetailAddOnType.AddOn
                || detailLine.Type == (short)DetailAddOnType.OverHead)
            {
                MapPropertiesInList(oldAddOn, newAddOn, docIndex, GridLineHelper.ADDON_PROPERTY_LIST, estimateMapper, TransactionItemType.TRAN_ITEMTYPE_ADDON);
                MapPropertiesInList(oldAddOn, newAddOn, docIndex, GridLineHelper.ADDON_PROPERTY_LIST, revenueMapper, TransactionItemType.TRAN_ITEMTYPE_ADDON);
            }
        }

        /// <summary>
        /// Returns an empty set unless the request has an Estimate_Send_Date or a proposed date is
        /// given; a default DateTime counts as no date. Null statuses are passed to the mapper as
        /// 0.
        /// </summary>
        private IEnumerable<JCTransaction> BuildEstimateTransactions(PJChangeRequest crEntity, IPJChangeManagementTransactionMapper mapper, DateTime? proposedDate, short? oldStatus, short? newStatus)
        {
            if (crEntity == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            IEnumerable<JCTransaction> estimateTransactions = Enumerable.Empty<JCTransaction>();
            if (!NullDate(crEntity.Estimate_Send_Date) || !NullDate(proposedDate))
            {
                estimateTransactions = mapper.BuildTransactions(oldStatus ?? 0, newStatus ?? 0);
            }

            // Entries the mapper left with no transaction type are filtered out here, so callers
            // test Any on real transactions only.
            return estimateTransactions.Where(t => t.TransactionType != JCTransactionTypes.TRAN_TYPE_NONE);
        }

        private IEnumerable<JCTransaction> BuildRevenueTransactions(IPJChangeManagementTransactionMapper mapper, short? oldStatus, short? newStatus)
        {
            // Unlike estimates, revenue transactions are always built, whatever the send dates.
            IEnumerable<JCTransaction> revenueTransactions = mapper.BuildTransactions(oldStatus ?? 0, newStatus ?? 0);

            return revenueTransactions.Where(t => t.TransactionType != JCTransactionTypes.TRAN_TYPE_NONE);
        }

        private bool NullDate(DateTime? date)
        {
            // The default DateTime counts as no date as well as null.
            return date == null || date == default(DateTime);
        }

        /// <summary>
        /// Returns the first argument that holds a real date, in argument order, and falls back to
        /// today's date with no time part.
        /// </summary>
        private DateTime FirstNonNullDateOrToday(params DateTime?[] list)
        {
            foreach (DateTime? date in list)
            {
                if (!NullDate(date))
                {
                    return date.Value;
                }
            }

            return DateTime.Today;
        }
    }
}

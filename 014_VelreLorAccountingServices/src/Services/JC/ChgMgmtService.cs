using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.Accounting;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.Entities;
using Unity;
using VelreLor.AccountingCore.Enums.JC;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Service class for CRUD and business ops related to the change management activities post.
    /// </summary>
    public class ChgMgmtService : IChgMgmtService
    {
        //  Post-session Properties ----------------------------------
        //      LastSuccessfulBatchNumber - returns the batch number of the last successful attempt to post batch, or empty string

        #region Properties and member vars

        /// <summary>
        /// BatchService.  In interface for injection. BatchService is contained in this service.
        /// </summary>
        private readonly IJCTBatchService _jctBatchService;

        /// <summary>
        /// Repository for the JCT general settings.
        /// </summary>
        private readonly IJCTGeneralSettingsRepository _jctGeneralSettingsRepository;

        /// <summary>
        /// TransactionService.  In interface for injection.  TransactionService is contained in this service.
        /// </summary>
        private readonly IJCTransactionService _jcTransactionService;

        /// <summary>
        /// LastSubmitResult (set by Submit method)
        /// </summary>
        /// <remarks>
        /// The identity for this entity - "Batch number" - is generated somewhere down the 
        /// line, so the caller won't know what it is until (or unless) the method returns 
        /// successfully.  So, support a string that will contain this when it becomes known.
        /// </remarks>
        public string LastSuccessfulBatchNumber { get; private set; }
        /// <summary>
        /// Both loops and the batch totals run inside one transaction from this factory, so a
        /// failure on any activity leaves no batch or transaction rows committed.
        /// </summary>
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Constructor for ChgMgmtService
        /// </summary>
        public ChgMgmtService(IJCTBatchService batchService, IJCTransactionService jcTransactionService,
            IJCTGeneralSettingsRepository repository, IPervasiveTransactionFactory pervasiveTransactionFactory)
        {


            // Stays empty until a commit succeeds, so callers can tell a failed run from a
            // successful one.
            LastSuccessfulBatchNumber = String.Empty;

            _jctBatchService = batchService ?? throw new System.ArgumentNullException("batchService");
            _jcTransactionService = jcTransactionService ?? throw new System.ArgumentNullException("jcTransactionService");
            _jctGeneralSettingsRepository = repository ?? throw new ArgumentNullException("repository");
            _pervasiveTransactionFactory = pervasiveTransactionFactory ??
                                           throw new ArgumentNullException("pervasiveTransactionFactory");

        }

        #endregion

        #region Implementation of IChgMgmtService

        /// <summary>
        /// Increments JCTGeneral last run field
        /// </summary>
        /// <returns></returns>
        public uint IncrementAndReturnLastRun()
        {
            return _jctGeneralSettingsRepository.IncrementAndReturnLastRun();
        }

        /// <summary>
        /// Calls a few Submit methods on batch service and transaction service to save the Entity.  
        /// </summary>
        /// <param name="chgMgmtEntity">the ChangeMgmt from user input</param>
        /// <param name="jcPostingServiceFactory">the JCPosting service factory</param>
        public JCPostStatus ProcessChangeManagement(ChangeManagement chgMgmtEntity, IJCPostingServiceFactory jcPostingServiceFactory)
        {
            JCPostStatus status = JCPostStatus.NotPosted;
            // Reset before processing so the flag read back after commit reflects only this call.
            _jcTransactionService.Set_JCCostCodeCategoryAdded(false);
            uint autoRun = 0;
            uint lineNumber = 0;
            int activityNum = 0;

            AccountingCore.Entities.JCBatch jcBatch = null;
            using (var transactionScope = _pervasiveTransactionFactory.CreateTransaction())
            {

                // Have the agent determine the contract price type.  make sure it's consistent (
                //  don't mix zero amount (apct) or individual (apit) contract price types within a batch).
                //
                // Note: the dictionary IsApct value below doesn't necessarily follow the 0=apct 1=apit convention
                //  from Job file.  It's: true=apct false=apit.
                var contractItemKeys = new Dictionary<ContractItemKey, bool>();

                // First pass validates every activity before any batch, autorun or transaction row
                // is created, so a price-type conflict anywhere aborts the run before writes
                // begin.
                foreach (ChgMgmtActivity cm in chgMgmtEntity.ChgMgmtActivities)
                {
                    // we ignore blank lines that may have been added to the grid by the user pressing the down
                    // arrow too many times in the grid.  Per "480 sql upgrade atp coprefs.pdf"
                    if (_BlankActivityRow(cm))
                    {
                        VelreLor.AccountingCore.Message warning = new VelreLor.AccountingCore.Message("Blank row - skipped.",
                            JCWarningCodes.BlankRowSkipped.ToString(), VelreLor.AccountingCore.Message.MessageLevelEnum.Information);
                        cm.WarningsAndInformation.Add(warning);
                        continue;
                    }

                    // Counts only non-blank rows, so the activity number in a JCTranException
                    // skips blank rows; rows 1, blank, 3 report the third as activity 2.
                    activityNum++;

                    try
                    {
                        // The job is trimmed locally and passed by ref, so the pre-validation may
                        // replace it; the result is written back to the activity afterwards.
                        var job = cm.Job?.Trim();
                        cm.Contract = cm.Contract?.Trim();
                        cm.ContractItem = cm.ContractItem?.Trim();

                        // Match UI behavior for contract price type determination
                        short pt = (Int16)cm.ContractPriceType;
                        var blnApprovedScheduleValeChange = false;
                        _jcTransactionService.PreValidateApprovedSchedValueForContract(activityNum, ref job,
                            cm.Contract, cm.ContractItem, (Int16)cm.ActivityType, ref pt,
                            ref blnApprovedScheduleValeChange);
                        cm.Job = job;
                        cm.ContractPriceType = (ChgMgmtActivity.ContractPriceTypeEnum)pt;

                        // Only approved schedule value changes take part in the price-type
                        // consistency check.
                        if (blnApprovedScheduleValeChange)
                        {
                            bool apct =
                                (cm.ContractPriceType == ChgMgmtActivity.ContractPriceTypeEnum.Zero
                                    /*apct*/);

                            // If we've already determined this batch works with this cost code / contract / item, make sure
                            // the result is the same as for those other things.  If not, throw jc tran exception.
                            // If we haven't yet determined for this cost code / contract / item, add to the dictionary.


                            var key = new ContractItemKey(cm.Job, cm.Contract, cm.ContractItem);
                           
                            // Key comparison is case-insensitive, so "j1/C/1" and "J1/c/1" count
                            // as the same contract item and must share one price type.
                            if (contractItemKeys.ContainsKey(key))
                            {
                                if (contractItemKeys[key] != apct)
                                {
                                    var m =
                                        $"Job '{cm.Job}' and {RepTermCodeWrapper.ReplaceCustomDescriptions("[303] [304]")} '{cm.Contract}/{cm.ContractItem}' have a Contract Price Type of"
                                        + $" 'Total' combined with one or more individual price types (Labor, Material, etc.)  A combination of a"
                                        + $" Total price  type with individual price types in the same batch is not allowed. Correct the price types"
                                        + $" on the Job and {RepTermCodeWrapper.ReplaceCustomDescriptions("[303] [304]")}.";
                                    throw new JCTranException(activityNum, m);
                                }
                            }
                            else
                            {
                                contractItemKeys.Add(key, apct);
                            }
                        }
                    }
                    catch (JCTranException)
                    {
                        // Already carries an activity number; rethrown as is so it is not wrapped
                        // a second time.
                        throw;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is wrapped with the current activity number so the
                        // caller can point at the offending row.
                        throw new JCTranException(activityNum, ex.Message, ex);
                    }
                }

                ///////
                // Second loop for further validation and actual activity-handling.
                double dolBatch = 0;
                // Reset so the second pass numbers activities the same way the first pass did.
                activityNum = 0;
                foreach (ChgMgmtActivity cm in chgMgmtEntity.ChgMgmtActivities)
                {
                    // we ignore blank lines that may have been added to the grid by the user pressing the down
                    // arrow too many times in the grid.  Per "480 sql upgrade atp coprefs.pdf"
                    // The warning was added in the last loop.
                    if (_BlankActivityRow(cm))
                    {
                        continue;
                    }

                    activityNum++;

                    // Autorun and batch are created for the first non-blank activity, inside the transaction.  The
                    //  autorun is stored on TransactionService for all JCT saves to use.

                    if (jcBatch == null)
                    {
                        // Created lazily on the first non-blank activity, so an all-blank entity
                        // never increments the last-run counter or creates a batch.
                        autoRun = IncrementAndReturnLastRun();
                        jcBatch = _jctBatchService.CreateBatchForJCTransaction();
                    }

                    // Batch total is the plain sum of activity amounts, added before the activity
                    // is validated; a throw later rolls the whole transaction back anyway.
                    dolBatch += cm.Amount;

                    // Then, create the JCTransaction
                    try
                    {
                        ValidateChgMgmtActivityType((Int16)cm.ActivityType);
                        // lineNumber is passed by ref and advanced by the transaction service; its
                        // final value becomes the batch line count.
                        _jcTransactionService.CreateJCTransactionForChgMgmtActivity(cm, jcBatch, autoRun, ref lineNumber);
                    }
                    catch (JCTranException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        throw new JCTranException(activityNum, ex.Message, ex);
                    }
                }


                //
                // Batch totals
                //
                if (jcBatch == null)
                {
                    // Reached when the list is empty or every row is blank; throwing here also
                    // leaves the transaction uncommitted.
                    throw new Exception($"No {RepTermCodeWrapper.ReplaceCustomDescriptions("[573]")} activity was received.");
                }
                _jctBatchService.UpdateBatchTotals(ref jcBatch, lineNumber, dolBatch); // lines, amount

                transactionScope.Commit();
            }

            // Read only after commit, so it is set only for a batch that was saved.
            LastSuccessfulBatchNumber = _jctBatchService.LastBatch;


            chgMgmtEntity.JCCostCodeCategoryAdded = _jcTransactionService.Get_JCCostCodeCategoryAdded();

            //
            // Post
            //
            if (jcBatch != null && chgMgmtEntity.PostActivity)
            {
                // Posting runs after the save transaction has closed, so a posting failure does
                // not undo the saved batch.
                jcPostingServiceFactory.SetFileNames(chgMgmtEntity.NewJCTRawName, chgMgmtEntity.CurrentJCTRawName);

                status = _jctBatchService.PostJCBatch(jcBatch.PrimaryKey, jcPostingServiceFactory,
                    out chgMgmtEntity.JCPostError, out chgMgmtEntity.JCPostJournalPath);
            }

            return status;
        }

        private bool _BlankActivityRow(ChgMgmtActivity chgMgmtActivity)
        {
            // A row counts as blank only when the activity type and price type are still their
            // defaults and every text and numeric field is empty or zero. The text fields must be
            // non-null here, since TrimEnd is called on each.
            if (chgMgmtActivity.ActivityType != ChgMgmtActivity.ActivityTypeEnum.Blank) // default (not user selected)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(chgMgmtActivity.Job.TrimEnd()))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(chgMgmtActivity.Extra.TrimEnd()))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(chgMgmtActivity.CostCode.TrimEnd()))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(chgMgmtActivity.Category.TrimEnd()))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(chgMgmtActivity.Description.TrimEnd()))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(chgMgmtActivity.Contract.TrimEnd()))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(chgMgmtActivity.ContractItem.TrimEnd()))
            {
                return false;
            }

            if (chgMgmtActivity.ContractPriceType != ChgMgmtActivity.ContractPriceTypeEnum.Blank) // default (not user selected)
            {
                return false;
            }

            if (AcctgMath.IsNotZero(chgMgmtActivity.Units))
            {
                return false;
            }

            if (AcctgMath.IsNotZero(chgMgmtActivity.UnitCost))
            {
                return false;
            }

            if (AcctgMath.IsNotZero(chgMgmtActivity.Amount))
            {
                return false;
            }

            return true;
        }

        private void ValidateChgMgmtActivityType(Int16 jctType)
        {
            // Allowed values are 2, 3 and the four schedule value change activities; the message
            // below lists the numbers the user should enter.
            if (jctType != 2 &&
                jctType != 3 && 
                jctType != (int)JCTransactionActivity.PendingScheduleValueChange &&
                jctType != (int)JCTransactionActivity.ApprovedScheduleValueChange && 
                jctType != (int)JCTransactionActivity.PendingScheduleValueChange2 &&
                jctType != (int)JCTransactionActivity.PendingScheduleValueChange3)
                
            {
                throw new DataException(
                    "Activity Type is invalid. Use one of the following for Activity Type:\r" +
                    "   2=PendingEstimateChange\r" +
                    "   3=ApprovedEstimateChange\r" +
                    "   25=PendingScheduleValueChange\r" +
                    "   26=ApprovedScheduleValueChange\r" +
                    "   33=PendingScheduleValueChange2\r" +
                    "   34=PendingScheduleValueChange3");
            }
        }

        /// <summary>
        /// Used as a dictionary key through its Equals/GetHashCode overrides, with case-insensitive
        /// matching of job, contract and item.
        /// </summary>
        private class ContractItemKey : IEqualityComparer<ContractItemKey>
        {
            public ContractItemKey(string _job, string _contract, string _contractItem)
            {
                Job = _job;
                Contract = _contract;
                ContractItem = _contractItem;
            }

            public string Contract { get; }

            public string ContractItem { get; }

            public string Job { get; }
            public override bool Equals(object other)
            {
                // The cast throws if other is not a ContractItemKey.
                return Equals(this, (ContractItemKey)other);
            }
            public bool Equals(ContractItemKey lhs, ContractItemKey rhs)
            {
                if (lhs == null && rhs == null)
                {
                    return true;
                }

                if (lhs == null || rhs == null)
                {
                    return false;
                }

                return (String.Compare(lhs.Job, rhs.Job, true) == 0) 
                    && (String.Compare(lhs.Contract, rhs.Contract, true) == 0) 
                    && (String.Compare(lhs.ContractItem, rhs.ContractItem, true) == 0);
            }

            public override int GetHashCode()
            {
                return GetHashCode(this);
            }

            public int GetHashCode(ContractItemKey objKey)
            {
                // Hashes ignore case like Equals, so two keys differing only in case land in
                // the same hash bucket. Null parts also throw here.
                return StringComparer.CurrentCultureIgnoreCase.GetHashCode(objKey.Job)
                    + StringComparer.CurrentCultureIgnoreCase.GetHashCode(objKey.Contract)
                    + StringComparer.CurrentCultureIgnoreCase.GetHashCode(objKey.ContractItem);
            }
        }

        #endregion


    }
}

/*
 * Turns a field report's work-activity rows into job cost transactions and hands them to a
 * transaction service batch. The caller constructs it with a task session, sets NewJCTFileName and
 * CurrentJCTFileName, then calls Initialize. Initialize creates the service, stores the two file
 * names on the session as entity parameters, opens a batch and registers a message target that
 * answers the closed-job warning. ProcessTransactions adds up to two rows per live activity row to
 * the batch's JctTransactions table and processes the batch when it holds rows, and
 * PostTransactions then posts it. Dispose drops the batch and clears the initialized state, so
 * ProcessTransactions refuses to run until Initialize is called again.
 */
using System;
using System.Collections;
using System.Data;

using Sage.AOF;
using VelraZo.TransactionService;

using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.FieldReports.Entities;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// Transaction Service for Field Reports
    /// </summary>
    public class FieldReportTransactionService: IDisposable
    {
        /// <summary>
        /// Identifier passed to TransactionServiceFactory when Initialize creates the transaction
        /// service.
        /// </summary>
        internal const String TransactionServiceTsId = "F74E982D-611A-4c64-9ABB-FCD9D08B6A00";
        /// <summary>
        /// Descriptions longer than this are cut before going into TDESC: a 45-character
        /// description keeps only its first 30 characters.
        /// </summary>
        internal const int TransactionDescriptinMaxLength = 30;
        
        #region Transaction Service Members
        /// <summary>
        /// Passed to CreateTransactionBatch as the application of origin; it has no setter.
        /// </summary>
        private String jcTranApplOfOrigin = "PJ";

        /// <summary>
        /// Null until Initialize runs, and null again after Dispose.
        /// </summary>
        public TransactionService JCTransactionService
        {
            get { return jcTranService; }
        }

        public String NewJCTFileName
        {
            get { return newJCTFileName; }
            set { newJCTFileName = value; }
        }

        public String CurrentJCTFileName
        {
            get { return currentJCTFileName; }
            set { currentJCTFileName = value; }
        }

        public String JCTransactionApplicationOfOrigin
        {
            get { return jcTranApplOfOrigin; }
        }

        /// <summary>
        /// Batch description and date have no setters. The date is taken when the instance is
        /// constructed, not when Initialize opens the batch.
        /// </summary>
        private String jcTranBatchDescription = "Field Reports";
        public String JCTransactionBatchDescription
        {
            get { return jcTranBatchDescription; }
        }

        private DateTime jcTranBatchDate = DateTime.Today;
        public DateTime JCTransactionBatchDate
        {
            get { return jcTranBatchDate; }
        }

        #endregion

        //Private members
        private TaskSession taskSession;
        /// <summary>
        /// Set by Initialize and cleared by Dispose. The batch owns the JctTransactions table that
        /// ProcessTransactions fills and PostTransactions checks.
        /// </summary>
        private TransactionService jcTranService;
        private TransactionBatch jcTranBatch;

        private String newJCTFileName;
        private String currentJCTFileName;

        /// <summary>
        /// Guards ProcessTransactions: true only from the end of a successful Initialize until
        /// Dispose.
        /// </summary>
        private bool initialized = false;
        
        /// <summary>
        /// Only stores the session; no service or batch exists until Initialize is called.
        /// </summary>
        public FieldReportTransactionService(TaskSession ts)
        {
            taskSession = ts;
        }

        /// <summary>
        /// The file names are checked after the service is created but before any batch is opened,
        /// so a missing name throws before CreateTransactionBatch runs. The names then go onto the
        /// session under the transaction service's entity-parameters key ahead of the
        /// CreateTransactionBatch call.
        /// </summary>
        public void Initialize()
        {
            this.jcTranService = TransactionServiceFactory.CreateTransactionService(taskSession.MainSession, TransactionServiceTsId);

            Hashtable fileNames = new Hashtable();
            if (NewJCTFileName == null || NewJCTFileName.Length == 0 ||
                CurrentJCTFileName == null || CurrentJCTFileName.Length == 0)
            {
                throw new Exception("Transaction service initialize exception - missing new and/or current JCT file names");
            }

            fileNames.Add("@JCTNewFile", NewJCTFileName);
            fileNames.Add("@JCTCurrentFile", CurrentJCTFileName);

            // Direct cast, so a task session that is not a WorkingSetV1 throws
            // InvalidCastException here.
            WorkingSetV1 ws = (WorkingSetV1)taskSession;
            ws.SetValue(VelraZo.TransactionService.TransactionService.EntityParametersKey, fileNames);
            jcTranBatch = jcTranService.CreateTransactionBatch("JCT", 1, taskSession, JCTransactionApplicationOfOrigin, JCTransactionBatchDescription, JCTransactionBatchDate);
            // The target registered under ClosedJobWarning is built with true, so it answers that
            // message with a success response.
            ws.MessageBoard(WorkingSetScope.Task).TargetCache.AddRunningTarget("ClosedJobWarning", new ClosedJobMessageTarget(true));
            initialized = true;
        }

        /// <summary>
        /// Each field is checked or simply reset. A second call, or a call before Initialize, only
        /// leaves the fields null and initialized false.
        /// </summary>
        public void Dispose()
        {
            if (jcTranBatch != null)
            {
                jcTranBatch.Dispose();
                jcTranBatch = null;
            }
            
            jcTranService = null;

            this.initialized = false;
        }

        /// <summary>
        /// processFirstTime forces a transaction for any row whose entered value differs from its
        /// current value, even when the row's own process flag is false. Rows accumulate in the
        /// batch table, so rows added by earlier calls are processed again with this call's.
        /// </summary>
        public void ProcessTransactions(DataRow parentRow, bool processFirstTime)
        {
            if (!this.initialized)
            {
                throw new System.InvalidOperationException("Transaction service must be initialized prior to processing transactions");
            }

            try
            {
                //Pull the transaction table from the JC transaction batch
                DataTable jcTranTable = jcTranBatch.Transactions.Tables["JctTransactions"];
                //boolean marking if any corresponding rows had no cost codes 
                //(in this case production units in place transactions will not be sent)
                bool NoCostCodeFlag = false;
                // The job comes from the parent report row and is copied into every transaction;
                // an empty job aborts before any row is added.
                string JobNum = parentRow[Constants.FieldReport.Job].ToString();
                if (JobNum.GetType() == typeof(System.DBNull) || JobNum.Length == 0)
                {
                    throw new System.ArgumentException("Process Transactions: cannot process transactions -- job is empty");
                }
                //Loop through work activity rows
                foreach (DataRow row in parentRow.Table.DataSet.Tables[Constants.FieldReportWorkActivitiesAndProgress.TableName].Rows)
                {
                    // Deleted rows are skipped, since reading their column values would throw
                    // DeletedRowInaccessibleException.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // DBNull in any of the four numeric columns counts as 0. A null percent
                        // complete against a current value of 0 is therefore treated as unchanged.
                        double PercentComplete = 0;
                        if (row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete].GetType() != typeof(System.DBNull))
                        {
                            PercentComplete = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete]);
                        }
                        //Now get the limited version, the data coming over from WC
                        double CurrentPercentComplete = 0;
                        if (row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete].GetType() != typeof(System.DBNull))
                        {
                            CurrentPercentComplete = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete]);
                        }
                        double ProdUnitsInPlace = 0;
                        if (row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace].GetType() != typeof(System.DBNull))
                        {
                            ProdUnitsInPlace = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace]);
                        }
                        double CurrentProdUnitsInPlace = 0;
                        if (row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace].GetType() != typeof(System.DBNull))
                        {
                            CurrentProdUnitsInPlace = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace]);
                        }
                        //Pull the backing boolean fields from the DataTable
                        bool bProcessPCTransactions = Convert.ToBoolean(row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions]);
                        // Example: with processFirstTime true, PercentComplete 50 and
                        // CurrentPercentComplete 40 set the flag even if the stored flag is false.
                        // When the two values are equal, the stored flag decides.
                        if (processFirstTime && !PercentComplete.Equals(CurrentPercentComplete))
                        {
                            //If it's the first time we're processing this, and the Current % complete doesn't reflect changes, force the flag to true
                            bProcessPCTransactions = true;
                        }
                        bool bProcessPUIPTransactions = Convert.ToBoolean(row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions]);
                        if (processFirstTime && !ProdUnitsInPlace.Equals(CurrentProdUnitsInPlace))
                        {
                            //If it's the first time we're processing this, and the Current Prod Units In Place doesn't reflect changes, force the flag to true
                            bProcessPUIPTransactions = true;
                        }
                        //Set Extra and cost code
                        String extraCell = row[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                        String Phase = row[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                        String Category = row[Constants.FieldReportWorkActivitiesAndProgress.Category].ToString();
                        // A production-units transaction needs a cost code. A row without one
                        // drops only that transaction, keeps any percent-complete transaction, and
                        // triggers the single warning sent after the loop.
                        if((Phase.GetType() == typeof(System.DBNull) || Phase.Length == 0) && bProcessPUIPTransactions)
                        {
                            //The row requires a production units in place transaction, but doesn't have a cost code
                            NoCostCodeFlag = true;
                            bProcessPUIPTransactions = false;
                        }

                        if (bProcessPCTransactions)
                        {
                            //Create a JC % Complete transaction
                            DataRow NewRow = jcTranTable.NewRow();
                            // Type 16 rows carry the full percent complete in TAMOUNT, not a
                            // difference.
                            NewRow["TRANTYP"] = 16;
                            NewRow["TRANDAT"] = parentRow[Constants.FieldReport.ReportDate];
                            //Transaction doesn't allow descriptions greater than 30 characters
                            string tempString = row[Constants.FieldReportWorkActivitiesAndProgress.Description].ToString();
                            if (tempString.Length > TransactionDescriptinMaxLength)
                            {
                                tempString = tempString.Remove(TransactionDescriptinMaxLength);
                            }
                            NewRow["TDESC"] = tempString;
                            NewRow["TJOB"] = JobNum;
                            NewRow["TEXTRA"] = extraCell;
                            NewRow["TPHASE"] = Phase;
                            NewRow["TCAT"] = Category;
                            //Send the percent complete
                            NewRow["TAMOUNT"] = PercentComplete;
                            jcTranTable.Rows.Add(NewRow);
                        }
                        // Both the flag and a real difference are needed. With ProdUnitsInPlace
                        // 120 and CurrentProdUnitsInPlace 100 the row sends TUNITS 20, while equal
                        // values send nothing even when the stored flag is true.
                        if (bProcessPUIPTransactions && !ProdUnitsInPlace.Equals(CurrentProdUnitsInPlace))
                        {
                            //Create a JC Production Units in place transaction
                            DataRow NewRow = jcTranTable.NewRow();
                            // Type 17 rows carry a unit difference in TUNITS instead of an amount
                            // in TAMOUNT.
                            NewRow["TRANTYP"] = 17;  
                            NewRow["TRANDAT"] = parentRow[Constants.FieldReport.ReportDate];
                            //Transaction doesn't allow descriptions greater than 30 characters
                            string tempString = row[Constants.FieldReportWorkActivitiesAndProgress.Description].ToString();
                            if (tempString.Length > TransactionDescriptinMaxLength)
                            {
                                tempString = tempString.Remove(TransactionDescriptinMaxLength);
                            }
                            NewRow["TDESC"] = tempString;
                            NewRow["TJOB"] = JobNum;
                            NewRow["TEXTRA"] = extraCell;
                            NewRow["TPHASE"] = Phase;
                            NewRow["TCAT"] = Category;
                            //Send the current to orignal units difference
                            NewRow["TUNITS"] = ProdUnitsInPlace - CurrentProdUnitsInPlace;                        
                            jcTranTable.Rows.Add(NewRow);
                        }
                    }
                }
                //Coming out of the loop, if the NoCostCodeFlag is set, send a missing cost code warning
                if (NoCostCodeFlag)
                {
                    // Sent as a warning through the task session, with a null row and the
                    // cost-code column, so the rows already built are still processed.
                    RowColumnException ex = new RowColumnException(null, Constants.FieldReportWorkActivitiesAndProgress.CostCode, "Process Transactions: cost code missing for one or more entries in the work activity. Production units in place transactions for these entries have not been sent to JC.", DataRowAction.Change, RowColumnException.MessageType.ckWarning);
                    taskSession.SendWarning(ex);
                }

                // Counts every row in the batch table, including rows left by earlier calls.
                if (jcTranTable.Rows.Count > 0)
                {
                    jcTranBatch.ProcessTransactions();
                }

            }
            catch (RowColumnException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Posts whatever the batch's JctTransactions table holds and skips the post when it is
        /// empty. It relies on Initialize having created the batch.
        /// </summary>
        public void PostTransactions()
        {
            //We won't post if we don't have any transactions to send
            if (jcTranBatch.Transactions.Tables["JctTransactions"].Rows.Count > 0)
            {
                jcTranBatch.Post();
            }
        }
    }

    //Null target that allows us to tell the Transaction Service that the closed job message
    // has been handled
    class ClosedJobMessageTarget : Sage.Messaging.IMessageTargetWithReturn
    {
        /// <summary>
        /// Initialize constructs this with true, so the registered target answers with success.
        /// </summary>
        private bool _response;
        internal ClosedJobMessageTarget(bool response)
        {
            _response = response;
        }

        #region IMessageTarget Members

        /// <summary>
        /// Both arguments are ignored; the reply depends only on _response.
        /// </summary>
        public string ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            if (_response)
            {
                return new Sage.Messaging.SuccessResponse("ClosedJobWarning").Xml;
            }
            else
            {
                return new Sage.Messaging.ErrorResponse().Xml;
            }
        }

        #endregion
    }
}

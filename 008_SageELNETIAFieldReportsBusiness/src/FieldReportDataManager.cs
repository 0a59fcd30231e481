/*
 * Loads one field report into a typed data set, keeps its columns editable or read-only to match
 * the report's state, and saves or deletes it through an entity service. Save runs one
 * read-committed transaction. Inside it the code checks payroll rows, builds audit change logs for
 * thirteen tables, hands work-activity rows to a job-cost transaction service when "JC" is
 * installed, checks the report still exists, stamps and writes the set, then commits. After the
 * commit it posts transactions and pushes contact IDs to the job. The data set, a parent-rows
 * table and change-log results pass through the TaskSession under fixed names. Initialize or New
 * must run first, because they create the entity service and the data set that later calls read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using System.Globalization;
using Sage.Data.ELNETIA;
using VelraZo.ApplicationAccessor;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Diagnostics;
using Sage.Messaging;
using Sage.ELNETIA.FieldReportsBusiness.Agents;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.FieldReports.Entities;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.Logging;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// Dispose releases only the transaction service; the data set, entity service and session are
    /// left alone.
    /// </summary>
    public class FieldReportDataManager : IDisposable
    {
        /// <summary>
        /// Created on first use through formattingService; ValidatePRData passes its messages
        /// through it.
        /// </summary>
        Business.ELNETIA.FormattingService fs;
        /// <summary>
        /// Can be null when a caller passes none; the taskSession property then creates a fresh
        /// session.
        /// </summary>
        private AOF.TaskSession ts;
        /// <summary>
        /// Set only by Initialize, which creates the entity service from it.
        /// </summary>
        private ELNETIASession session;
        /// <summary>
        /// Created only in Initialize. New, Reload, Save and Delete all use it, so Initialize must
        /// run before any of them. Save casts it to SageEntityService and ITransaction.
        /// </summary>
        private IEntityService es;
        private SectionPrefillService prefillService;
        private JobCostData jcData;
        /// <summary>
        /// Replaced whole on New, Reload and ReloadTheSameFR. ParentRow, SetReadOnlyValues and the
        /// validation code read this field, not the copy stored in the session.
        /// </summary>
        private FieldReportDataSet ds;
        private DataView listView;
        /// <summary>
        /// Its FieldReportId picks the report that Initialize and Reload load; null loads with ID
        /// -1.
        /// </summary>
        private DataRow selectedFieldReportRow;
        /// <summary>
        /// Created on demand by FRTransactionService. Save disposes it and sets it to null on every
        /// exit, so each save starts with a new service.
        /// </summary>
        private FieldReportTransactionService frTranService;
        /// <summary>
        /// Copied into the transaction service only when that service is created; a later change
        /// reaches it only after the next creation.
        /// </summary>
        private string newJCTFileName;
        private string currentJCTFileName;
        /// <summary>
        /// Set by callers; SaveContactsToJCL acts on it after a successful save, and New and Delete
        /// clear it.
        /// </summary>
        bool _needSaveContactsToJCL = false;
        private ContactNameRetrievalService _contactNameRetriever;

        /// <summary>
        /// Both events exist only to hand handlers to the change log builder; CreateLog subscribes
        /// and then unsubscribes them within one call.
        /// </summary>
        private event EventHandler<LogBuilderColumnNameEventArgs> LogBuilderGetColumnNameEvent;
        private event EventHandler<LogBuilderValueLookUpEventArgs> LogBuilderLookUpValueEvent;

        /// <summary>
        /// Builds and caches data on-demand for a provided view on the Field Report table.
        /// </summary>
        /// <param name="dr">A data row representing a field report.</param>
        /// <param name="taskSession">A task session.</param>
        public FieldReportDataManager(DataRow dr, TaskSession taskSession)
        {
            ArgumentValidator.ValidateNonNullReference(dr, "DataRow", this.GetType().Name);
            this.selectedFieldReportRow = dr;
            this.ts = taskSession;
            // The view comes from the row's own table, so SelectedView shows the table the row
            // belongs to.
            this.listView = this.selectedFieldReportRow.Table.DefaultView;
        }

        /// <summary>
        /// Builds and caches data on-demand for a provided view on the Field Report table.
        /// </summary>
        /// <param name="dv">A data view.</param>
        /// <param name="taskSession">A task session.</param>
        public FieldReportDataManager(DataView dv, TaskSession taskSession)
        {
            ArgumentValidator.ValidateNonNullReference(dv, "DataView", this.GetType().Name);
            // This constructor leaves the selected row null, so Initialize loads ID -1 unless
            // SelectedRow is set first.
            this.listView = dv;
            this.ts = taskSession;
        }

        /// <summary>
        /// Stays null when "JC" is not installed, because InitializeTransactionService creates the
        /// service only in that case. Save calls it only behind the same check.
        /// </summary>
        public FieldReportTransactionService FRTransactionService
        {
            get
            {
                if (null == this.frTranService)
                {
                    InitializeTransactionService();
                }
                return this.frTranService;
            }
        }

        public string NewJCTFileName
        {
            get { return this.newJCTFileName; }
            set { this.newJCTFileName = value; }
        }

        public string CurrentJCTFileName
        {
            get { return this.currentJCTFileName; }
            set { this.currentJCTFileName = value; }
        }

        /// <summary>
        /// A new empty TaskSession is created when none was given. The data set, parent rows and
        /// log results are then stored in that session.
        /// </summary>
        public TaskSession taskSession
        {
            get
            {
                if (null == ts)
                {
                    ts = new TaskSession();
                }
                return this.ts;
            }
            set
            {
                this.ts = value;
            }
        }

        /// <summary>
        /// Created on first access and kept for the life of this manager; sectionPrefillService,
        /// jobCostData and ContactNameRetriever work the same way.
        /// </summary>
        public FormattingService formattingService
        {
            get
            {
                if (null == this.fs)
                {
                    this.fs = new FormattingService();
                }
                return this.fs;
            }
        }

        public SectionPrefillService sectionPrefillService
        {
            get
            {
                if (null == this.prefillService)
                {
                    this.prefillService = new SectionPrefillService();
                }
                return this.prefillService;
            }
        }

        /// <summary>
        /// Its cached job cost data is refreshed by New and by RefreshWorkActivityInfo after
        /// posting.
        /// </summary>
        public JobCostData jobCostData
        {
            get
            {
                if (null == this.jcData)
                {
                    this.jcData = new JobCostData();
                }
                return this.jcData;
            }
        }

        public void Dispose()
        {
            // Nulling the field lets a later FRTransactionService access build a fresh service
            // instead of reusing a disposed one.
            if (this.frTranService != null)
            {
                this.frTranService.Dispose();
                this.frTranService = null;
            }
        }

        #region FIELD REPORT HEADER RELATED PROPERTIES AND METHODS

        /// <summary>
        /// Returns the field report header row of the loaded data set.
        /// </summary>
        /// <returns>The parent data row, or null if the data set does not hold exactly one field report.</returns>
        public DataRow ParentRow
        {
            // Save, Delete, SetReadOnlyValues and ValidatePRData read this row. Save,
            // SetReadOnlyValues and ValidatePRData index it directly, so they need a loaded set
            // with exactly one header row.
            get
            {
                if (null == ds)
                {
                    throw new InvalidOperationException(
                        "Field Report data set missing - unable to retrieve FR Header info.");
                }
                                
                DataRow returnRow = null;

                // Any count other than one, including zero, returns null rather than guessing
                // which row is the header.
                if (ds.FieldReport.Rows.Count == 1)
                {
                    returnRow = ds.FieldReport.Rows[0];
                }
                return returnRow;
            }
        } //end of ParentRow property

        public DataRow SelectedRow
        {
            get { return this.selectedFieldReportRow; }
            set { this.selectedFieldReportRow = value; }
        }

        public DataView SelectedView
        {
            get { return listView; }
        }

        /// <summary>
        /// Returns a Boolean indicating whether or not the Job number located on the field report used by this task session is missing from Job Cost.
        /// </summary>
        /// <returns>True if the job is not found in Job Cost.</returns>
        public bool IsJobInPJOnly
        {
            // Returns true only when a header exists, its job is non-empty and job cost data does
            // not find that job. The local variable holds that negated lookup result.
            get
            {
                bool jobFound = false;
                if (null != this.ParentRow && this.ParentRow[Constants.FieldReport.Job].ToString() != String.Empty)
                {
                    jobFound = !this.jobCostData.IsJobFound(this.ParentRow[Constants.FieldReport.Job].ToString());
                }
                return jobFound;
            }
        }

        /// <summary>
        /// Returns a Boolean indicating whether or not the Job number located on the field report used by this task session is closed in Job Cost.
        /// </summary>
        /// <returns>True if the job is closed.</returns>
        public bool IsJobClosedInJC
        {
            // False when there is no header or the job is empty; otherwise the job cost data
            // decides.
            get
            {
                bool jobClosed = false;
                if (null != this.ParentRow && this.ParentRow[Constants.FieldReport.Job].ToString() != String.Empty)
                {
                    jobClosed = this.jobCostData.IsJobClosed(this.ParentRow[Constants.FieldReport.Job].ToString());
                }
                return jobClosed;
            }
        }

        public ContactNameRetrievalService ContactNameRetriever
        {
            get
            {
                if (this._contactNameRetriever == null)
                {
                    this._contactNameRetriever = new ContactNameRetrievalService();
                }
                return this._contactNameRetriever;
            }
        }

       Dictionary<string, string> _contactFieldsForLookUp;

       /// <summary>
       /// Built once on first access. It maps table name joined directly to column name, with no
       /// separator, onto the caption used in change logs. For example, FieldReportLabor.TableName
       /// + FieldReportLabor.Employee maps to the employee caption. Dictionary.Add throws on a
       /// repeated key, so every pair must produce a distinct string.
       /// </summary>
       public Dictionary<string, string> ContactFieldsForLookUp
       {
           get
           {
               if (this._contactFieldsForLookUp == null)
               {
                   _contactFieldsForLookUp = new Dictionary<string, string>();
                   // Fourteen pairs are registered; both log builder handlers use this set to
                   // decide whether a column holds a contact.
                   _contactFieldsForLookUp.Add(Constants.FieldReport.TableName + Constants.FieldReport.PreparedBy, Resources.PreparedByCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportEquipment.TableName + Constants.FieldReportEquipment.RentingParty, Resources.RentingPartyCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportEvent.TableName + Constants.FieldReportEvent.Employee, Resources.EmployeeCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportEvent.TableName + Constants.FieldReportEvent.PartyInvolved, Resources.PartyInvolvedCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportExtraWorkOrderChangeOrder.TableName + Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor, Resources.SubcontractorCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportLabor.TableName + Constants.FieldReportLabor.Employee, Resources.EmployeeCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportMaterial.TableName + Constants.FieldReportMaterial.FreightCompany, Resources.FreightCompanyCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportMaterial.TableName + Constants.FieldReportMaterial.PurchasedFrom, Resources.PurchasedFromCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportMaterial.TableName + Constants.FieldReportMaterial.ReceivedBy, Resources.ReceivedByCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportSubcontractor.TableName + Constants.FieldReportSubcontractor.Subcontractor, Resources.SubcontractorCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportVisitor.TableName + Constants.FieldReportVisitor.VisitingCompany, Resources.VisitingCompanyCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportVisitor.TableName + Constants.FieldReportVisitor.InternalFollowUpContact, Resources.InternalFollowUpContactCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportVisitor.TableName + Constants.FieldReportVisitor.PersonVisited, Resources.PersonVisitedCaption);
                   _contactFieldsForLookUp.Add(Constants.FieldReportWorkActivitiesAndProgress.TableName + Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany, Resources.ResponsibleCompanyCaption);
               }
               return _contactFieldsForLookUp;
           }
       }
        #endregion

        #region FIELD DATA RETRIEVAL AND MANIPULATION METHODS

        /// <summary>
        /// Loads the Field Report data set and associated table.
        /// </summary>
        public void Initialize()
        {
            this.session = ELNETIASessionFactory.GetELNETIASession();
            this.es = EntityServiceFactory.Create(this.session);

            // -1 tells GetFieldReportDataSet that no existing report is selected.
            double selectedFieldReportID = -1;
            if (null != selectedFieldReportRow)
            {
                // The ID column is unboxed straight to double, so its stored value must be a
                // double.
                selectedFieldReportID = (double)selectedFieldReportRow[Constants.FieldReport.FieldReportId];
            }

            // Build dataset
            ds = Utilities.GetFieldReportDataSet(es, taskSession, selectedFieldReportID, "");

            // AddValue runs only when the name is absent, so a data set already stored in the
            // session is kept rather than replaced here.
            if (!taskSession.Contains(Constants.DataSetName))
            {
                taskSession.AddValue(Constants.DataSetName, ds);
            }

            // Parent rows dataSet (similar to how we do it for grandparents, when we have them)
            Hashtable parentRows = new Hashtable();
            taskSession.SetValue(Constants.ParentRowsContainerName, parentRows);

            // Applies the finalized and logging rules to the new set; this needs the header row to
            // be present.
            SetReadOnlyValues();
        }

        /// <summary>
        /// Creates the service only when "JC" is installed. The file names are copied in before
        /// Initialize, so set NewJCTFileName and CurrentJCTFileName before the first access.
        /// </summary>
        public void InitializeTransactionService() 
        {
            if (ApplicationAccessor.IsApplicationInstalled("JC"))
            {
                this.frTranService = new FieldReportTransactionService(this.taskSession);
                this.frTranService.NewJCTFileName = this.NewJCTFileName;
                this.frTranService.CurrentJCTFileName = this.CurrentJCTFileName;
                this.frTranService.Initialize();
            }

        }

        /// <summary>
        /// Reloads the Field Report data set and associated table.
        /// This method is used when creating a new entity
        /// </summary>
        public void New()
        {
            // Clear out the selected report row since we are doing a New
            selectedFieldReportRow = null;
            // Unlike Initialize, New stores the set with SetValue, so any earlier set under that
            // name is replaced.
            ds = null;

            // ID -1 loads the set for a report with no existing ID. SetReadOnlyValues below reads
            // its header row, so this set has to carry exactly one header.
            ds = Utilities.GetFieldReportDataSet(es, taskSession, -1, "");
            taskSession.SetValue(Constants.DataSetName, ds);

            // Parent rows dataSet (similar to how we do it for grandparents, when we have them)
            Hashtable parentRows = new Hashtable();
            taskSession.SetValue(Constants.ParentRowsContainerName, parentRows);

            // A new report starts with no pending contacts and with freshly refreshed job cost
            // data.
            NeedSaveContactsToJCL = false;
            jobCostData.RefreshAllData();
            SetReadOnlyValues();
        }

        /// <summary>
        /// Reloads the Field Report data set and associated table.
        /// </summary>
        public void Reload()
        {
            // Empties the current set's tables before loading the new one. This needs ds to be
            // non-null, so Initialize or New must have run.
            ds.Clear();
            double selectedFieldReportID = -1;
            if (null != selectedFieldReportRow)
            {
                selectedFieldReportID = (double)selectedFieldReportRow[Constants.FieldReport.FieldReportId];
            }

            // The parent-rows table and the contacts flag are not reset here, unlike in New.
            ds = Utilities.GetFieldReportDataSet(es, taskSession, selectedFieldReportID, "");

            taskSession.SetValue(Constants.DataSetName, ds);
            SetReadOnlyValues();
        }

        public void ReloadTheSameFR()
        {
            // The ID comes from the loaded header row, not from the selected row, so this also
            // works when selectedFieldReportRow is null. Read-only flags are not reapplied
            // afterwards.
            double fieldReportID = (double)ParentRow[Constants.FieldReport.FieldReportId];
            ds = null;
            ds = Utilities.GetFieldReportDataSet(es, taskSession, fieldReportID, "");
            taskSession.SetValue(Constants.DataSetName, ds);
        }

        /// <summary>
        /// Saves the loaded field report data set.
        /// </summary>
        /// <param name="bFinalizeBeforeSaving">True to finalize a previously finalized report while saving.</param>
        public void Save(bool bFinalizeBeforeSaving)
        {
            // Commits any pending edit on the header so validation and the flag reads below see
            // the current values.
            ParentRow.EndEdit();

            // Do the validation
            ValidationService validationService = new ValidationService();
            validationService.FieldReportValid(ParentRow);

            // These two flags let the catch block tell a failure before posting from a failure
            // during posting.
            bool bCheckExecutionRequired = false;
            bool bExecutionCompleted = false;
            try
            {
                DataRow frRow = ParentRow;
                bool isLogging = (bool)frRow[Constants.FieldReport.StartLogging];
                bool reportFinalized = (bool)frRow[Constants.FieldReport.Finalized];

                // Payroll checks run before the transaction begins, so their exceptions have
                // nothing to roll back.
                ValidatePRData(reportFinalized);
                
                bool isStartLogging = false;
                // The first save of a finalized report turns logging on. It also marks this as the
                // first logged save, so every row is logged as new and transactions are processed
                // as first-time. Finalized and not logging gives both flags true; any other pair
                // leaves them as they were.
                if (reportFinalized && !isLogging)
                {
                    isStartLogging = true;
                    frRow[Constants.FieldReport.StartLogging] = true;
                    isLogging = true;
                }

                ((SageEntityService)this.es).BeginTransaction(IsolationLevel.ReadCommitted);

                // Before do anything, check if the field report was already finalized before 
                if (this.FieldReportWasPreviouslyFinalized())
                {
                    // The user requested to finalize during save so indicate that the report is finalized
                    if (bFinalizeBeforeSaving)
                    {
                        ParentRow[Constants.FieldReport.Finalized] = true;
                        ParentRow.EndEdit();
                    }
                    // The user can no longer save the report since it was previously finalized
                    else
                    {
                        // Thrown inside the transaction; the catch rethrows it and finally rolls
                        // back.
                        throw new FieldReportSaveNotAllowedException(Resources.MustFinalizeBeforeSaveMessage);
                    }
                }

                ArrayList logInfoList = new ArrayList();

                if (isLogging)
                {
                    // Copies the subcontractor table's FileName extended property onto the
                    // hours-worked table once, before logs are built. The Contains check matters
                    // because Add throws on a key that already exists.
                    if ((!ds.FieldReportSubcontractorHoursWorked.ExtendedProperties.Contains("FileName")) && (ds.FieldReportSubcontractor.ExtendedProperties.Contains("FileName")))
                    {
                        ds.FieldReportSubcontractorHoursWorked.ExtendedProperties.Add("FileName", ds.FieldReportSubcontractor.ExtendedProperties["FileName"]);
                    }

                    // The change logs are built here, before the data set is written. The entries
                    // are written by WriteLog only after UpdateEntity has returned.
                    CreateLog(logInfoList, "Save Field Report", isStartLogging);
                }
                                
                // If appropriate then update the database regarding the PR and JC data
                if (VelraZo.ApplicationAccessor.ApplicationAccessor.IsApplicationInstalled("JC"))
                {
                    DataTable dt = ds.FieldReportWorkActivitiesAndProgress;

                    // The first logged save checks the first-time condition; if that fails, or on
                    // later logged saves, the ordinary condition is tried.
                    if ((isStartLogging && Utilities.TransactionsToProcessFirstTime(dt)) ||
                        (isLogging && Utilities.TransactionsToProcess(dt)))
                    {
                        // We can post transactions for PR later
                        FRTransactionService.ProcessTransactions(ParentRow, isStartLogging);
                        bCheckExecutionRequired = true;

                        // Clears the pending marks so the same work-activity rows are not
                        // processed again on the next save.
                        Utilities.ResetTransactionsToProcess(dt);
                    }
                }

                // Throws InvalidOperationException when the report has been deleted elsewhere; the
                // catch rethrows it and finally rolls back the open transaction.
                this.FRConcurrencyCheck();

                // Update the timestamps
                ds.Tables[Constants.FieldReport.TableName].Rows[0][Constants.FieldReport.TimeStamp] = DateTime.Now;
                ds.Tables[Constants.FieldReport.TableName].Rows[0][Constants.FieldReport.DateStamp] = DateTime.Now;

                this.es.UpdateEntity(ds);
                // Only the header row's changes are accepted here; child tables keep whatever
                // state UpdateEntity leaves them in.
                this.ParentRow.AcceptChanges();

                if (isLogging)
                {
                    DataRow frRow1 = ParentRow;
                    double logRpt = -1;
                    logRpt = (double)frRow1[Constants.FieldReport.FieldReportId];

                    WriteLog(logInfoList, logRpt, "Save Field Report");
                }

                ((SageEntityService)this.es).CommitTransaction();

                if (bCheckExecutionRequired)
                {
                    // Posting runs after the commit. RefreshWorkActivityInfo then reloads the
                    // current percent-complete and units-in-place values from the refreshed job
                    // cost data.
                    this.FRTransactionService.PostTransactions();
                    this.RefreshWorkActivityInfo();
                    bExecutionCompleted = true;
                }

                this.SetReadOnlyValues();
                this.SaveContactsToJCL();
            }
            catch (FieldReportSaveNotAllowedException)
            {
                throw;
            }
            catch (FieldReportPayrollDataValidationException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throw; 
            }
            catch (DataUpdateException exc)
            {
                // A data conflict wrapped in DataUpdateException is unwrapped so callers receive
                // the DataConflictException itself.
                if (exc.InnerException.GetType().Equals(typeof(DataConflictException)))
                {
                    throw (exc.InnerException);
                }
                else
                {
                    throw exc;
                }
            }
            catch (System.Exception exc)
            {
                // A failure before the commit leads here. A RulesValidationException has its
                // message added to the user message. Any other exception is written to the event
                // log and replaced by a generic message.
                if (((ITransaction)this.es).IsInTransaction)
                {
                    string fieldReportErrorMsg = "Failed to save field report";
                    if (exc is RulesValidationException)
                    {
                        fieldReportErrorMsg += ".  ";
                        fieldReportErrorMsg += exc.Message;
                    }
                    else
                    {
                        EventLogger.WriteMessage(this.GetType().Name, fieldReportErrorMsg + ".  " + exc.Message, MessageType.Error);
                    }
                    throw new FieldReportSaveException(fieldReportErrorMsg);
                }
                else if (bExecutionCompleted == false && bCheckExecutionRequired)
                {
                    throw new FieldReportSaveException(Resources.PostErrorMessage);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                // Runs on every exit, so each Save ends with no transaction service and no open
                // transaction.
                if (this.frTranService != null)
                {
                    this.frTranService.Dispose();
                }
                frTranService = null;

                if (((ITransaction)this.es).IsInTransaction)
                {
                    ((ITransaction)this.es).RollbackTransaction();
                }
            }
        } // end of Save method

        /// <summary>
        /// Returns true only for StartLogging true and Finalized false. For example, a report
        /// finalized on an earlier save and later marked not finalized gives true. Save turns
        /// StartLogging on when finalizing, so a finalized report never reaches this state during
        /// that same save.
        /// </summary>
        public bool FieldReportWasPreviouslyFinalized()
        {
            bool isStartLogging = (bool)ParentRow[Constants.FieldReport.StartLogging];
            bool isFinalized = (bool)ParentRow[Constants.FieldReport.Finalized];

            return ((isStartLogging == true) && (isFinalized == false));
        }

        private void FRConcurrencyCheck()
        {
            // Added rows are skipped because a new report has no database record to check yet.
            if (this.ParentRow.RowState != DataRowState.Added)
            {
                if (!Utilities.DoesFieldReportExist((double)this.ParentRow[Constants.FieldReport.FieldReportId]))
                {
                    throw new InvalidOperationException(Resources.SaveDeletedReportMessage);
                }
            }
        }

        /// <summary>
        /// Deletes the current Field Report.
        /// </summary>
        public void Delete()
        {
            try
            {
                // This local reads the set stored in the session and hides the ds field; the
                // header row below still comes from the field.
                DataSet ds = (DataSet)taskSession.GetValue(Constants.DataSetName);

                // ParentRow throws when the field data set is null, so Initialize or New must have
                // run; a null header skips the delete and leaves the ID at -1.
                DataRow frRow = ParentRow;
                double logRpt = -1;

                if (null != frRow)
                    logRpt = (double)frRow[Constants.FieldReport.FieldReportId];
           
                bool isLogging = false;
                if (null != frRow)
                    isLogging = (bool)frRow[Constants.FieldReport.StartLogging];

                //Try to delete a current row
                if (null != frRow)
                    frRow.Delete();

                ArrayList logInfoList = new ArrayList();

                if (isLogging)
                {
                    CreateLog(logInfoList, "Delete Field Report", false);
                }

                es.UpdateEntity(ds);

                if (isLogging)
                {
                    WriteLog(logInfoList, logRpt, "Delete Field Report");
                }
                // A deleted report has no contacts left to push to the job.
                NeedSaveContactsToJCL = false;
            }
            catch (DataUpdateException exc)
            {
                if (exc.InnerException.GetType().Equals(typeof(DataConflictException)))
                {
                    throw (exc.InnerException);
                }
                else
                {
                    throw exc;
                }
            }
            catch (Exception)
            {
                // There is no explicit transaction here. Any failure other than
                // DataUpdateException becomes a FieldReportSaveException with a fixed message, and
                // the original exception is not attached.
                throw new FieldReportSaveException("Failed to delete field report");
            }
        }

        private void CreateLog(ArrayList logInfoList, string task, bool logAllRowAsNew)
        {
            // Requests the current notes through the working-set message board and stores the
            // filled set under "NotesDS" before any log is built.
            MessageTypeDescriptor mtd =
                new MessageTypeDescriptor(AOF.Constants.GetCurrentNotes);
            DataSet notesDataSet = new DataSet();
            taskSession.MessageBoard(WorkingSetScope.WORKSET).SendMessage(mtd.Xml, notesDataSet);
 
            taskSession.SetValue("NotesDS", notesDataSet);

            // Each LogInformation pairs one table of the session data set with its source table,
            // heading fields and logged fields. The order added here sets the order of entries in
            // WriteLog.
            LogInformation li01 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReport.TableName,
                Constants.FieldReport.SourceTableName,
                task,
                Constants.FieldReport.FieldsForLogHeader,
                Constants.FieldReport.FieldsToLog);
            logInfoList.Add(li01);
            LogInformation li02 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportEquipment.TableName,
                Constants.FieldReportEquipment.SourceTableName,
                task,
                Constants.FieldReportEquipment.FieldsForLogHeader,
                Constants.FieldReportEquipment.FieldsToLog);
            logInfoList.Add(li02);
            LogInformation li03 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportEvent.TableName,
                Constants.FieldReportEvent.SourceTableName,
                task,
                Constants.FieldReportEvent.FieldsForLogHeader,
                Constants.FieldReportEvent.FieldsToLog);
            logInfoList.Add(li03);
            LogInformation li04 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportExtraWorkOrderChangeOrder.TableName,
                Constants.FieldReportExtraWorkOrderChangeOrder.SourceTableName,
                task,
                Constants.FieldReportExtraWorkOrderChangeOrder.FieldsForLogHeader,
                Constants.FieldReportExtraWorkOrderChangeOrder.FieldsToLog);
            logInfoList.Add(li04);
            LogInformation li05 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportJournalEntry.TableName,
                Constants.FieldReportJournalEntry.SourceTableName,
                task,
                Constants.FieldReportJournalEntry.FieldsForLogHeader,
                Constants.FieldReportJournalEntry.FieldsToLog);
            logInfoList.Add(li05);
            LogInformation li06 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportLabor.TableName,
                Constants.FieldReportLabor.SourceTableName,
                task,
                Constants.FieldReportLabor.FieldsForLogHeader,
                Constants.FieldReportLabor.FieldsToLog);
            logInfoList.Add(li06);
            LogInformation li07 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportMaterial.TableName,
                Constants.FieldReportMaterial.SourceTableName,
                task,
                Constants.FieldReportMaterial.FieldsForLogHeader,
                Constants.FieldReportMaterial.FieldsToLog);
            logInfoList.Add(li07);
            LogInformation li08 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportPayrollTime.TableName,
                Constants.FieldReportPayrollTime.SourceTableName,
                task,
                Constants.FieldReportPayrollTime.FieldsForLogHeader,
                Constants.FieldReportPayrollTime.FieldsToLog);
            logInfoList.Add(li08);
            LogInformation li09 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportSubcontractor.TableName,
                Constants.FieldReportSubcontractor.SourceTableName,
                task,
                Constants.FieldReportSubcontractor.FieldsForLogHeader,
                Constants.FieldReportSubcontractor.FieldsToLog);
            logInfoList.Add(li09);
            LogInformation li10 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportSubcontractorHoursWorked.TableName,
                Constants.FieldReportSubcontractorHoursWorked.SourceTableName,
                task,
                Constants.FieldReportSubcontractorHoursWorked.FieldsForLogHeader,
                Constants.FieldReportSubcontractorHoursWorked.FieldsToLog);
            logInfoList.Add(li10);
            LogInformation li11 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportVisitor.TableName,
                Constants.FieldReportVisitor.SourceTableName,
                task,
                Constants.FieldReportVisitor.FieldsForLogHeader,
                Constants.FieldReportVisitor.FieldsToLog);
            logInfoList.Add(li11);
            LogInformation li12 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportWeatherSiteCondition.TableName,
                Constants.FieldReportWeatherSiteCondition.SourceTableName,
                task,
                Constants.FieldReportWeatherSiteCondition.FieldsForLogHeader,
                Constants.FieldReportWeatherSiteCondition.FieldsToLog);
            logInfoList.Add(li12);
            LogInformation li13 = new LogInformation(
                Constants.DataSetName,
                Constants.FieldReportWorkActivitiesAndProgress.TableName,
                Constants.FieldReportWorkActivitiesAndProgress.SourceTableName,
                task,
                Constants.FieldReportWorkActivitiesAndProgress.FieldsForLogHeader,
                Constants.FieldReportWorkActivitiesAndProgress.FieldsToLog);
            logInfoList.Add(li13);

            TableChangeLogBuilderAgent tclb =
                new TableChangeLogBuilderAgent("My log builder");

            // The agent returns its summary and detail text as session values under these two
            // names.
            tclb.ReturnParamName = "FieldReportLog";
            tclb.ReturnParamNameDetail = "FieldReportDetailChangeLog";

            // True only on the first logged save, so every row is logged as new rather than by its
            // change state.
            tclb.LogAllRowStatesAsNew = logAllRowAsNew;

            // get column name event
            this.LogBuilderGetColumnNameEvent +=
                new EventHandler<LogBuilderColumnNameEventArgs>(
                    FieldReportDataManager_LogBuilderGetColumnNameEvent);

            // plumb the event args handler to the change log builder agent
            tclb.ColumnDescriptionEvent = LogBuilderGetColumnNameEvent;

            // get column lookup value event
            this.LogBuilderLookUpValueEvent +=
                new EventHandler<LogBuilderValueLookUpEventArgs>(
                    FieldReportDataManager_LogBuilderLookUpValueEvent);

            // plumb the event args handler to the change log builder agent  
            tclb.LookUpValueEvent = LogBuilderLookUpValueEvent;

            // One agent is reused for every table, so its column lists are cleared each time
            // before the table's own fields are added.
            foreach (LogInformation li in logInfoList)
            {
                tclb.DataSetName = li.DataSetName;
                tclb.DataTableName = li.DataTableName;
                tclb.SourceTableName = li.SourceTableName;
                tclb.Description = li.DataTableName;
                tclb.RowHeadingColumns.Clear();
                tclb.Columns.Clear();

                tclb.RowHeadingColumns.AddRange(li.FieldsForLogHeader);
                tclb.Columns.AddRange(li.FieldsToLog);

                // Old results are removed first, so a table that produces no log cannot inherit
                // the previous table's text.
                if (taskSession.Contains(tclb.ReturnParamName))
                {
                    taskSession.RemoveValue(tclb.ReturnParamName);
                }

                if (taskSession.Contains(tclb.ReturnParamNameDetail))
                {
                    taskSession.RemoveValue(tclb.ReturnParamNameDetail);
                }

                tclb.Activate(taskSession);

                // A table gets text only when both values came back; otherwise its LogMessage
                // stays null and WriteLog skips it.
                if (taskSession.Contains(tclb.ReturnParamName) &&
                    taskSession.Contains(tclb.ReturnParamNameDetail))
                {
                    li.LogMessage = taskSession.GetValue(tclb.ReturnParamName).ToString();
                    li.LogDetails = taskSession.GetValue(tclb.ReturnParamNameDetail).ToString();
                }
            }

            // get column name event
            this.LogBuilderGetColumnNameEvent -=
                new EventHandler<LogBuilderColumnNameEventArgs>(
                    FieldReportDataManager_LogBuilderGetColumnNameEvent);

            // get column lookup value event
            this.LogBuilderLookUpValueEvent -=
                new EventHandler<LogBuilderValueLookUpEventArgs>(
                    FieldReportDataManager_LogBuilderLookUpValueEvent);
        }

        /// <summary>
        /// For contact columns, a non-empty value is swapped for the contact's name, and an empty
        /// or null value leaves ReturnValue untouched. For every other column, the raw value is
        /// passed back unchanged.
        /// </summary>
        void FieldReportDataManager_LogBuilderLookUpValueEvent(object sender, LogBuilderValueLookUpEventArgs e)
        {
            if (this.ContactFieldsForLookUp.ContainsKey(e.TableName + e.ColumnName))
            {
                if (e.ValueToLookUp != null && e.ValueToLookUp.Length > 0)
                {
                    e.ReturnValue = ContactNameRetriever.RetrieveContactName(e.ValueToLookUp);
                }
            }
            else
            {
                e.ReturnValue = e.ValueToLookUp;
            }
        }

        /// <summary>
        /// Only contact columns get a caption from the map; the builder's own description stays for
        /// the rest.
        /// </summary>
        void FieldReportDataManager_LogBuilderGetColumnNameEvent(object sender, LogBuilderColumnNameEventArgs e)
        {
            if (this.ContactFieldsForLookUp.ContainsKey(e.TableName + e.ColumnName))
            {
                // Set the column caption
                e.ColumnDescription = this.ContactFieldsForLookUp[e.TableName + e.ColumnName];
            }
        }

        /// <summary>
        /// One LogEntry is reused for every write. For example, if only the labor and material
        /// tables produced text, four entries are written: begin, labor, material, end. If no table
        /// produced text, nothing is written.
        /// </summary>
        private void WriteLog(ArrayList logInfoList, double reportID, string task)
        {
            LogEntry le = new LogEntry();
            le.LogType = LogType.Audit;
            le.Severity = LogSeverity.Information;

            // Write a log entry if a message is available
            bool logStarted = false;

            foreach (LogInformation li in logInfoList)
            {
                if (((null != li.LogMessage) && (null != li.LogDetails)))
                {
                    if (!logStarted)
                    {
                        logStarted = true;
                        le.Task = task;
                        le.Message = "Begin Logging Field Report " + reportID.ToString();
                        le.Create();
                    }

                    le.Message = li.LogMessage;
                    // Each table's entry uses the task stored in its LogInformation, which
                    // CreateLog set from the same task name.
                    le.Task = li.Task;
                    le.Details = li.LogDetails;
                    le.DetailsStyleSheetId = LogDetailsStyleSheet.AuditSetup;

                    le.Create();
                }
            }

            // Write the end of log message.
            if (logStarted)
            {
                // Details are cleared so the end marker does not repeat the last table's details.
                le.Details = string.Empty;
                le.Task = task;
                le.Message = "End Logging Field Report " + reportID.ToString();
                le.Create();
            }
        }
        #endregion

        #region PROJECT MANAGEMENT CONTACT RELATED METHODS

        private void SaveContactsToJCL()
        {
            // Runs only when a caller has set the flag, and clears it after the agent has run.
            if (this.NeedSaveContactsToJCL == true)
            {
                StringCollection contactIDCollection = GetAllContactGUIDs();

                PJJobInteropAddToJCLAgent agent = new PJJobInteropAddToJCLAgent();
                // The agent reads the job and the contact collection from these session values, so
                // they must be set before Activate.
                this.taskSession.SetValue("PJJobID", ParentRow[Constants.FieldReport.Job].ToString());
                this.taskSession.SetValue("ABContactIDCollection", contactIDCollection);

                agent.Activate(taskSession);
                this.NeedSaveContactsToJCL = false;
            }
        }

        public bool NeedSaveContactsToJCL
        {
            get { return _needSaveContactsToJCL; }
            set { _needSaveContactsToJCL = value; }
        }

        /// <summary>
        /// Scans every nested type of Constants that exposes TableName, FieldsForJCL and
        /// FieldReportId. These are read with a null target, so they have to be static. Values from
        /// the listed fields of the current report's rows are collected without repeats.
        /// </summary>
        private StringCollection GetAllContactGUIDs()
        {
            StringCollection returnCollection = new StringCollection();

            Type[] allTypes = typeof(Constants).GetNestedTypes();
            foreach (Type t in allTypes)
            {
                PropertyInfo tableNameProp = t.GetProperty("TableName");
                PropertyInfo fieldsForJCLProp = t.GetProperty("FieldsForJCL");
                PropertyInfo frIDProp = t.GetProperty("FieldReportId");
                if (fieldsForJCLProp != null && tableNameProp != null && frIDProp != null)
                {
                    DataView dv;
                    if ((string)tableNameProp.GetValue(null, null) == Constants.FieldReport.TableName)
                    {
                        // The header table is filtered by ID with invariant formatting. A report
                        // ID of 12 gives a filter of the form "<id column>='12'".
                        string filter = string.Format(CultureInfo.InvariantCulture, 
                            "{0}='{1}'", Constants.FieldReport.FieldReportId, ParentRow[Constants.FieldReport.FieldReportId]);
                        dv = new DataView(
                            this.ParentRow.Table, 
                            filter,
                            null, 
                            DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        // Child tables are reached through SortableDataView, which matches the
                        // child's report ID column against the header row.
                        dv = new SortableDataView(
                            this.ParentRow,
                            Constants.FieldReport.FieldReportId,
                            (String)tableNameProp.GetValue(null, null),
                            (String)frIDProp.GetValue(null, null),
                            null,
                            DataViewRowState.CurrentRows).UnderlyingDataView;
                    }

                    string[] sa = (string[])fieldsForJCLProp.GetValue(null, null);
                    foreach (DataRowView drv in dv)
                    {
                        foreach (string ab in sa)
                        {
                            // Only values exactly 36 characters long, the length of a hyphenated
                            // GUID string, are kept. Contains skips any ID already added from an
                            // earlier row or field.
                            if (drv[ab].ToString().Length == 36 && !returnCollection.Contains(drv[ab].ToString()))
                            {
                                returnCollection.Add(drv[ab].ToString());
                            }
                        }
                    }
                }
            }
            return returnCollection;
        }

        #endregion

        #region Code to update the JCTO Lines

        private void RefreshWorkActivityInfo()
        {
            // The job cost cache is refreshed first, so the values read below reflect the
            // transactions just posted.
            this.jobCostData.RefreshAllData();
            
            if (this.ParentRow != null && ds.FieldReportWorkActivitiesAndProgress.Rows.Count > 0)
            {
                string jobID = this.ParentRow[Constants.FieldReport.Job].ToString();

                foreach (DataRow dr in ds.FieldReportWorkActivitiesAndProgress.Rows)
                {
                    string extra = dr[Constants.FieldReportWorkActivitiesAndProgress.Extra].ToString();
                    string costCode = dr[Constants.FieldReportWorkActivitiesAndProgress.CostCode].ToString();
                    string category = dr[Constants.FieldReportWorkActivitiesAndProgress.Category].ToString();

                    dr[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete] =
                        this.jobCostData.GetPercentComplete(jobID, extra, costCode, category);
                    // Units in place are looked up by job, extra and cost code only, so rows
                    // without a cost code keep their old value.
                    if (costCode.Length != 0)
                    {
                        dr[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace] =
                            this.jobCostData.GetProductionUnitsInPlace(jobID, extra, costCode);
                    }
                    // Accepting each row keeps these refreshed values from showing up as user
                    // edits on the next save or change log.
                    dr.AcceptChanges();
                }
            }
        }

        #endregion

        #region READ ONLY PROPERTY HANDLING

        /// <summary>
        /// A finalized report makes every column of every table read-only except the header's
        /// Finalized column. An open report makes them all writable again, then applies the job
        /// cost rules. The loop must run first, because it overwrites every column those rules
        /// later adjust.
        /// </summary>
        public void SetReadOnlyValues()
        {
            bool reportFinalized = (bool)ParentRow[Constants.FieldReport.Finalized];
            foreach (DataTable dt in ds.Tables)
            {
                foreach(DataColumn dc in dt.Columns)
                {
                    if (OKToModifyReadOnly(dt.TableName, dc.ColumnName))
                    {
                        dc.ReadOnly = reportFinalized;
                    }
                }
            }
            bool isLogging = (bool)ParentRow[Constants.FieldReport.StartLogging];
            if (!reportFinalized)
            {
                // Open and not logging: all eight job cost columns stay writable. Open and
                // logging: all eight are locked, then the five percent and production columns are
                // reopened, which leaves Extra, CostCode and Category read-only.
                this.EnableJobCostColumns(!isLogging);
                if (isLogging)
                {
                    this.EnablePercentCompleteColumns(true);
                }
            }
        }

        /// <summary>
        /// Sets the same ReadOnly value on eight work-activity columns: the job cost keys, the
        /// percent and production values, and the unit of measure.
        /// </summary>
        private void EnableJobCostColumns(bool enable)
        {
            bool readOnly = !enable;

            DataColumnCollection colCol = ds.Tables[Constants.FieldReportWorkActivitiesAndProgress.TableName].Columns;
            foreach (DataColumn dc in colCol)
            {
                if ((dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.Extra)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.CostCode)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.Category)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.PercentComplete)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM))
                {
                    dc.ReadOnly = readOnly;
                }
            }
        }

        /// <summary>
        /// Covers the five percent, production and unit columns only, leaving Extra, CostCode and
        /// Category as EnableJobCostColumns set them.
        /// </summary>
        private void EnablePercentCompleteColumns(bool enable)
        {
            bool readOnly = !enable;

            DataColumnCollection colCol = ds.Tables[Constants.FieldReportWorkActivitiesAndProgress.TableName].Columns;
            foreach (DataColumn dc in colCol)
            {
                if ((dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.PercentComplete)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace)
                  || (dc.ColumnName == Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsUOM))
                {
                    dc.ReadOnly = readOnly;
                }
            }
        }

        #region MV Extensions

        //Because a field may have more columns than their own, we should pass the columnname to this method so that certain 
        //columns of a table may only be finalized
        private bool OKToModifyReadOnly(string tableName, string columnName)
        {
            // The header's Finalized column is never changed by the read-only loop, so it keeps
            // its current ReadOnly setting.
            if (tableName == Constants.FieldReport.TableName && columnName == Constants.FieldReport.Finalized)
            {
                return false;
            }
            return true;
        }

        #endregion
        #endregion

        /// <summary>
        /// Checks the payroll time rows and throws on the first failing row. Deleted rows are
        /// skipped. Most exceptions carry "ROWKEY" and "COLUMN" in Data so callers can point at the
        /// offending cell.
        /// </summary>
        protected void ValidatePRData(bool finalized)
        {
            FieldReportDataSet.FieldReportPayrollTimeDataTable prDt = ds.FieldReportPayrollTime;
            string jobID = ParentRow[Constants.FieldReport.Job].ToString();
            // Validate the data
            foreach (DataRow prRow in prDt.Rows)
            {
                if (prRow.RowState != DataRowState.Deleted)
                {
                    // First validate whether or not the field report is being finalized
                    // In that case all of the payroll data must have been processed up to Payroll
                    if (finalized)
                    {
                        // SentToPayroll must render as the string "True"; false or an empty value
                        // (DBNull) both fail the finalize check.
                        if (!(prRow[Constants.FieldReportPayrollTime.SentToPayroll].ToString() == "True"))
                        {
                            string localMessage = "All payroll time must be sent to Payroll prior to finalizing the field report. " +
                                "Send payroll time entries to Payroll on the Payroll Time tab.";
                            throw new FieldReportPayrollDataValidationException(localMessage);
                        }
                    }
                    else
                    {
                        // When not finalizing, only rows that have a Pay ID and have not yet been
                        // sent are checked.
                        if (!string.IsNullOrEmpty(prRow[Constants.FieldReportPayrollTime.PayID].ToString()) &&
                            !(prRow[Constants.FieldReportPayrollTime.SentToPayroll].ToString() == "True"))
                        {
                            // Employee ID is a must for the PR data to make sense
                            if (string.IsNullOrEmpty(prRow[Constants.FieldReportPayrollTime.EmployeeID].ToString()))
                            {
                                string localMessage = "An employee is required for all payroll time entries. " +
                                    "Select an employee on the Payroll Time tab.";
                                FieldReportPayrollDataValidationException error =
                                    new FieldReportPayrollDataValidationException(localMessage);
                                error.Data.Add("ROWKEY", prRow[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString());
                                error.Data.Add("COLUMN", Constants.FieldReportPayrollTime.EmployeeID);
                                throw error;
                            }

                            // We have a cost code for PJ labor. If Categories is being used
                            // then category must be valid
                            string costCode = prRow[Constants.FieldReportPayrollTime.CostCode].ToString();
                            // With categories in use, the job, extra, cost code and category must
                            // match at least one row from the GetCategory lookup. Without
                            // categories, only a non-empty cost code is required.
                            if (jobCostData.UsingCategories)
                            {
                                // Look up the categories for the job
                                string extra = prRow[Constants.FieldReportPayrollTime.Extra].ToString();
                                string category = prRow[Constants.FieldReportPayrollTime.Category].ToString();
                                Hashtable parms = new Hashtable();
                                parms.Add("@JOBNUM", jobID);
                                parms.Add("@EXTRA", extra);
                                parms.Add("@COSTCODE", costCode);
                                parms.Add("@CATEGORY", category);
                                if (this.es.GetEntity("Categories", "GetCategory", parms).Tables[0].Rows.Count < 1)
                                {
                                    string localMessage = string.Empty;
                                    // For example, cost code "100" with extra "A" gives the
                                    // message naming both; an empty extra drops it; an empty cost
                                    // code gives the "required" message instead.
                                    if (costCode.Length > 0)
                                    {
                                        if (extra.Length > 0)
                                        {
                                            localMessage = "Pay ID " + prRow[Constants.FieldReportPayrollTime.PayID].ToString() +
                                                " uses [12] " + category +
                                                ". This [12] does not exist on [16] " + jobID +
                                                ", [15] " + extra + ", and [18] " + costCode +
                                                ". Add the [12] to the [18] for this [16] and [15] in Job Cost.";
                                        }
                                        else
                                        {
                                            localMessage = "Pay ID " + prRow[Constants.FieldReportPayrollTime.PayID].ToString() +
                                                " uses [12] " + category +
                                                ". This [12] does not exist on [16] " + jobID +
                                                ", [18] " + costCode +
                                                ". Add the [12] to the [18] for this [16] in Job Cost.";
                                        }
                                    }
                                    else
                                    {
                                        localMessage = "A [18] is required for all payroll time entries. " +
                                            "Select a [18] on the Payroll Time tab.";
                                    }
                                    // Bracketed tokens in the message are passed through
                                    // ReplaceDescriptions before it is thrown; the employee
                                    // message has no tokens and skips this step.
                                    localMessage = this.formattingService.ReplaceDescriptions(localMessage);
                                    FieldReportPayrollDataValidationException error =
                                        new FieldReportPayrollDataValidationException(localMessage);
                                    error.Data.Add("ROWKEY", prRow[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString());
                                    error.Data.Add("COLUMN", Constants.FieldReportPayrollTime.CostCode);
                                    throw error;
                                }
                            }
                            else if (costCode.Length < 1)
                            {
                                string localMessage = "A [18] is required for all payroll time entries. " +
                                    "Select a [18] on the Payroll Time tab.";
                                localMessage = this.formattingService.ReplaceDescriptions(localMessage);
                                FieldReportPayrollDataValidationException error =
                                    new FieldReportPayrollDataValidationException(localMessage);
                                error.Data.Add("ROWKEY", prRow[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString());
                                error.Data.Add("COLUMN", Constants.FieldReportPayrollTime.CostCode);
                                throw error;
                            }

                            // Certified jobs require a date on every payroll time entry
                            if (jobCostData.IsJobCertified(jobID))
                            {
                                if (String.IsNullOrEmpty(prRow[Constants.FieldReportPayrollTime.Date].ToString()))
                                {
                                    String localMessage = "A date is required on all payroll time entries for certified [16P]. Select a date on the Payroll Time tab.";
                                    localMessage = this.formattingService.ReplaceDescriptions(localMessage);
                                    FieldReportPayrollDataValidationException error =
                                        new FieldReportPayrollDataValidationException(localMessage);
                                    error.Data.Add("ROWKEY", prRow[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString());
                                    error.Data.Add("COLUMN", Constants.FieldReportPayrollTime.Date);
                                    throw error;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

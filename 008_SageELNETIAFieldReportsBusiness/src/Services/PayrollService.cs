/*
 * Sends a field report's unsent payroll time rows to payroll through COM interop objects. Callers
 * validate first with ValidatePRDataBeforeSendingTransactions and ValidateDate, which throw
 * FieldReportPayrollDataValidationException carrying the failing row key and column in its Data.
 * SendTransactionsToPayroll then hands each unsent, live row to SendOneTransactionToPayroll. The
 * first send sets up the suite manager, data connection, data file manager and transaction
 * manager, takes the next batch number and opens one batch that all later rows share. Each sent
 * row is stamped with that batch number. CleanUp closes the batch, releases the COM objects and
 * returns the instance to its unset state.
 */
using System;
using System.Data;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.FieldReports.Entities;
using Interop.tsDataConnection;
using tsGold = Interop.tsGoldDataConnection;
using Interop.tsObjectFactory;

namespace Sage.ELNETIA.FieldReportsBusiness.Services {
    public class PayrollService {

        /// <summary>
        /// These COM objects are created by SendOneTransactionToPayroll and kept across calls until
        /// CleanUp releases them. A null m_suiteManager or m_transManager marks the matching
        /// one-time setup as not yet done.
        /// </summary>
        private Interop.tsGoldSuiteManager.SuiteManagerClass m_suiteManager = null;
        private IObjectFactory m_objFactory = null;
        private Interop.PRBusinessLayer.IPRTransactionData m_transData = null;
        private Interop.TSTRANSMGRINTERFACESLib.ITransactionManager m_transManager = null;
        private Interop.tsDataFileManager.IDataFileManager m_dfManager = null;
        private Interop.tsDataFileManager.IRequireDataFileResolver m_requireResolver = null;
        private Interop.tsDataFileManager.IDataFileResolver m_dfResolver = null;
        private Interop.tsDataFileManager.IDataFileManagerResources m_dfmResources = null;
        private Interop.tsDataFileManager.IDataFileManagerControl m_dfmControl = null;
        private Interop.tsDataFileResolver.IDataFileResolverInitializer m_dfrInitializer = null;
        private Interop.tsDataFileManager.IDataFileManagerInitializer m_dfmInitializer = null;
        private Interop.tsFactoryManager.IObjectInitializer m_dfrObjectInitializer = null;
        private Interop.tsFactoryManager.IObjectInitializer m_dfmObjectInitializer = null;
        private Interop.tsFactoryManager.IFactoryManager m_factoryManager = null;
        private Interop.tsDataFileManager.DataFileManager m_objDataFileManager = null;

        /// <summary>
        /// Empty until the first batch opens; it is then written to every row sent into that batch.
        /// </summary>
        private String m_batchNumber = String.Empty;

        /// <summary>
        /// Checks rows in table order and throws at the first unsent row missing a pay ID or units,
        /// so each call reports one problem. A report with no unsent rows is also an error.
        /// </summary>
        public void ValidatePRDataBeforeSendingTransactions(FieldReportDataManager dm) {
            FieldReportDataSet.FieldReportPayrollTimeDataTable tPRTime = (dm.ParentRow.Table.DataSet as FieldReportDataSet).FieldReportPayrollTime;
            int count = 0;
            foreach (DataRow row in tPRTime.Rows) {
                // SentToPayroll is compared as text, so DBNull and false both count as unsent.
                if (row.RowState != DataRowState.Deleted && row[Constants.FieldReportPayrollTime.SentToPayroll].ToString() != "True") {
                    count++;
                    if (row[Constants.FieldReportPayrollTime.PayID].ToString().Length < 1) {
                        FieldReportPayrollDataValidationException ex =
                            new FieldReportPayrollDataValidationException("A Pay ID is required for payroll time entries. Select a Pay ID on the Payroll Time tab.");
                        ex.Data["ROWKEY"] = row[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString();
                        ex.Data["COLUMN"] = Constants.FieldReportPayrollTime.PayID;
                        throw ex;
                    }
                    String units = row[Constants.FieldReportPayrollTime.Units].ToString();
                    // Units are checked as text: an empty value or one that prints as "0" fails,
                    // and any other value passes this check.
                    if (units.Length == 0 || units == "0") {
                        FieldReportPayrollDataValidationException ex =
                            new FieldReportPayrollDataValidationException("Units are required for payroll time entries.  Enter the number of units on the Payroll Time tab.");
                        ex.Data["ROWKEY"] = row[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString();
                        ex.Data["COLUMN"] = Constants.FieldReportPayrollTime.Units;
                        throw ex;
                    }
                }
            }
            // Only reached when no row failed, so the count covers every unsent, live row.
            if (count == 0) {
                throw new FieldReportPayrollDataValidationException("There are no payroll time entries to send to Payroll.");
            }
        }

        /// <summary>
        /// Checks only unsent, live rows that have a date; rows without a date pass. A date after
        /// endDate fails, and a date before beginDate fails unless beginDate is DateTime.MinValue,
        /// meaning no begin date. Only date parts are compared, so a row timed later on the same
        /// day as endDate still passes.
        /// </summary>
        public void ValidateDate(FieldReportDataManager dm, DateTime beginDate, DateTime endDate) {
            FieldReportDataSet.FieldReportPayrollTimeDataTable tPRTime = (dm.ParentRow.Table.DataSet as FieldReportDataSet).FieldReportPayrollTime;
            foreach (DataRow row in tPRTime.Rows) {
                if (row.RowState != DataRowState.Deleted &&
                    row[Constants.FieldReportPayrollTime.SentToPayroll].ToString() != "True" &&
                    !String.IsNullOrEmpty(row[Constants.FieldReportPayrollTime.Date].ToString())) {
                    // The cast assumes the column holds a DateTime whenever its text is non-empty.
                    DateTime d = (DateTime)row[Constants.FieldReportPayrollTime.Date];
                    if (DateTime.Compare(d.Date, endDate.Date) > 0) {
                        FieldReportPayrollDataValidationException ex =
                            new FieldReportPayrollDataValidationException("The dates on the payroll time entries must be earlier than or equal to the period end date.");
                        ex.Data["ROWKEY"] = row[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString();
                        ex.Data["COLUMN"] = Constants.FieldReportPayrollTime.Date;
                        throw ex;
                    }
                    if (beginDate != DateTime.MinValue && DateTime.Compare(d.Date, beginDate.Date) < 0) {
                        FieldReportPayrollDataValidationException ex =
                            new FieldReportPayrollDataValidationException("The period begin date must be earlier than or equal to the dates on the payroll time entries.");
                        ex.Data["ROWKEY"] = row[Constants.FieldReportPayrollTime.FieldReportPayrollTimeId].ToString();
                        ex.Data["COLUMN"] = Constants.FieldReportPayrollTime.Date;
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Does no validation itself. Each row is marked sent right after its transaction is
        /// processed, so if a later row throws, the earlier rows stay marked and a retry skips
        /// them.
        /// </summary>
        public void SendTransactionsToPayroll(FieldReportDataManager dm, DateTime beginDate, DateTime endDate) {
            DataRow parentRow = dm.ParentRow;
            FieldReportDataSet.FieldReportPayrollTimeDataTable tPRTime = (parentRow.Table.DataSet as FieldReportDataSet).FieldReportPayrollTime;
            String jobNum = parentRow[Constants.FieldReport.Job].ToString();

            foreach (DataRow row in tPRTime.Rows) {
                if (row.RowState != DataRowState.Deleted && row[Constants.FieldReportPayrollTime.SentToPayroll].ToString() != "True") {
                    SendOneTransactionToPayroll(row, beginDate, endDate, jobNum);
                }
            }
        }

        /// <summary>
        /// Suite setup runs on the first call only. Every call then reinitializes security, creates
        /// a fresh transaction data object and fills it from the row. The data file and transaction
        /// manager setup also runs only once, after which the transaction is processed and the row
        /// is marked.
        /// </summary>
        private void SendOneTransactionToPayroll(DataRow row, DateTime beginDate, DateTime endDate, String job) {

            //Only setup the suite manager and data connection once
            if (m_suiteManager == null) {
                // The connection uses the company data folder's database through
                // ELNETIAPervasiveConnectionInfo. Any other connection info type makes the 'as'
                // cast yield null, and reading Database then throws.
                m_suiteManager = new Interop.tsGoldSuiteManager.SuiteManagerClass();

                AccountingConnectionInfo accInfo = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolderConnection;

                tsGold.DataConnection dataConnection = new tsGold.DataConnectionClass();
                dataConnection.Connect((accInfo as ELNETIAPervasiveConnectionInfo).Database);
                m_suiteManager.DataConnection = dataConnection;
                m_suiteManager.DeveloperID = "<developer-id>";
            }

            //Starts the licensing and initializes Suite Security for this company
            m_suiteManager.InitializeSecurity();

            //Get the object factory
            m_objFactory = m_suiteManager as IObjectFactory;

            //Get the Object Factory Manager
            m_factoryManager = m_suiteManager.FactoryManager;

            //Create a PR transaction
            m_transData = m_objFactory.CreateObject("Timberline.PRBusinessLayer.PRTransactionData") as Interop.PRBusinessLayer.IPRTransactionData;

            //Format service for unformatting GL strings
            FormattingService formatSvc = new FormattingService();

            //Set the properties on the object
            m_transData.Employee = row[Constants.FieldReportPayrollTime.EmployeeID].ToString();
            // The period begin date is set only when one was given; DateTime.MinValue means none,
            // as in ValidateDate.
            if (beginDate.Date != DateTime.MinValue) {
                m_transData.PeriodBeginDate = beginDate;
            }
            m_transData.PeriodEndDate = endDate;
            m_transData.CheckSequence = 1;
            //Unformat the job and extra and cost code
            m_transData.Job = formatSvc.UnformatText("PJM_MASTER_JOB", "JNUM", job);
            m_transData.Extra = formatSvc.UnformatText("JCM_MASTER_EXTRA", "EXTRA", row[Constants.FieldReportPayrollTime.Extra].ToString());
            m_transData.CostCode = formatSvc.UnformatText("JCM_MASTER_COST_CODE", "PHASE", row[Constants.FieldReportPayrollTime.CostCode].ToString());
            m_transData.Category = row[Constants.FieldReportPayrollTime.Category].ToString();
            // A row without a date leaves the transaction's Date unset.
            if (!String.IsNullOrEmpty(row[Constants.FieldReportPayrollTime.Date].ToString())) {
                m_transData.Date = (DateTime)row[Constants.FieldReportPayrollTime.Date];
            }
            m_transData.PayID = row[Constants.FieldReportPayrollTime.PayID].ToString();
            // Direct cast: a DBNull or non-double value throws InvalidCastException.
            // ValidatePRDataBeforeSendingTransactions rejects empty units beforehand when the
            // caller runs it.
            m_transData.Units = (double)row[Constants.FieldReportPayrollTime.Units];

            //Only reserve and open the transaction manager once
            if (m_transManager == null) {
                //Which service resources?
                AppInterfaceServices appInterfaceSvc = new AppInterfaceServices();
                // The PR-to-GL and PR-to-JC interface states decide whether the GL and JC schema
                // resources are added below.
                IAppInterface GLInterface = null;
                bool GLInterfaceActive = appInterfaceSvc.GetActiveInterfaceInfo("PR", "GL", out GLInterface);
                IAppInterface JCInterface = null;
                bool JCInterfaceActive = appInterfaceSvc.GetActiveInterfaceInfo("PR", "JC", out JCInterface);

                //Create the DataFileManager
                m_dfManager = m_objFactory.CreateObject("Timberline.tsDataFileManager.DataFileManager")
                  as Interop.tsDataFileManager.IDataFileManager;

                //Add the data file resources
                m_dfmResources = m_dfManager as Interop.tsDataFileManager.IDataFileManagerResources;
                // Each resource is added only when the manager doesn't already hold it, so the
                // same name and numbers are never registered twice.
                if (m_dfmResources.FindDataFileResource(
                      "PRM",
                      (short)0, (short)620) == null) {
                    m_dfmResources.CreateAddResource(
                      "PRM",
                      (short)0, (short)620);
                }
                if (m_dfmResources.FindDataFileResource(
                      "PRS",
                      (short)0, (short)610) == null) {
                    m_dfmResources.CreateAddResource(
                      "PRS",
                      (short)0, (short)610);
                }
                if (m_dfmResources.FindDataFileResource(
                      "PRT",
                      (short)1, (short)630) == null) {
                    // PRT is built by hand rather than with CreateAddResource so its file mode can
                    // be set before it is added. The local reference is released once the manager
                    // holds it.
                    Interop.tsDataFileManager.IDataFileResource Resource = m_objFactory.CreateObject("Timberline.tsDataFileManager.DataFileResource") as Interop.tsDataFileManager.IDataFileResource;
                    if (Resource != null) {
                        Resource.InitDataFileResource("PRT", (short)1, (short)630);
                        Resource.SetFileMode(Interop.tsDataFileManager.RecordSecurityPolicyEnum.RecordSecurityNone, Interop.tsDataFileManager.OpenModeEnum.OpenModeNormal, Interop.tsDataFileManager.ShareModeEnum.ShareModeNormal, true);
                        m_dfmResources.AddResource(Resource);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(Resource);
                    }
                }
                if (m_dfmResources.FindDataFileResource(
                      "PRX",
                      (short)1, (short)640) == null) {
                    m_dfmResources.CreateAddResource(
                      "PRX",
                      (short)1, (short)640);
                }

                //Get GL/JC schema for the transaction manager
                if (GLInterfaceActive && m_dfmResources.FindDataFileResource(
                    "GLM",
                    (short)1, (short)310) == null) {
                    m_dfmResources.CreateAddResource(
                    "GLM",
                    (short)1, (short)310);
                }
                // JC schema is added only when the PR-to-JC interface is active, just as GL is
                // tied to its interface.
                if (JCInterfaceActive && m_dfmResources.FindDataFileResource(
                    "JCM",
                    (short)1, (short)410) == null) {
                    m_dfmResources.CreateAddResource(
                    "JCM",
                    (short)1, (short)410);
                }

                //Initialize the DataFileManager
                m_requireResolver = m_dfManager as Interop.tsDataFileManager.IRequireDataFileResolver;

                // Create Resolver
                m_dfResolver = m_objFactory.CreateObject("Timberline.tsDataFileResolver.DataFileResolver") as Interop.tsDataFileManager.IDataFileResolver;
                // The initializers wrap the resolver and the data file manager, and are registered
                // with the factory manager under their class names before the resolver is attached
                // and the files are opened.
                m_dfrInitializer = m_objFactory.CreateObject("Timberline.tsDataFileResolver.DataFileResolverInitializer") as Interop.tsDataFileResolver.IDataFileResolverInitializer;
                m_dfrInitializer.DataFileResolver = m_dfResolver;

                m_dfmInitializer = m_objFactory.CreateObject("Timberline.tsDataFileManager.DataFileManagerInitializer") as Interop.tsDataFileManager.IDataFileManagerInitializer;
                m_objDataFileManager = m_dfManager as Interop.tsDataFileManager.DataFileManager;
                m_dfmInitializer.DataFileManager = m_objDataFileManager;

                m_dfrObjectInitializer = m_dfrInitializer as Interop.tsFactoryManager.IObjectInitializer;
                m_dfmObjectInitializer = m_dfmInitializer as Interop.tsFactoryManager.IObjectInitializer;

                m_factoryManager.AddInitializer("Timberline.tsDataFileResolver.DataFileResolverInitializer", m_dfrObjectInitializer);
                m_factoryManager.AddInitializer("Timberline.tsDataFileManager.DataFileManagerInitializer", m_dfmObjectInitializer);

                // The resolver must be attached before OpenDataFiles is called below.
                m_requireResolver.SetDataFileResolver(m_dfResolver);
                m_dfmControl = m_dfmResources as Interop.tsDataFileManager.IDataFileManagerControl;
                //Open the data files
                m_dfmControl.OpenDataFiles(3400);

                //Create the PR transaction manager
                m_transManager = m_objFactory.CreateObject("Timberline.PRBusinessLayer.PRTransactionManager") as Interop.TSTRANSMGRINTERFACESLib.ITransactionManager;

                //Reserve our resources - this locks any resources we are going to need
                m_transManager.ReserveResources();

                //Get a new batch number from the db control file
                m_batchNumber = GetNextBatchNumber();

                //Open a transaction batch and assign it a PJ source code
                m_transManager.OpenBatch("PJ", m_batchNumber, "Field Reports");
            }

            //Now process the transactions
            Interop.tsComUtils.StringCollection messages = new Interop.tsComUtils.StringCollectionClass();
            // The row is marked only after ProcessTransaction returns, so a row whose processing
            // throws stays unsent.
            m_transManager.ProcessTransaction(m_transData, out messages);

            // Marking the row in memory keeps it out of later sends and validations on this data
            // set.
            row[Constants.FieldReportPayrollTime.SentToPayroll] = true;
            row[Constants.FieldReportPayrollTime.Batch] = m_batchNumber;
        }

        //Private function to get a new (last + 1) integer batch number, it handles all data retrieving and updating
        private String GetNextBatchNumber() {
            //Retrieve using the ELNETIA entity service
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            // Reads the last PR batch number from the first row of the processing controls entity.
            // An empty value starts at 1, so a stored "41" becomes "42" and nothing stored becomes
            // "1"; a non-numeric value makes int.Parse throw.
            DataSet controlData = service.GetEntity("PJProcessingControls", "GetLastPRBatch");
            DataTable controlTable = controlData.Tables[0];
            //Get the value
            String lastStored = controlTable.Rows[0]["SLSTBAT"].ToString();
            int last = 0;
            if (!String.IsNullOrEmpty(lastStored)) {
                last = int.Parse(lastStored);
            }
            //Add one
            last++;
            // Saved without padding before the batch is opened with it.
            String val = last.ToString();
            //Store as string, left padding is handled elsewhere
            controlTable.Rows[0]["SLSTBAT"] = val;
            //Update the db
            service.UpdateEntity(controlData);
            //return the integer as a string
            return val;
        }

        /// <summary>
        /// Releases the transaction manager first, closing its batch and freeing its reserved
        /// resources, and then the other COM objects. Each field is set to null, so a later send
        /// rebuilds everything, takes a new batch number and opens a new batch.
        /// </summary>
        public void CleanUp() {
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            //Release the transaction manager
            if (m_transManager != null) {
                // CloseBatch and ReleaseResources end the batch opened on the first send before
                // the COM reference is dropped.
                m_transManager.CloseBatch();
                m_transManager.ReleaseResources();
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_transManager);
                m_transManager = null;
            }
            //Cleanup PR Objects
            if (m_dfmObjectInitializer != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_dfmObjectInitializer);
                m_dfmObjectInitializer = null;
            }
            if (m_dfrObjectInitializer != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_dfrObjectInitializer);
                m_dfrObjectInitializer = null;
            }
            if (m_dfmInitializer != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_dfmInitializer);
                m_dfmInitializer = null;
                // m_objDataFileManager has no null check of its own; setup assigns it together
                // with m_dfmInitializer.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_objDataFileManager);
                m_objDataFileManager = null;
            }
            if (m_dfrInitializer != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_dfrInitializer);
                m_dfrInitializer = null;
            }
            if (m_dfResolver != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_dfResolver);
                m_dfResolver = null;
            }
            if (m_requireResolver != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_requireResolver);
                m_requireResolver = null;
            }
            if (m_dfmControl != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_dfmControl);
                m_dfmControl = null;
            }
            if (m_dfmResources != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_dfmResources);
                m_dfmResources = null;
            }
            if (m_dfManager != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_dfManager);
                m_dfManager = null;
            }
            if (m_factoryManager != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_factoryManager);
                m_factoryManager = null;
            }
            if (m_transData != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_transData);
                m_transData = null;
            }
            if (m_objFactory != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_objFactory);
                m_objFactory = null;
            }
            if (m_suiteManager != null) {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_suiteManager);
                m_suiteManager = null;
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }
    }
}

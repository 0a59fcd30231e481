using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Threading;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Sage.ELNETIA.FieldReportsBusiness;
using Shared.Tests;
using Sage.FieldReports.Entities;

namespace FieldReports.Tests
{
    /// <summary>
    /// A company data folder in a temp directory, opened as the logon session's company: job 100 in PJ and JC
    /// with cost code 1000, an employee and a pay ID in PR, the report types (Daily is the default).
    /// </summary>
    internal sealed class Company
    {
        public Company()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Folder = CompanyFolder.Create("FieldReportsTests_");
            CompanyFolder.LogOn(Folder, "tester", "secret");
            AddRows("PJM_MASTER_JOB", new[] { "JID", "JNUM", "JNAME", "JSTATUS", "JDUAL" }, new object[] { 1.0, "100", "Bridge", (short)2, true });
            AddRows("JCM_MASTER_JOB", new[] { "JOB", "JDESC", "JSTATUS", "JPCTCP", "JCERT" }, new object[] { "100", "Bridge", (short)2, 0.0, (short)2 });
            AddRows("JCM_MASTER_COST_CODE", new[] { "PJOB", "PEXTRA", "PHASE", "PDESC", "PSTATUS", "PPCTCP", "PPUDESC", "PPUIPLC" }, new object[] { "100", "", "1000", "Concrete", (short)2, 0.0, "CY", 10.0 });
            AddRows("JCM_MASTER_SETTINGS", new[] { "SPROHCJ", "PTRACKX", "CCATUSG" }, new object[] { false, (byte)1, (byte)0 });
            AddRows("PJM_MASTER_PROCESSING_CONTROLS", new[] { "SLSTBAT" }, new object[] { "0" });
            AddRows("PRM_MASTER_EMPLOYEE", new[] { "EMPID", "ENAME" }, new object[] { "E1", "Ann Smith" });
            AddRows("PRS_SYSTEM_PAY", new[] { "PPAYID", "PDESC", "PCAT", "PTYPE", "PSAL" }, new object[] { "REG", "Regular", "L", (short)1, false });
            AddRows("CTL_TS_CUSTOM_LIST", new[] { "FLDCODE", "CLID", "CLDESC", "CLDEF" }, new object[] { (ushort)585, 1u, "Daily", true }, new object[] { (ushort)585, 2u, "Weekly", false });
        }

        public string Folder { get; private set; }

        /// <summary>Adds rows (values in the given columns' order) to a table of the store and writes its data file.</summary>
        public void AddRows(string tableName, string[] columns, params object[][] rows)
        {
            CompanyFolder.AddRows(Folder, tableName, columns, rows);
        }

        /// <summary>The stored rows of a table.</summary>
        public DataTable Table(string tableName)
        {
            return CompanyStore.Open(Folder).GetTable(tableName, false);
        }

        /// <summary>A data manager on a new report, as the window makes it.</summary>
        public FieldReportDataManager NewReport()
        {
            return Initialized(new FieldReportDataManager(new DataView(new FieldReportDataSet().FieldReport), new TaskSession()));
        }

        /// <summary>A data manager on a stored report, as the window's list row selects it.</summary>
        public FieldReportDataManager Open(double id)
        {
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            DataTable headers = service.GetEntity("FieldReport", "HeaderForID", new Hashtable { { "@FieldReportId", id } }, true).Tables[0];
            return Initialized(new FieldReportDataManager(headers.Rows[0], new TaskSession()));
        }

        /// <summary>A new report of job 100 with one work activity row, saved.</summary>
        public double SavedReport(double percentComplete)
        {
            using (FieldReportDataManager manager = NewReport())
            {
                manager.ParentRow["FRJOB"] = "100";
                DataTable activities = manager.ParentRow.Table.DataSet.Tables["FieldReportWorkActivitiesAndProgress"];
                DataRow activity = activities.NewRow();
                activity["WRFRID"] = manager.ParentRow["FRID"];
                activity["WRCC"] = "1000";
                activity["WRPCTCP"] = percentComplete;
                activity["WRPRUNT"] = 25.0;
                activities.Rows.Add(activity);
                manager.Save(false);
                return (double)manager.ParentRow["FRID"];
            }
        }

        private static FieldReportDataManager Initialized(FieldReportDataManager manager)
        {
            manager.NewJCTFileName = "new.jct";
            manager.CurrentJCTFileName = "current.jct";
            manager.Initialize();
            return manager;
        }
    }
}

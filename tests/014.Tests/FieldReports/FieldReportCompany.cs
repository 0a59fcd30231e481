using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace Tests014.FieldReports
{
    /// <summary>
    /// A company folder of its own with JC and PJ job 100 (a dual job), cost code 01-100, equipment EX1, payroll
    /// employee E1 and pay id REG, logged on as the web host would, with the services container built from it.
    /// </summary>
    public sealed class FieldReportCompany : IDisposable
    {
        /// <summary>Makes the folder, its records and the container.</summary>
        public FieldReportCompany()
        {
            Folder = Path.Combine(Path.GetTempPath(), "014fr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            CompanyStore.Open(Folder).CreateFile("master.jcm");
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = Folder, UserName = "alice" });
            Container = ServiceHost.CreateContainer(ELNETIASessionFactory.GetELNETIASession());
            Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
            Get<ICostCodeService>().Add(new JCJobCostCode { PrimaryKey = new JCJobCostCodeKey { Job = "100", Extra = string.Empty, CostCode = "01-100" }, Job = "100", Extra = string.Empty, CostCode = "01-100", Description = "Site work", Status = 1 });
            Get<IPJJobRepository>().Add(new PJJob { JobIndex = 1, Job = "100", Description = "Main Street", DualJob = true });
            Get<IEQEquipmentRepository>().Add(new EQEquipment { PrimaryKey = new EQEquipmentKey { Equipment = "EX1" } });
            Get<IPRMEmployeeRepository>().Add(new PRMEmployee { Employee = "E1", Employee_Name = "Pat Doe" });
            Get<IPRSPayRepository>().Add(new PRSPay { Pay_ID = "REG", Description = "Regular", Pay_Type = 1 });
        }

        /// <summary>The company data folder.</summary>
        public string Folder { get; }

        /// <summary>The services container.</summary>
        public IUnityContainer Container { get; }

        /// <summary>A service from the container.</summary>
        public T Get<T>()
        {
            return Container.Resolve<T>();
        }

        /// <summary>The stored rows of a table.</summary>
        public DataRow[] Rows(string table)
        {
            DataTable stored = CompanyStore.Open(Folder).GetTable(table, false);
            return stored == null ? new DataRow[0] : stored.Select();
        }

        /// <summary>Adds a field report of job 100 through the header service; returns it as stored.</summary>
        public PJFRFieldReportFull AddFieldReport(string description)
        {
            return Get<IPJFRFieldReportFullService>().Save(
                new PJFRFieldReportSave { FieldReport = new PJFRFieldReport { Job = "100", Description = description, Date = new DateTime(2026, 12, 1), FR_Type = "Daily" } }, true);
        }

        /// <summary>The stored parent context of a field report (what a client sends with an observation).</summary>
        public PJFRFieldReportParentContext Parent(double fieldReportIndex)
        {
            return Get<IPJFRFieldReportParentContextRepository>().Get(new PJFRFieldReportParentContextKey { Field_Report_Index = fieldReportIndex });
        }

        /// <summary>Puts security in force: the user in one role, granted the named tasks.</summary>
        public void Security(params string[] namedTasks)
        {
            var security = new DataSet("Security");
            DataTable users = security.Tables.Add("UserRole");
            users.Columns.Add("USERNAME");
            users.Columns.Add("ROLE");
            users.Rows.Add("alice", "Clerk");
            DataTable tasks = security.Tables.Add("RoleTask");
            tasks.Columns.Add("ROLE");
            tasks.Columns.Add("APP");
            tasks.Columns.Add("TASK");
            tasks.Columns.Add("TASKNAME");
            foreach (string task in namedTasks)
            {
                tasks.Rows.Add("Clerk", "MP", "0", task);
            }

            Directory.CreateDirectory(Path.Combine(Folder, "Security"));
            security.WriteXml(Path.Combine(Folder, "Security", "security.xml"));
        }

        /// <summary>Removes the folder.</summary>
        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}

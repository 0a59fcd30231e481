using System;
using Shared.Tests;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace Tests014.FieldReports
{
    /// <summary>
    /// A company folder of its own with JC and PJ job 100 (a dual job), cost code 01-100, equipment EX1, payroll
    /// employee E1 and pay id REG, logged on as the web host would, with the services container built from it.
    /// </summary>
    public sealed class FieldReportCompany : ServicesCompany
    {
        /// <summary>Makes the folder, its records and the container.</summary>
        public FieldReportCompany()
            : base("014fr-")
        {
            Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
            Get<ICostCodeService>().Add(new JCJobCostCode { PrimaryKey = new JCJobCostCodeKey { Job = "100", Extra = string.Empty, CostCode = "01-100" }, Job = "100", Extra = string.Empty, CostCode = "01-100", Description = "Site work", Status = 1 });
            Get<IPJJobRepository>().Add(new PJJob { JobIndex = 1, Job = "100", Description = "Main Street", DualJob = true });
            Get<IEQEquipmentRepository>().Add(new EQEquipment { PrimaryKey = new EQEquipmentKey { Equipment = "EX1" } });
            Get<IPRMEmployeeRepository>().Add(new PRMEmployee { Employee = "E1", Employee_Name = "Pat Doe" });
            Get<IPRSPayRepository>().Add(new PRSPay { Pay_ID = "REG", Description = "Regular", Pay_Type = 1 });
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
            CompanyFolder.Security(Folder, "alice", "MP", namedTasks);
        }
    }
}

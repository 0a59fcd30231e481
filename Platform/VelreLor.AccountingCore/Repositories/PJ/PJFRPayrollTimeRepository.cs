using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_PAYROLL_TIME: each a payroll time observation.
    /// </summary>
    public class PJFRPayrollTimeRepository : FieldReportRecordRepository<PJFRPayrollTime, PJFRPayrollTimeKey>, IPJFRPayrollTimeRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRPayrollTime), "PJF_FIELDREPORTS_PAYROLL_TIME")
            .Key("PRID", "Payroll_Index")
            .Column("PRFRID", "Field_Report_Index")
            .Column("PREMPID", "PR_Employee_ID")
            .Column("PRTDATE", "Payroll_Date")
            .Column("PRTPID", "Payroll_Pay_ID")
            .Column("PRUNITS", "Units_of_Work")
            .Column("PREXTRA", "Extra")
            .Column("PRCC", "Cost_Code")
            .Column("PRCAT", "Category")
            .Column("PRTOBAT", "App_of_Origin_Batch")
            .Column("PRSENT", "Sent_to_Payroll")
            .Column("PRCUST1", "FR_PRT_UD_Txt")
            .Column("PRCUST2", "FR_PRT_UD_Dt")
            .Column("PRCUST3", "FR_PRT_UD_Chk")
            .Column("PRCUST4", "FR_PRT_UD_Num")
            .Column("PRSTMP", "Operator_Stamp")
            .Column("PRDSTMP", "DateTimeStamp")
            .Column("PRTSTMP", "DateTimeStamp")
            .Column("PRRWID", "Row_ID")
            .Column("__NOTES__", "Notes")
            .Column("__LINKS__", "Links");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRPayrollTimeRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Payroll_Index", "Field_Report_Index")
        {
        }

        /// <summary>True when every payroll time of the field report was sent to payroll.</summary>
        public bool AllSentToPayroll(double fieldReportIndex)
        {
            return GetListByParent(fieldReportIndex).All(p => p.Sent_to_Payroll);
        }
    }
}

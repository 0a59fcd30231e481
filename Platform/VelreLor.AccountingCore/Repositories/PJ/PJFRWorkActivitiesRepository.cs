using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_WORK_ACTIVITIES: each a work activity observation.
    /// </summary>
    public class PJFRWorkActivitiesRepository : FieldReportRecordRepository<PJFRWorkActivities, PJFRWorkActivitiesKey>, IPJFRWorkActivitiesRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRWorkActivities), "PJF_FIELDREPORTS_WORK_ACTIVITIES")
            .Key("WRID", "Wrk_Activity_Index")
            .Column("WRFRID", "Field_Report_Index")
            .Column("WRSTDT", "Start_Date")
            .Column("WRENDDT", "End_Date")
            .Column("WRDESC", "Description")
            .Column("WREXTRA", "Extra")
            .Column("WRCC", "Cost_Code")
            .Column("WRCAT", "Category")
            .Column("WRPCTCP", "Percent_Complete")
            .Column("WRPRUNT", "Production_Units_in_Place")
            .Column("WRCUST1", "FR_WAP_UD_Txt")
            .Column("WRCUST2", "FR_WAP_UD_Dt")
            .Column("WRCUST3", "FR_WAP_UD_Chk")
            .Column("WRCUST4", "FR_WAP_UD_Num")
            .Column("WRSTMP", "Operator_Stamp")
            .Column("WRDSTMP", "DateTimeStamp")
            .Column("WRTSTMP", "DateTimeStamp")
            .Column("WRRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRWorkActivitiesRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Wrk_Activity_Index", "Field_Report_Index")
        {
        }
    }
}

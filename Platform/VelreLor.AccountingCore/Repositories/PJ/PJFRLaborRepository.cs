using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_LABOR: each a labor observation.
    /// </summary>
    public class PJFRLaborRepository : FieldReportRecordRepository<PJFRLabor, PJFRLaborKey>, IPJFRLaborRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRLabor), "PJF_FIELDREPORTS_LABOR")
            .Key("LID", "Labor_Index")
            .Column("LFRID", "Field_Report_Index")
            .Column("LREGHRS", "Regular_Hours_Worked")
            .Column("LOVTHRS", "Overtime_Hours_Worked")
            .Column("LCUST1", "FR_LBR_UD_Txt")
            .Column("LCUST2", "FR_LBR_UD_Dt")
            .Column("LCUST3", "FR_LBR_UD_Chk")
            .Column("LCUST4", "FR_LBR_UD_Num")
            .Column("LSTAMP", "Operator_Stamp")
            .Column("LDSTAMP", "DateTimeStamp")
            .Column("LTSTAMP", "DateTimeStamp")
            .Column("LRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRLaborRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Labor_Index", "Field_Report_Index")
        {
        }
    }
}

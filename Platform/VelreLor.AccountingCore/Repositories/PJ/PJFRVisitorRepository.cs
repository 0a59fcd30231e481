using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_VISITOR: each a visitor observation.
    /// </summary>
    public class PJFRVisitorRepository : FieldReportRecordRepository<PJFRVisitor, PJFRVisitorKey>, IPJFRVisitorRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRVisitor), "PJF_FIELDREPORTS_VISITOR")
            .Key("VSID", "Visitor_Index")
            .Column("VSFRID", "Field_Report_Index")
            .Column("VSARTIM", "Arrival_Time")
            .Column("VSDTTIM", "Departure_Time")
            .Column("VSNAMES", "Visitor_Names")
            .Column("VSCUST1", "FR_VST_UD_Txt")
            .Column("VSCUST2", "FR_VST_UD_Dt")
            .Column("VSCUST3", "FR_VST_UD_Chk")
            .Column("VSCUST4", "FR_VST_UD_Num")
            .Column("VSSTMP", "Operator_Stamp")
            .Column("VSDSTMP", "DateTimeStamp")
            .Column("VSTSTMP", "DateTimeStamp")
            .Column("VSRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRVisitorRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Visitor_Index", "Field_Report_Index")
        {
        }
    }
}

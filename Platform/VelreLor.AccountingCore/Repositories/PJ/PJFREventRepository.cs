using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_EVENT: each an event observation.
    /// </summary>
    public class PJFREventRepository : FieldReportRecordRepository<PJFREvent, PJFREventKey>, IPJFREventRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFREvent), "PJF_FIELDREPORTS_EVENT")
            .Key("EVID", "Event_Index")
            .Column("EVFRID", "Field_Report_Index")
            .Column("EVTYPE", "FR_Event_Type")
            .Column("EVFRTME", "From_Time")
            .Column("EVTOTME", "To_Time")
            .Column("EVEQUIP", "Equipment")
            .Column("EVEQDES", "Equipment_Description")
            .Column("EVCUST1", "FR_EVT_UD_Txt")
            .Column("EVCUST2", "FR_EVT_UD_Dt")
            .Column("EVCUST3", "FR_EVT_UD_Chk")
            .Column("EVCUST4", "FR_EVT_UD_Num")
            .Column("EVSTMP", "Operator_Stamp")
            .Column("EVDSTMP", "DateTimeStamp")
            .Column("EVTSTMP", "DateTimeStamp")
            .Column("EVRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFREventRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Event_Index", "Field_Report_Index")
        {
        }
    }
}

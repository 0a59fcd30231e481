using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_SUBCONTRACTOR: each a subcontractor observation.
    /// </summary>
    public class PJFRSubcontractorRepository : FieldReportRecordRepository<PJFRSubcontractor, PJFRSubcontractorKey>, IPJFRSubcontractorRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRSubcontractor), "PJF_FIELDREPORTS_SUBCONTRACTOR")
            .Key("SUBID", "Subcontractor_Index")
            .Column("SFRID", "Field_Report_Index")
            .Column("STRADE", "Trade")
            .Column("SCUST1", "FR_SUB_UD_Txt")
            .Column("SCUST2", "FR_SUB_UD_Dt")
            .Column("SCUST3", "FR_SUB_UD_Chk")
            .Column("SCUST4", "FR_SUB_UD_Num")
            .Column("SSTAMP", "Operator_Stamp")
            .Column("SDSTAMP", "DateTimeStamp")
            .Column("STSTAMP", "DateTimeStamp")
            .Column("SRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRSubcontractorRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Subcontractor_Index", "Field_Report_Index")
        {
        }
    }
}

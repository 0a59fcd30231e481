using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_EXTRA: each an extra work observation.
    /// </summary>
    public class PJFRExtraRepository : FieldReportRecordRepository<PJFRExtra, PJFRExtraKey>, IPJFRExtraRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRExtra), "PJF_FIELDREPORTS_EXTRA")
            .Key("EXID", "Extra_Index")
            .Column("EXFRID", "Field_Report_Index")
            .Column("EXTYPE", "Extra_Type")
            .Column("EXIDNUM", "Identification_Number")
            .Column("EXDESC", "Description")
            .Column("EXCUST1", "FR_XWC_UD_Txt")
            .Column("EXCUST2", "FR_XWC_UD_Dt")
            .Column("EXCUST3", "FR_XWC_UD_Chk")
            .Column("EXCUST4", "FR_XWC_UD_Num")
            .Column("EXSTMP", "Operator_Stamp")
            .Column("EXDSTMP", "DateTimeStamp")
            .Column("EXTSTMP", "DateTimeStamp")
            .Column("EXRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRExtraRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Extra_Index", "Field_Report_Index")
        {
        }
    }
}

using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_EQUIPMENT: each an equipment observation.
    /// </summary>
    public class PJFREquipmentRepository : FieldReportRecordRepository<PJFREquipment, PJFREquipmentKey>, IPJFREquipmentRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFREquipment), "PJF_FIELDREPORTS_EQUIPMENT")
            .Key("EQID", "Equipment_Index")
            .Column("EQFRID", "Field_Report_Index")
            .Column("EQUIP", "Equipment")
            .Column("EQDESC", "Description")
            .Column("EQAHRS", "Active_Hours")
            .Column("EQIHRS", "Idle_Hours")
            .Column("EQREAD", "Reading")
            .Column("EQRDUOM", "Reading_Unit_Of_Measure")
            .Column("EQOR", "Ownership_or_Rental")
            .Column("EQCUST1", "FR_EQP_UD_Txt")
            .Column("EQCUST2", "FR_EQP_UD_Dt")
            .Column("EQCUST3", "FR_EQP_UD_Chk")
            .Column("EQCUST4", "FR_EQP_UD_Num")
            .Column("EQSTMP", "Operator_Stamp")
            .Column("EQDSTMP", "DateTimeStamp")
            .Column("EQTSTMP", "DateTimeStamp")
            .Column("EQRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFREquipmentRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Equipment_Index", "Field_Report_Index")
        {
        }
    }
}

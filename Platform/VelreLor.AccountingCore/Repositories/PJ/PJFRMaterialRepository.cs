using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_MATERIAL: each a material observation.
    /// </summary>
    public class PJFRMaterialRepository : FieldReportRecordRepository<PJFRMaterial, PJFRMaterialKey>, IPJFRMaterialRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRMaterial), "PJF_FIELDREPORTS_MATERIAL")
            .Key("MTID", "Material_Index")
            .Column("MTFRID", "Field_Report_Index")
            .Column("MTTNUM", "Ticket_Number")
            .Column("MTRDDTM", "Received_Time")
            .Column("MTQTY", "Quantity")
            .Column("MTQTUOM", "Quantity_UOM")
            .Column("MTDESC", "Description")
            .Column("MTPO", "Purchase_Order")
            .Column("MTCUST1", "FR_MAT_UD_Txt")
            .Column("MTCUST2", "FR_MAT_UD_Dt")
            .Column("MTCUST3", "FR_MAT_UD_Chk")
            .Column("MTCUST4", "FR_MAT_UD_Num")
            .Column("MTSTMP", "Operator_Stamp")
            .Column("MTDSTMP", "DateTimeStamp")
            .Column("MTTSTMP", "DateTimeStamp")
            .Column("MTRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRMaterialRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Material_Index", "Field_Report_Index")
        {
        }
    }
}

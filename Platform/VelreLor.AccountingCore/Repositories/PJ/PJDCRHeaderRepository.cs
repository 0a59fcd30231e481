using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The header of a change request: its columns of table PJD_DOCUMENT_CHANGE_REQUEST.
    /// </summary>
    public class PJDCRHeaderRepository : PervasiveRepository<PJDCRHeader, PJDCRHeaderKey>, IPJDCRHeaderRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJDCRHeader), "PJD_DOCUMENT_CHANGE_REQUEST")
            .Key("CEID", "Change_Request_Index")
            .Column("CETST", "Actual_Revenue_Status")
            .Column("CECC", "Cc")
            .Column("CECOID", "Change_Order_Index")
            .Column("CEDATE", "Date")
            .Column("CEDESC", "Description")
            .Column("CEEPATH", "Estimate_Path")
            .Column("CEESTDT", "Estimate_Send_Date")
            .Column("CEESTST", "Estimate_Status")
            .Column("CEJOB", "Job")
            .Column("CEJOBID", "Job_Index")
            .Column("__LINKS__", "Links")
            .Column("__NOTES__", "Notes")
            .Column("CENUM", "Number")
            .Column("CEOPSTP", "Operator_Stamp")
            .Column("CEPRMET", "Pricing_Method")
            .Column("CERWID", "Row_ID")
            .Column("CESVDT", "SoV_Send_Date")
            .Column("CESTAT", "Status")
            .Column("CETOTES", "Total_Estimate")
            .Column("CETOTPR", "Total_Price")
            .Column("CETYPE", "Type")
            .Column("CEDTSTP", "DateTimeStamp")
            .Column("CETMSTP", "DateTimeStamp");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJDCRHeaderRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

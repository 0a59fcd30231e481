using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The change request tab of a change request: its columns of table PJD_DOCUMENT_CHANGE_REQUEST.
    /// </summary>
    public class PJDCRChangeRequestTabRepository : PervasiveRepository<PJDCRChangeRequestTab, PJDCRChangeRequestTabKey>, IPJDCRChangeRequestTabRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJDCRChangeRequestTab), "PJD_DOCUMENT_CHANGE_REQUEST")
            .Key("CEID", "Change_Request_Index")
            .Column("CETST", "Actual_Revenue_Status")
            .Column("CEAPPR", "Approved_Price")
            .Column("CECOID", "Change_Order_Index")
            .Column("CEDATE", "Date")
            .Column("CEDESC", "Description")
            .Column("CEJOB", "Job")
            .Column("__LINKS__", "Links")
            .Column("__NOTES__", "Notes")
            .Column("CENUM", "Number")
            .Column("CEOPSTP", "Operator_Stamp")
            .Column("CEPTST", "Preapproved_Rev_Status")
            .Column("CEPESDT", "Prelink_Est_Sent_Date")
            .Column("CEPSTAT", "Prelink_Status")
            .Column("CERWID", "Row_ID")
            .Column("CESCDIM", "Schedule_Impact")
            .Column("CESCOPE", "Scope")
            .Column("CESRC", "Source_Type")
            .Column("CESRCNM", "Source_Type_Number")
            .Column("CESTAT", "Status")
            .Column("CETYPE", "Type")
            .Column("CEDTSTP", "DateTimeStamp")
            .Column("CETMSTP", "DateTimeStamp");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJDCRChangeRequestTabRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The detail tab of a change request: its columns of table PJD_DOCUMENT_CHANGE_REQUEST.
    /// </summary>
    public class PJDCRDetailTabRepository : PervasiveRepository<PJDCRDetailTab, PJDCRDetailTabKey>, IPJDCRDetailTabRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJDCRDetailTab), "PJD_DOCUMENT_CHANGE_REQUEST")
            .Key("CEID", "Change_Request_Index")
            .Column("CECOID", "Change_Order_Index")
            .Column("CEMBOX", "Cr_Misc")
            .Column("CECMPDT", "Completed_On")
            .Column("CECNT", "Contract")
            .Column("CECNI", "Contract_Item")
            .Column("CEMAMT", "Cr_Misc_Amount")
            .Column("CEMDT", "Cr_Misc_Date")
            .Column("CEMLST", "Cr_Misc_List")
            .Column("CEMTXT", "Cr_Misc_Text")
            .Column("CEEXTRA", "Extra")
            .Column("CEINTRN", "Internal")
            .Column("CEAPDT", "Proceed_or_Approval_Date")
            .Column("CERFC", "Reason")
            .Column("CEDUEDT", "Response_Due_Date")
            .Column("CESEQ", "Sequence")
            .Column("CESS", "Spec_Section")
            .Column("CESTDT", "Start_On_Date")
            .Column("CEURGEN", "Urgency")
            .Column("CEREF", "Work_Order")
            .Column("CEDTSTP", "DateTimeStamp")
            .Column("CETMSTP", "DateTimeStamp");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJDCRDetailTabRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

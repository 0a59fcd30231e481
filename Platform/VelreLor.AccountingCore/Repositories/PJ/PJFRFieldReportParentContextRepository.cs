using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The part of a field report header (table PJF_FIELDREPORTS_FIELD_REPORT) its observations carry: the
    /// job, whether it is finalized, and its stamps, which an update of an observation refreshes.
    /// </summary>
    public class PJFRFieldReportParentContextRepository : FieldReportRecordRepository<PJFRFieldReportParentContext, PJFRFieldReportParentContextKey>, IPJFRFieldReportParentContextRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRFieldReportParentContext), "PJF_FIELDREPORTS_FIELD_REPORT")
            .Key("FRID", "Field_Report_Index")
            .Column("FRJOB", "Job")
            .Column("FRFIN", "Finalized")
            .Column("FRDSTMP", "DateTimeStamp")
            .Column("FRTSTMP", "DateTimeStamp")
            .Column("FRRWID", "Row_ID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRFieldReportParentContextRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Field_Report_Index", "Field_Report_Index")
        {
        }
    }
}

using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The CMTBatch records of table CMT_NEW_BATCH.
    /// </summary>
    public class CMTBatchRepository : PervasiveRepository<CMTBatch, CMTBatchKey>, ICMTBatchRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CMTBatch), "CMT_NEW_BATCH")
            .Key("BAPP", "ApplicationofOrigin")
            .Key("BBATCH", "Batch")
            .Column("BDESC", "BatchDescription")
            .Column("BSOURCE", "BatchSource")
            .Column("BDATE", "Date")
            .Column("BDPLOC", "DPOriginalLocation")
            .Column("BSRCDESC", "SourceDescription");

        /// <summary>Opens the table in the host's data folder.</summary>
        public CMTBatchRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The PJ jobs (table PJM_MASTER_JOB) with the Address Book group of their job contact list.
    /// </summary>
    public class PJJobJCLIdRepository : PervasiveRepository<PJJobJCLId, PJJobJCLIdKey>, IPJJobJCLIdRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJJobJCLId), "PJM_MASTER_JOB")
            .Key("JID", "Job_Index")
            .Column("JID", "PrimaryKey.Job_Index")
            .Column("JNUM", "Job")
            .Column("JCNTLST", "Master_Job_Contact_List");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJJobJCLIdRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The job of a job number, or null.</summary>
        public PJJobJCLId GetByJobNumber(string job)
        {
            return Where(j => PervasiveTable.SameValue(j.Job, job)).FirstOrDefault();
        }
    }
}

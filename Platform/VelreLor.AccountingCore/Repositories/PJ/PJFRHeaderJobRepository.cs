using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The PJ job (table PJM_MASTER_JOB) a field report header names by its JC job.
    /// </summary>
    public class PJFRHeaderJobRepository : PervasiveRepository<PJJob, PJJobKey>, IPJFRHeaderJobRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJJob), "PJM_MASTER_JOB")
            .Key("JID", "JobIndex")
            .Column("JNUM", "Job")
            .Column("JDESC", "Description")
            .Column("JNAME", "JobName")
            .Column("JRDAYS", "RFIDaystoRespond")
            .Column("JRDEFTO", "RFIDefaultTo")
            .Column("JDUAL", "DualJob")
            .Column("JCOMETH", "UsePJChangeManagement")
            .Column("JRWID", "RowID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRHeaderJobRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The PJ job of a JC job number, or null.</summary>
        public PJJob GetByJcJob(object jcJob)
        {
            PJJob job = Where(j => PervasiveTable.SameValue(j.Job, jcJob)).FirstOrDefault();
            if (job != null)
            {
                job.PrimaryKey = new PJJobKey { JobIndex = job.JobIndex };
            }

            return job;
        }
    }
}

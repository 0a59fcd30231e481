using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The PJ jobs (table PJM_MASTER_JOB) as a job drop-down lists them.
    /// </summary>
    public class PJJobDropdownRepository : PervasiveRepository<PJJobDropdown, PJJobDropdownKey>, IPJJobDropdownRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJJobDropdown), "PJM_MASTER_JOB")
            .Key("JID", "JobIndex")
            .Column("JID", "PrimaryKey.JobIndex");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJJobDropdownRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {        }

        /// <summary>Up to <paramref name="take"/> jobs from the key's job on, in index order.</summary>
        public IEnumerable<PJJobDropdown> Get(PJJobDropdownKey key, int take)
        {
            return Where(j => j.JobIndex >= key.JobIndex).OrderBy(j => j.JobIndex).Take(take).ToList();
        }

        /// <summary>The job of a JC job number, or null.</summary>
        public PJJobDropdown GetByJCJob(string jcJob)
        {
            var row = Table.Rows().FirstOrDefault(r => PervasiveTable.SameValue(r["JNUM"], jcJob));
            return row == null ? null : (PJJobDropdown)ColumnMap.FromRow(row);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JCMExtraListForPJF records of table JCM_MASTER_EXTRA.
    /// </summary>
    public class JCMExtraListForPJFRepository : PervasiveRepository<JCMExtraListForPJF, JCMExtraKey>, IJCMExtraListForPJFRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMExtraListForPJF), "JCM_MASTER_EXTRA")
            .Key("XJOB", "Job")
            .Key("EXTRA", "Extra")
            .Column("XDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMExtraListForPJFRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The extras of a job.</summary>
        public IEnumerable<JCMExtraListForPJF> GetListByJob(string job)
        {
            return Where(e => PervasiveTable.SameValue(e.Job, job));
        }

        /// <summary>Up to <paramref name="limit"/> extras of a job.</summary>
        public IEnumerable<JCMExtraListForPJF> GetListByJob(string job, int limit)
        {
            return GetListByJob(job).Take(limit);
        }
    }
}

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
    /// The JCExtraList records of table JCM_MASTER_EXTRA.
    /// </summary>
    public class JCExtraListRepository : PervasiveRepository<JCExtraList, JCJobExtraKey>, IJCExtraListRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCExtraList), "JCM_MASTER_EXTRA")
            .Key("XJOB", "Job")
            .Key("EXTRA", "Extra")
            .Column("XDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCExtraListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>True when the job has extras.</summary>
        public bool ExtraExistsForJob(string job)
        {
            return GetJCExtraListByJob(job).Any();
        }

        /// <summary>Every extra.</summary>
        public IEnumerable<JCExtraList> GetAllJCExtraList()
        {
            return GetAll();
        }

        /// <summary>Up to <paramref name="take"/> extras after the key.</summary>
        public IEnumerable<JCExtraList> GetAllJobExtrasGTKey(JCJobExtraKey key, int take)
        {
            return Page(e => ListKey.Of(e.Job, e.Extra), ListKey.Of(key.Job, key.Extra), take, true);
        }

        /// <summary>Up to <paramref name="take"/> extras before the key.</summary>
        public IEnumerable<JCExtraList> GetAllJobExtrasLTKey(JCJobExtraKey key, int take)
        {
            return Page(e => ListKey.Of(e.Job, e.Extra), ListKey.Of(key.Job, key.Extra), take, false);
        }

        /// <summary>The extras of a job.</summary>
        public IEnumerable<JCExtraList> GetJCExtraListByJob(string job)
        {
            return Where(e => PervasiveTable.SameValue(e.Job, job));
        }
    }
}

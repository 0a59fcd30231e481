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
    public class JCExtraSetupInitialListIndexRepository : PervasiveRepository<JCExtraList, JCJobExtraKey>, IJCExtraSetupInitialListIndexRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCExtraList), "JCM_MASTER_EXTRA")
            .Key("XJOB", "Job")
            .Key("EXTRA", "Extra");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCExtraSetupInitialListIndexRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The position in the extra list of the first extra at or after the key (job, then extra).</summary>
        public int GetInitialIndexValue(string key)
        {
            return GetAll().Count(e => string.CompareOrdinal(ListKey.Of(e.Job, e.Extra), (key ?? string.Empty).TrimEnd()) < 0);
        }
    }
}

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
    /// The JCMExtra records of table JCM_MASTER_EXTRA.
    /// </summary>
    public class JCMExtraForExistenceCheckRepository : PervasiveRepository<JCMExtra, JCMExtraKey>, IJCMExtraForExistenceCheckRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMExtra), "JCM_MASTER_EXTRA")
            .Key("XJOB", "PrimaryKey.Job")
            .Key("EXTRA", "PrimaryKey.Extra");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMExtraForExistenceCheckRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>True when the job has the extra.</summary>
        public bool Exists(string job, string extra)
        {
            return Table.Find(job, extra) != null;
        }
    }
}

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
    /// The JCMJob records of table JCM_MASTER_JOB.
    /// </summary>
    public class JCMJobRepository : PervasiveRepository<JCMJob, JCMJobKey>, IJCMJobRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMJob), "JCM_MASTER_JOB")
            .Key("JOB", "PrimaryKey.Job")
            .Column("JSTATUS", "Status");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMJobRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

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
    /// The JCJobThin records of table JCM_MASTER_JOB.
    /// </summary>
    public class JCJobThinRepository : PervasiveRepository<JCJobThin, JCJobThinKey>, IJCJobThinRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCJobThin), "JCM_MASTER_JOB")
            .Key("JOB", "PrimaryKey.Job")
            .Column("JEXTRAS", "Extras")
            .Column("JCERT", "Daily_Entry_Control");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCJobThinRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

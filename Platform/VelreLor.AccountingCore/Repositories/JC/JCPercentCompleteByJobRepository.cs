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
    /// The percent complete of the jobs.
    /// </summary>
    public class JCPercentCompleteByJobRepository : PervasiveRepository<JCPercentComplete, JCPercentCompleteByJobKey>, IJCPercentCompleteByJobRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCPercentComplete), "JCM_MASTER_JOB")
            .Key("JOB", "Job")
            .Column("JPCTCP", "Percent_Complete");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCPercentCompleteByJobRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The percent complete of a job, or null.</summary>
        public IJCPercentComplete Get(JCPercentCompleteByJobKey key)
        {
            return base.Get(key);
        }
    }
}

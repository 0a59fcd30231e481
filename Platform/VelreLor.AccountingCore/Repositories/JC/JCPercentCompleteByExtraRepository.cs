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
    /// The percent complete of the extras.
    /// </summary>
    public class JCPercentCompleteByExtraRepository : PervasiveRepository<JCPercentComplete, JCPercentCompleteByExtraKey>, IJCPercentCompleteByExtraRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCPercentComplete), "JCM_MASTER_EXTRA")
            .Key("XJOB", "Job")
            .Key("EXTRA", "Extra")
            .Column("XPCTCP", "Percent_Complete");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCPercentCompleteByExtraRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The percent complete of an extra, or null.</summary>
        public IJCPercentComplete Get(JCPercentCompleteByExtraKey key)
        {
            return base.Get(key);
        }
    }
}

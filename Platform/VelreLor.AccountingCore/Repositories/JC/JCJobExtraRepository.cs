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
    /// The JCJobExtra records of table JCM_MASTER_EXTRA.
    /// </summary>
    public class JCJobExtraRepository : PervasiveRepository<JCJobExtra, JCJobExtraKey>, IJCJobExtraRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCJobExtra), "JCM_MASTER_EXTRA")
            .Key("XJOB", "PrimaryKey.Job")
            .Key("EXTRA", "PrimaryKey.Extra")
            .Column("XJOB", "Job")
            .Column("XSTATUS", "Status")
            .Column("XTOTEST", "TotalEstimate")
            .Column("XREVCOM", "RevisedCommitment")
            .Column("XJTDCST", "JTDCost")
            .Column("XJTDBIL", "JTDWorkBilled")
            .Column("XDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCJobExtraRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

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
    /// The JCJobCostCode records of table JCM_MASTER_COST_CODE.
    /// </summary>
    public class JCJobCostCodeRepository : PervasiveRepository<JCJobCostCode, JCJobCostCodeKey>, IJCJobCostCodeRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCJobCostCode), "JCM_MASTER_COST_CODE")
            .Key("PJOB", "PrimaryKey.Job")
            .Key("PEXTRA", "PrimaryKey.Extra")
            .Key("PHASE", "PrimaryKey.CostCode")
            .Column("PJOB", "Job")
            .Column("PEXTRA", "Extra")
            .Column("PHASE", "CostCode")
            .Column("PDESC", "Description")
            .Column("PGPHASE", "GroupCostCode")
            .Column("PSTATUS", "Status")
            .Column("PCTYPE", "AccumulateAs")
            .Column("PCSTACC", "CostAccount")
            .Column("PUDESC", "CostUnitDescription")
            .Column("PTAXEX", "ExemptStatus")
            .Column("PSNDBL", "SendCosttoBillings")
            .Column("PUEWSL", "UseEmplWorkStateLocal")
            .Column("PPUDESC", "ProductionUnitDesc")
            .Column("PTOTEST", "TotalEstimate")
            .Column("PREVCOM", "RevisedCommitment")
            .Column("PJTDCST", "JTDCost")
            .Column("PJTDBIL", "JTDWorkBilled");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCJobCostCodeRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Sets a new cost code's values to the defaults: blank texts, zero amounts, open.</summary>
        public void Initialize(JCJobCostCode costCode)
        {
            Defaults.Initialize(costCode);
        }
    }
}

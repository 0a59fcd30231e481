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
    /// The JCMCostCode records of table JCM_MASTER_COST_CODE.
    /// </summary>
    public class JCMCostCodeRepository : PervasiveRepository<JCMCostCode, JCMCostCodeKey>, IJCMCostCodeRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCostCode), "JCM_MASTER_COST_CODE")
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
            .Column("PPCTCP", "PercentComplete")
            .Column("PPUIPLC", "JTDProductionUnits")
            .Column("PTOTEST", "TotalEstimate")
            .Column("PREVCOM", "RevisedCommitment")
            .Column("PJTDCST", "JTDCost")
            .Column("PJTDBIL", "JTDWorkBilled");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCostCodeRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The length of the column that holds an entity member.</summary>
        public int GetFieldLength<T>(string member)
        {
            return FieldLengths.Of(Map, member);
        }

        /// <summary>The cost codes of a job.</summary>
        public IEnumerable<JCMCostCode> GetListByJob(string job)
        {
            return Where(c => PervasiveTable.SameValue(c.PrimaryKey.Job, job));
        }

        /// <summary>Up to <paramref name="limit"/> cost codes of a job.</summary>
        public IEnumerable<JCMCostCode> GetListByJob(string job, int limit)
        {
            return GetListByJob(job).Take(limit);
        }

        /// <summary>The cost codes of a job's extra that are (or are not) group cost codes.</summary>
        public IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupCostCode)
        {
            var groups = new HashSet<string>(Table.Rows().Where(r => r["PGPHASE"] is bool && (bool)r["PGPHASE"]).Select(r => ListKey.Of(r["PJOB"].ToString(), r["PEXTRA"].ToString(), r["PHASE"].ToString())));
            return Where(c => PervasiveTable.SameValue(c.PrimaryKey.Job, job) && PervasiveTable.SameValue(c.PrimaryKey.Extra, extra)
                && groups.Contains(ListKey.Of(c.PrimaryKey.Job, c.PrimaryKey.Extra, c.PrimaryKey.CostCode)) == groupCostCode);
        }

        /// <summary>Up to <paramref name="limit"/> of those cost codes.</summary>
        public IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupCostCode, int limit)
        {
            return GetListByJobAndExtraAndGroupCostCode(job, extra, groupCostCode).Take(limit);
        }
    }
}

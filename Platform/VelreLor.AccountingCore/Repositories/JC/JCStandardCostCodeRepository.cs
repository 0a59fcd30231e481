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
    /// The JCStandardCostCode records of table JCM_MASTER_STANDARD_COST_CODE.
    /// </summary>
    public class JCStandardCostCodeRepository : PervasiveRepository<JCStandardCostCode, string>, IJCStandardCostCodeRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCStandardCostCode), "JCM_MASTER_STANDARD_COST_CODE")
            .Key("SPHASE", "CostCode")
            .Column("SDESC", "Description")
            .Column("SACCAS", "AccumulateAs")
            .Column("SGROUP", "GroupCostCode")
            .Column("SCSTA", "CostAccountA")
            .Column("SCSTB", "CostAccountB")
            .Column("SCSTC", "CostAccountC")
            .Column("SCUDESC", "CostUnitDescription")
            .Column("SEXEMPT", "ExemptStatus")
            .Column("SPUDESC", "ProductionUnitDesc")
            .Column("SSNDBIL", "SendCosttoBillings")
            .Column("SUSEWS", "UseEmployeeWorkState")
            .Column("SCAT1", "Category1")
            .Column("SCAT2", "Category2")
            .Column("SCAT3", "Category3")
            .Column("SCAT4", "Category4")
            .Column("SCAT5", "Category5")
            .Column("SCAT6", "Category6")
            .Column("SCAT7", "Category7")
            .Column("SCAT8", "Category8")
            .Column("SCAT9", "Category9")
            .Column("SCAT10", "Category10")
            .Column("SCAT11", "Category11")
            .Column("SCAT12", "Category12")
            .Column("SUDESC1", "UnitDescription1")
            .Column("SUDESC2", "UnitDescription2")
            .Column("SUDESC3", "UnitDescription3")
            .Column("SUDESC4", "UnitDescription4")
            .Column("SUDESC5", "UnitDescription5")
            .Column("SUDESC6", "UnitDescription6")
            .Column("SUDESC7", "UnitDescription7")
            .Column("SUDESC8", "UnitDescription8")
            .Column("SUDESC9", "UnitDescription9")
            .Column("SUDESC10", "UnitDescription10")
            .Column("SUDESC11", "UnitDescription11")
            .Column("SUDESC12", "UnitDescription12");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCStandardCostCodeRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Takes a standard category off every standard cost code that lists it.</summary>
        public void RemoveStandardCategoryFromAllStandardCostCodes(string category)
        {
            foreach (JCStandardCostCode costCode in GetAll())
            {
                bool changed = false;
                for (int i = 1; i <= 12; i++)
                {
                    string member = "Category" + i;
                    if (PervasiveTable.SameValue(ColumnMap.GetMember(costCode, member), category) && !string.IsNullOrEmpty(category))
                    {
                        ColumnMap.SetMember(costCode, member, string.Empty);
                        changed = true;
                    }
                }

                if (changed)
                {
                    Update(costCode);
                }
            }
        }
    }
}

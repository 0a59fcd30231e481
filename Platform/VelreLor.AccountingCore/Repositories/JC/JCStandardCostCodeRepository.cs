/*
 * Maps the JCStandardCostCode entity onto table JCM_MASTER_STANDARD_COST_CODE, keyed by SPHASE,
 * with twelve numbered category slots (SPCAT1 to SPCAT12) and twelve unit descriptions beside
 * them. Reads, adds and updates come from the PervasiveRepository base through the column map. The
 * one method of its own walks the stored cost codes, blanks any category slot that holds a given
 * category, and writes back only the records it changed.
 */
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
            .Column("SPDESC", "Description")
            .Column("SPCTYPE", "AccumulateAs")
            .Column("SPGPHAS", "GroupCostCode")
            .Column("SPCACCA", "CostAccountA")
            .Column("SPCACCB", "CostAccountB")
            .Column("SPCACCC", "CostAccountC")
            .Column("SPCUDSC", "CostUnitDescription")
            .Column("SPTAXEX", "ExemptStatus")
            .Column("SPUDESC", "ProductionUnitDesc")
            .Column("SPSNDBL", "SendCosttoBillings")
            .Column("SPUEWSL", "UseEmployeeWorkState")
            .Column("SPCAT1", "Category1")
            .Column("SPCAT2", "Category2")
            .Column("SPCAT3", "Category3")
            .Column("SPCAT4", "Category4")
            .Column("SPCAT5", "Category5")
            .Column("SPCAT6", "Category6")
            .Column("SPCAT7", "Category7")
            .Column("SPCAT8", "Category8")
            .Column("SPCAT9", "Category9")
            .Column("SPCAT10", "Category10")
            .Column("SPCAT11", "Category11")
            .Column("SPCAT12", "Category12")
            .Column("SPUD1", "UnitDescription1")
            .Column("SPUD2", "UnitDescription2")
            .Column("SPUD3", "UnitDescription3")
            .Column("SPUD4", "UnitDescription4")
            .Column("SPUD5", "UnitDescription5")
            .Column("SPUD6", "UnitDescription6")
            .Column("SPUD7", "UnitDescription7")
            .Column("SPUD8", "UnitDescription8")
            .Column("SPUD9", "UnitDescription9")
            .Column("SPUD10", "UnitDescription10")
            .Column("SPUD11", "UnitDescription11")
            .Column("SPUD12", "UnitDescription12");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCStandardCostCodeRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Takes a standard category off every standard cost code that lists it.</summary>
        public void RemoveStandardCategoryFromAllStandardCostCodes(string category)
        {
            // Each record that GetAll returns is checked on its own and written back at most once.
            foreach (JCStandardCostCode costCode in GetAll())
            {
                // Marks whether any slot was cleared, so a record with two matching slots still
                // costs one Update and an untouched record costs none.
                bool changed = false;
                // The bounds 1 to 12 match Category1 to Category12 in the column map, so a new
                // slot there would need this limit raised too.
                for (int i = 1; i <= 12; i++)
                {
                    // Slots are reached by member name through the column map, so the CategoryN
                    // property names must keep this form.
                    string member = "Category" + i;
                    // A null or empty category clears nothing, even in blank slots. Example: with
                    // category LAB held in Category3 and Category7, both slots are cleared.
                    if (PervasiveTable.SameValue(ColumnMap.GetMember(costCode, member), category) && !string.IsNullOrEmpty(category))
                    {
                        // The slot gets an empty string, not null.
                        ColumnMap.SetMember(costCode, member, string.Empty);
                        changed = true;
                    }
                }

                // Records that listed the category nowhere are not written.
                if (changed)
                {
                    Update(costCode);
                }
            }
        }
    }
}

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
    /// The percent complete and production units in place of the cost codes.
    /// </summary>
    public class JCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository : PervasiveRepository<JCPercentCompleteAndProductionUnitsInPlaceByCostCode, JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey>, IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCPercentCompleteAndProductionUnitsInPlaceByCostCode), "JCM_MASTER_COST_CODE")
            .Key("PJOB", "PrimaryKey.Job")
            .Key("PEXTRA", "PrimaryKey.Extra")
            .Key("PHASE", "PrimaryKey.Cost_Code")
            .Column("PPCTCP", "Percent_Complete")
            .Column("PPUIPLC", "JTD_Production_Units")
            .Column("PPUDESC", "Production_Unit_Desc");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

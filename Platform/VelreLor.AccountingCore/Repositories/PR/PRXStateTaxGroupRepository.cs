using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the PRXStateTaxGroup rows of the company (PRX_TAX_STATE_TAX_GROUP).
    /// </summary>
    public class PRXStateTaxGroupRepository : PervasiveRepository<PRXStateTaxGroup, string>, IPRXStateTaxGroupRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PRXStateTaxGroup), "PRX_TAX_STATE_TAX_GROUP")
            .Key("STGRP", "Tax_Group")
            .Column("STDESC", "Description");

        /// <summary>Reads the company's data folder.</summary>
        public PRXStateTaxGroupRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the PRXLocalTaxGroup rows of the company (PRX_TAX_LOCAL_TAX_GROUP).
    /// </summary>
    public class PRXLocalTaxGroupRepository : PervasiveRepository<PRXLocalTaxGroup, string>, IPRXLocalTaxGroupRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PRXLocalTaxGroup), "PRX_TAX_LOCAL_TAX_GROUP")
            .Key("LTGRP", "Tax_Group")
            .Column("LTDESC", "Description");

        /// <summary>Reads the company's data folder.</summary>
        public PRXLocalTaxGroupRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

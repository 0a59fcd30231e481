using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the TXTaxGroupList rows of the company (TXM_MASTER_TAX_GROUP_GENERAL).
    /// </summary>
    public class TXTaxGroupListRepository : PervasiveRepository<TXTaxGroupList, string>, ITXTaxGroupListRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(TXTaxGroupList), "TXM_MASTER_TAX_GROUP_GENERAL")
            .Key("GTAXGRP", "TaxGroup")
            .Column("GDESC", "Description");

        /// <summary>Reads the company's data folder.</summary>
        public TXTaxGroupListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every row of the list.</summary>
        public IEnumerable<TXTaxGroupList> GetAllTXTaxGroupList()
        {
            return GetAll();
        }
    }
}

using System.Data;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The tax groups of table TXM_MASTER_TAX_GROUP_GENERAL: each group's total percent (a whole number, 8 for 8%).
    /// </summary>
    public class TXMMasterTaxGroupGeneralRepository : ITXMMasterTaxGroupGeneralRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the table in the host's data folder.</summary>
        public TXMMasterTaxGroupGeneralRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "TXM_MASTER_TAX_GROUP_GENERAL", "GTAXGRP");
        }

        /// <summary>The tax group, or null.</summary>
        public ITXMMasterTaxGroupGeneral Get(TXMMasterTaxGroupGeneralKey key)
        {
            DataRow row = _table.Find(key.Tax_Group);
            return row == null ? null : new TaxGroup { Total_Group_Percent = (double)ColumnMap.ConvertValue(row["GTOTPCT"], typeof(double)) };
        }

        /// <summary>A tax group as the services read it.</summary>
        private sealed class TaxGroup : ITXMMasterTaxGroupGeneral
        {
            public double Total_Group_Percent { get; set; }
        }
    }
}

using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA.Provider;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the AP tax groups (TXM_MASTER_TAX_GROUP_GENERAL) from the company's store.
    /// </summary>
    public class APTaxGroupSQLRepository : IAPTaxGroupSQLRepository
    {
        private readonly string _database;

        /// <summary>Reads the store of the connection's database.</summary>
        public APTaxGroupSQLRepository(ISQLConnection connection)
        {
            _database = connection.Database;
        }

        /// <summary>One entry per tax group the store holds (the search names no filter).</summary>
        public IEnumerable<APMTaxGroupDTO> GetList(APMTaxGroupListSearchDTO search)
        {
            DataTable table = CompanyStore.Open(_database).GetTable("TXM_MASTER_TAX_GROUP_GENERAL", false);
            if (table == null)
            {
                return new List<APMTaxGroupDTO>();
            }

            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => new APMTaxGroupDTO { TaxGroup = Text(r, "GTAXGRP"), Description = Text(r, "GDESC") }).ToList();
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? (row[column] as string)?.TrimEnd() : null;
        }
    }
}

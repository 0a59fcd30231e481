using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Searches the JC commitments of the replica.
    /// </summary>
    public class JCMCommitmentListViewSQLRepository : ReplicaRepository, IJCMCommitmentListViewSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public JCMCommitmentListViewSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// A page of the commitments of the search's job and vendor (each only when given), ordered by commitment or
        /// description as the search asks.
        /// </summary>
        public JCMCommitmentListReturnDTO AdvancedSearch(JCMCommitmentAdvancedSearchDTO search)
        {
            IEnumerable<JCMCommitmentListItemDTO> items = new PervasiveTable(Database, "JCM_MASTER_COMMITMENT", "UCOMMIT").Rows()
                .Where(r => (string.IsNullOrEmpty(search.Job) || Same(Text(r["UJOB"]), search.Job)) && (string.IsNullOrEmpty(search.Vendor) || Same(Text(r["UVENDOR"]), search.Vendor)))
                .Select(r => new JCMCommitmentListItemDTO { Commitment = Text(r["UCOMMIT"]), Description = Text(r["UDESC"]) });
            return new JCMCommitmentListReturnDTO { Items = ReplicaPage.Of(items, search.SortField ?? nameof(JCMCommitmentListItemDTO.Commitment), search.SortDirection, search.Skip, search.Take) };
        }

        /// <summary>The commitment items found (the result carries no rows).</summary>
        public JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO search)
        {
            return new JCMCommitmentItemListReturnDTO();
        }

        private static string Text(object value)
        {
            return ((string)ColumnMap.ConvertValue(value, typeof(string)) ?? string.Empty).TrimEnd();
        }
    }
}

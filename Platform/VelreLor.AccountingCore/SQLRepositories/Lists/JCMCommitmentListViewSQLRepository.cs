using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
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

        /// <summary>A page of the items of the search's commitment (of its job only, when given), by item number.</summary>
        public JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO search)
        {
            IEnumerable<JCMCommitmentItemListItemDTO> items = new PervasiveTable(Database, "JCM_MASTER_COMMITMENT_ITEM").Rows()
                .Select(r => (JCMCommitmentItem)JCMCommitmentItemRepository.ColumnMap.FromRow(r))
                .Where(i => Same(i.Commitment, search.Commitment) && (string.IsNullOrEmpty(search.Job) || Same(i.Job, search.Job)))
                .Select(i => new JCMCommitmentItemListItemDTO
                {
                    Commitment = i.Commitment?.TrimEnd(), ItemNumber = i.Item_Number, Description = i.Description?.TrimEnd(), Job = i.Job?.TrimEnd(), Extra = i.Extra?.TrimEnd(),
                    CostCode = i.Cost_Code?.TrimEnd(), Category = i.Category?.TrimEnd(), Units = i.Units, UnitCost = i.Unit_Cost, Amount = i.Amount,
                });
            return new JCMCommitmentItemListReturnDTO { Items = ReplicaPage.Of(items, nameof(JCMCommitmentItemListItemDTO.ItemNumber), SortDirection.ASC, search.Skip, search.Take) };
        }

        private static string Text(object value)
        {
            return ((string)ColumnMap.ConvertValue(value, typeof(string)) ?? string.Empty).TrimEnd();
        }
    }
}

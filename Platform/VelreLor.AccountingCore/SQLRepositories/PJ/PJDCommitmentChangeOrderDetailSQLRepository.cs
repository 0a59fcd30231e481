/*
 * Returns one page of commitment change order lines from the data folder's store, as item objects.
 * Search filters the lines by the search's change order index, maps each line to an item, and
 * hands the items to ReplicaPage.Of with a fixed sort and the search's Skip and Take.
 */
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Searches the lines of the commitment change orders (PJD_DOCUMENT_COMMITMENT_CO_DETAIL) of the company's store.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailSQLRepository : IPJDCommitmentChangeOrderDetailSQLRepository
    {
        private readonly PJDCommitmentChangeOrderDetailRepository _details;

        /// <summary>Reads the commitment change order lines of the host's data folder.</summary>
        public PJDCommitmentChangeOrderDetailSQLRepository(IVirtualDataFolder dataFolder)
        {
            // Created once in the constructor and reused by every Search call.
            _details = new PJDCommitmentChangeOrderDetailRepository(dataFolder);
        }

        /// <summary>A page of the lines of the search's commitment change order (of every one for 0), by index.</summary>
        public PJDCommitmentChangeOrderDetailListReturnDTO Search(PJDCommitmentChangeOrderDetailListSearchDTO search)
        {
            // A commitmentCOIndex of zero is the "all" case and keeps every line; any other value
            // keeps only the lines whose Commitment_CO_Index equals it. The filter and the
            // projection are deferred LINQ, so they run when ReplicaPage.Of enumerates them.
            var details = _details.GetAll().Where(d => search.commitmentCOIndex.Equals(0d) || d.Commitment_CO_Index.Equals(search.commitmentCOIndex))
                .Select(d => new PJDCommitmentChangeOrderDetailItemDTO
                {
                    CommitmentCODetailIndex = d.Commitment_CO_Detail_Index,
                    CommitmentCOIndex = d.Commitment_CO_Index,
                    Commitment = d.Commitment,
                    CommitmentItem = d.Commitment_Item,
                    Description = d.Description,
                    Job = d.Job,
                    Extra = d.Extra,
                    CostCode = d.Cost_Code,
                    Category = d.Category,
                    Units = d.Units,
                    UnitCost = d.Unit_Cost,
                    UnitDescription = d.Unit_Description,
                    TaxGroup = d.Tax_Group,
                    PreTaxAmount = d.Pre_Tax_Amount,
                    Tax = d.Tax,
                    Amount = d.Amount,
                });
            // The sort column is fixed to the line index, ascending, and is named with nameof so
            // it follows a rename of the item member. Only Skip and Take come from the search.
            return new PJDCommitmentChangeOrderDetailListReturnDTO
            {
                Items = ReplicaPage.Of(details, nameof(PJDCommitmentChangeOrderDetailItemDTO.CommitmentCODetailIndex), SortDirection.ASC, search.Skip, search.Take),
            };
        }
    }
}

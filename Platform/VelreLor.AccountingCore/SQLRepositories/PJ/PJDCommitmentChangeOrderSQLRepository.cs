/*
 * Lists commitment change orders from the data folder's store, optionally filtered by status name.
 * Each record becomes an item that carries its numeric status and also that status's enum
 * description as text. The filter compares against that text, so it can only run after the
 * projection. The result is sorted by job index, then commitment, then number sort key, and is
 * returned as one unpaged list.
 */
using System;
using System.Globalization;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Searches the commitment change orders (PJD_DOCUMENT_COMMITMENT_CO) of the company's store.
    /// </summary>
    public class PJDCommitmentChangeOrderSQLRepository : IPJDCommitmentChangeOrderSQLRepository
    {
        private readonly PJDCommitmentChangeOrderRepository _changeOrders;

        /// <summary>Reads the commitment change orders of the host's data folder.</summary>
        public PJDCommitmentChangeOrderSQLRepository(IVirtualDataFolder dataFolder)
        {
            // Created once per repository and shared by all Search calls.
            _changeOrders = new PJDCommitmentChangeOrderRepository(dataFolder);
        }

        /// <summary>The commitment change orders of the search's statuses (every one when it names none), by job, commitment and number.</summary>
        public PJDCommitmentChangeOrderSearchResult Search(PJDCommitmentChangeOrderListSearchDTO search)
        {
            // StatusText casts the numeric Status to PJCommitmentChangeOrderStatusEnum and takes
            // its description. A search status matches that text in any letter case. When Statuses
            // is null or empty, every item is kept. Nothing runs yet: the Where only builds a
            // deferred query.
            var items = _changeOrders.GetAll().Select(c => new PJDCommitmentChangeOrderItemDTO
            {
                ActualStatus = c.Actual_Status,
                ApprovedAmount = c.Approved_Amount,
                CCOMiscText = c.CCO_Misc_Text,
                Commitment = c.Commitment,
                CommitmentCOIndex = c.Commitment_CO_Index,
                CommitmentIndex = c.Commitment_Index,
                Date = c.Date,
                DateStamp = c.DateTimeStamp.ToString("M/d/yyyy", CultureInfo.InvariantCulture),
                TimeStamp = c.DateTimeStamp.ToString("H:m:s", CultureInfo.InvariantCulture),
                Description = c.Description,
                Job = c.Job,
                JobIndex = c.Job_Index,
                Notes = c.Notes,
                NotIssuedAmount = c.Not_Issued_Amount,
                Number = c.Number,
                NumberSortKey = c.Number_Sort_Key,
                OperatorStamp = c.Operator_Stamp,
                PendingAmount = c.Pending_Amount,
                PrevApprovedStatus = c.Prev_Approved_Status,
                ReleaseToAccounting = c.Release_to_Accounting,
                ReviseCommitment = c.Revise_Commitment,
                RevisedCommitmentDate = c.Revised_Commitment_Date,
                RevisedCommitmentTime = c.Revised_Commitment_Time,
                RevisedCompletionDate = c.Revised_Completion_Date,
                RowID = c.Row_ID,
                ScheduleImpact = c.Schedule_Impact,
                Scope = c.Scope,
                SignedDate = c.Signed_Date,
                Status = c.Status,
                StatusText = ((PJCommitmentChangeOrderStatusEnum)c.Status).GetDescription(),
                Total = c.Total,
                Vendor = c.Vendor,
            }).Where(c => search.Statuses == null || search.Statuses.Count == 0 || search.Statuses.Any(s => string.Equals(s, c.StatusText, StringComparison.OrdinalIgnoreCase)));
            // ToList runs the projection, the filter and the sort in one pass. Commitment and
            // NumberSortKey are compared ordinally, so for example "A10" sorts before "B2"
            // whatever the culture.
            return new PJDCommitmentChangeOrderSearchResult
            {
                Items = items.OrderBy(c => c.JobIndex).ThenBy(c => c.Commitment, StringComparer.Ordinal).ThenBy(c => c.NumberSortKey, StringComparer.Ordinal).ToList(),
            };
        }
    }
}

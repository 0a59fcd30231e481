/*
 * Checks a commitment change order search request, throwing on a null request and on the first
 * status that is not one of five accepted names.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Validator;
using System.Linq;
using SUDA = Sage.SUDA;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validate the prefill data for the operation requests
    /// </summary>
    public class PJDCommitmentChangeOrderSQLServiceValidator : IPJDCommitmentChangeOrderSQLServiceValidator
    {
        /// <summary>
        /// Validates the PJDCommitmentChangeOrderListSearchDTO.
        /// </summary>
        /// <param name="dto">The dto.</param>
        public void ValidateSearch(PJDCommitmentChangeOrderListSearchDTO dto)
        {
            if (dto == null)
            {
                throw new System.ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Both sides are upper-cased with the invariant culture, so the match ignores case:
            // "not issued" and "NOT ISSUED" pass, but a different spacing such as "NotIssued" does
            // not.
            var validateStatuses = new[]
            {
                "Approved".ToUpperInvariant(),
                "Denied".ToUpperInvariant(),
                "Not Issued".ToUpperInvariant(),
                "Pending".ToUpperInvariant(),
                "Voided".ToUpperInvariant()
            };
            // A null Statuses list skips the check; otherwise the exception thrown inside the
            // lambda ends the loop at the first bad entry.
            dto.Statuses?.ForEach(
                (status) =>
                {
                    if (!validateStatuses.Contains(status.ToUpperInvariant()))
                    {
                        throw new ValidationException(ValidationMessages.InvalidCCOStatus);
                    }
                });
        }
    }
}

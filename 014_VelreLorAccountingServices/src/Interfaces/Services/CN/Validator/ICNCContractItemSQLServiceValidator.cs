/*
 * Validation contract for contract item lookups: ValidateContract returns message strings, while
 * the multi-record existence check, the prefill request check and the job check return nothing.
 * The contract item service's documentation points to CheckExistingValidation for multi-record
 * lookups.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services.CN.Validator
{
    public interface ICNCContractItemSQLServiceValidator
    {
        IEnumerable<string> ValidateContract(string contract);

        /// <summary>
        /// Validates multiple records
        /// </summary>
        /// <param name="request"></param>
        void CheckExistingValidation(CheckContractItemDTO request);

        /// <summary>
        /// Validate CNGetContractItemForPrefillDTO.
        /// </summary>
        /// <param name="request"></param>
        void ValidateGetContractItemForPrefill(CNGetContractItemForPrefillDTO request);

        void ValidateJob(string JCJob);
    }
}

using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    /// <summary>
    /// Change request validation; the void members throw, while the enumerable members return
    /// messages.
    /// </summary>
    public interface IPJChangeRequestSQLServiceValidator
    {
        /// <summary>
        /// Validates the provided Change Request summary object for retrieving add-ons associated to the Change Request.
        /// </summary>
        /// <param name="request">The summary data to verify.</param>
        /// <returns>An enumeration of 0 or more error messages as strings.</returns>
        IEnumerable<string> ValidateAddOnRequest(PJCRPriceCostEstimateListDTO request);

        /// <summary>
        /// Change request and document indexes are checked by separate methods.
        /// </summary>
        void ValidateChangeRequestIndex(double changeRequestIndex);

        void ValidateDocumentIndex(double documentIndex);

        /// <summary>
        /// Validate the PJChangeRequestExistingNumberDTO.
        /// </summary>
        /// <param name="request">The request to use to validate.</param>
        void ValidateExistingNumberInput(PJChangeRequestExistingNumberDTO request);

        /// <summary>
        /// Throws when the job is not valid.
        /// </summary>
        void ValidateJob(string job);
        /// <summary>
        /// Returns messages; an empty sequence means the request is valid.
        /// </summary>
        IEnumerable<string> ValidateRequest(PJChangeRequestListDTO request);
    }
}

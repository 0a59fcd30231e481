/*
 * Declares checks for saving, deleting and valuing pricing grid lines and their document contacts,
 * plus a helper that turns a message into user-facing text.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDCRGridLineServiceValidator
    {
        void ValidateSaveRequest(PJDCRPricingGridLineDTO request);
        /// <summary>
        /// Takes the already loaded change request, its total and a detail line count, so the
        /// caller must fetch these before calling.
        /// </summary>
        void ValidateExistenceConcurrencyPricingMethod(PJDCRPricingGridLineDTO request, PJChangeRequest pjCREntity, PJChangeRequestTotal pjCRTotal, int detailLineCount);
        void ValidateExistingPricingLine(PJDCRPricingGridLineDTO request, PJChangeRequestDetail pjdExistingPricingLine);
        void ValidatePricingGridLineValues(PJChangeRequestDetail pjChangeRequestDetail);
        void ValidateDeletePricingGridLineRequest(PJCRDeleteDetailDTO request);
        void ValidateDocumentContactsForPricingLine(PJDCRPricingGridLineDTO request);
        string UserFacingErrorMessage(string message);
    }
}

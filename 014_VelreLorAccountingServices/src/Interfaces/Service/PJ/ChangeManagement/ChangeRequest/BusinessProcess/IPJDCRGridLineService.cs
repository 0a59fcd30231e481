/*
 * Declares the pricing grid line operations of a change request: creating a blank line for an
 * index, saving or deleting a line, updating document contacts, and recomputing totals.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using System.Collections.Generic;

    /// <summary>
    /// Service for the grid lines methods for Change Requests
    /// </summary>
    public interface IPJDCRGridLineService
    {
        void SavePricingGridLine(PJDCRPricingGridLineDTO request);

        void DeletePricingGridLine(PJCRDeleteDetailDTO request);

        PJDCRPricingGridLineDTO NewPricingGridLine(double changeRequestIndex);

        void UpdateDocumentContacts(IList<PJChangeRequestDetail> pjCRDetailList, PJDCRPricingGridLineDTO pricingLineDTO);

        /// <summary>
        /// Takes the current and original detail lists side by side, together with the add-ons and
        /// the total record.
        /// </summary>
        void CalculateTotalsAndSave(PJChangeRequest pjChangeRequestEntity, IEnumerable<PJChangeRequestDetail> pjCRDetailList, IEnumerable<PJChangeRequestDetail> originalDetailList, IEnumerable<PJDAddOn> pjCRAddOnList, PJChangeRequestTotal pjCRTotal);
    }
}

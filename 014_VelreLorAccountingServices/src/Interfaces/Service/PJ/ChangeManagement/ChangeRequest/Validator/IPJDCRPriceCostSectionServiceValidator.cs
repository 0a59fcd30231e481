/*
 * Declares a price and cost section save check that returns a list of error DTOs.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDCRPriceCostSectionServiceValidator
    {
        /// <summary>
        /// Because these are out parameters, every normal return must assign the change request,
        /// total, details and add-ons.
        /// </summary>
        IList<PJCRSavePriceCostSectionErrorDTO> ValidateSavePriceCostSection(
            PJCRSavePriceCostSectionDTO request,
            out PJChangeRequest changeRequest,
            out PJChangeRequestTotal total,
            out IEnumerable<PJChangeRequestDetail> details,
            out IEnumerable<PJDAddOn> addOns);    
    }
}

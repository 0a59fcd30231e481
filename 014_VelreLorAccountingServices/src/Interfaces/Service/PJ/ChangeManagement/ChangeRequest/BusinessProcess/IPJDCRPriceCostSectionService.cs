namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    using System.Collections.Generic;
    using VelreLor.AccountingCore.DTO;

    /// <summary>
    /// Service for the Price and Cost section for Change Requests
    /// </summary>
    public interface IPJDCRPriceCostSectionService
    {
        /// <summary>
        /// Returns per-field errors; an empty result means the save had no errors.
        /// </summary>
        IEnumerable<PJCRSavePriceCostSectionErrorDTO> SavePriceCostSection(PJCRSavePriceCostSectionDTO request);
    }
}

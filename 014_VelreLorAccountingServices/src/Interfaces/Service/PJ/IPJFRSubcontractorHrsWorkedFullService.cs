/*
 * Declares get by key, list by subcontractor index, remove through a delete DTO, and save for
 * subcontractor hours-worked records.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using System.Collections.Generic;

    public interface IPJFRSubcontractorHrsWorkedFullService
    {
        PJFRSubcontractorHrsWorked Get(PJFRSubcontractorHrsWorkedKey key);

        IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractorIndex);

        void Remove(PJFRSubcontractorHrsWorkedDeleteDTO subcontractHoursWorkedDeleteDTO);

        /// <summary>
        /// Takes a PJFRSubcontractorHrsWorkedSave and returns a PJFRSubcontractorHrsWorked.
        /// </summary>
        PJFRSubcontractorHrsWorked Save(PJFRSubcontractorHrsWorkedSave entity);
    }
}

using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Add-ons on change requests, prefilled from the job.
    /// </summary>
    public interface IPJDAddOnService
    {
        /// <summary>
        /// Method to save the AddOn Prefill data, which includes creating a PJDAddOn record and also a PJChangeRequestDetail(because
        /// the PJDAddOnID is a foreign key in the PJChangeRequestDetail table, in current SYSTEM SPEC. 
        /// </summary>
        /// <param name="addOnPrefillList">A list of all the active PJDCRAddOnPrefills in the CR Job</param>
        /// <param name="job">Names this CR's Job</param>
        /// <param name="jobIndex">The PJJobIndex created when the user chose their job in the CR Grid.This value is forwarded to the PJDAddOns as they are created</param>
        void CreateAddOnDataFromAddOnPrefills(IList<PJDAddOn> addOnPrefillList, string job, double jobIndex, double changeRequestIndex, string contract, string contractItem);

        /// <summary>
        /// Method to retrieve a list of all AddOn Prefill data as a collection of PJDAddOn in order to be sorted correctly.
        /// </summary>
        /// <param name="jobIndex">The PJJobIndex created when the user chose their job in the CR Grid.</param>
        /// <returns>returns the list of PJCRAddOnPrefills which correspond to the PJJobIndex</returns>
        IList<PJDAddOn> GetPrefillList(double jobIndex);

        /// <summary>
        /// Method to return the list of PJDAddOns in the given Change Request.
        /// </summary>
        /// <param name="crIndex">The given Change Request in which the PJDAddOn record sought is a foreign key.</param>
        /// <returns>PJDAddOn entity</returns>
        IEnumerable<PJDAddOn> GetAddOnList(double crIndex);

        /// <summary>
        /// Updates a single add-on record.
        /// </summary>
        void Update(PJDAddOn entity);

        /// <summary>
        /// Removes one add-on line from the grid.
        /// </summary>
        void DeleteAddOnGridLine(PJCRDeleteAddOnDTO entity);

        /// <summary>
        /// Saves one add-on line from the grid.
        /// </summary>
        void SaveAddOnGridLine(PJDCRAddOnGridLineDTO entity);
    }
}

using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Change request reads, together with their contacts and add-ons.
    /// </summary>
    public interface IPJChangeRequestSQLService
    {
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList GetChangeRequests(PJChangeRequestListDTO selectProperties);

        /// <summary>
        /// Returns the count of change requests that are not signed off.
        /// </summary>
        long GetUnapprovedCount(string job);

        /// <summary>
        /// Used to catch a change request number that is already taken before it is saved.
        /// </summary>
        PJChangeRequestExistingNumberOutputDTO CheckIfNumberExist(PJChangeRequestExistingNumberDTO request);

        /// <summary>
        /// Checks to see if a Change Request record exists in the PJD DOCUMENT CHANGE REQUEST table with
        /// the provided Document Index value.
        /// </summary>
        /// <param name="crIndex">The Document Index value on the Change Request object.</param>
        bool Exists(double crIndex);

        /// <summary>
        /// Returns a list of Distribution Contact records based upon the Document Index (ID) field from the table and not the distribution code, therefore it's a
        /// child to parent relationship.
        /// </summary>
        /// <param name="documentIndex">The Change Request Index (ID) of the document you want to retrieve the Distribution Contacts for.</param>
        IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetContactRecordsByID(double documentIndex);

        /// <summary>
        /// This method will retreive all Change Request Add Ons that do not have a Distribution Override.
        /// </summary>
        PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList GetChangeRequestAddOns(PJCRPriceCostEstimateListDTO selectProperties);

        /// <summary>
        /// Returns all PriceCostEstimateView records after processing the ID column.
        /// </summary>
        IEnumerable<PriceCostEstimateViewDTO> GetAllPriceCostEstimateViews();
    }
}

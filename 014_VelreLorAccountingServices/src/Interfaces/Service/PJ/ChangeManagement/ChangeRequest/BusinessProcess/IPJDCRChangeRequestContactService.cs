/*
 * Declares two contact update operations. Each takes the contacts, the incoming
 * PJDBaseChangeRequestDTO and the already saved PJChangeRequest.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    using System.Collections.Generic;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Service for the contacts for Change Requests
    /// </summary>
    public interface IPJDCRChangeRequestContactService
    {
        /// <summary>
        /// Unlike UpdateCcContacts, this call lets the caller pick the contact type as a short.
        /// </summary>
        void UpdateContact(IEnumerable<PJDocumentContact> contacts, PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest, short contactType);

        void UpdateCcContacts(IEnumerable<PJDocumentContact> contacts, PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest);
    }
}

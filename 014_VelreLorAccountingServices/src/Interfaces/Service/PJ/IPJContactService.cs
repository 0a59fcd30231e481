/*
 * Declares lookups of PJContact records by a Guid string or by the double index of a related
 * record. Also declares add, update and remove operations for PJDocumentContact entries.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;
    using System.Collections.Generic;

    public interface IPJContactService
    {
        /// <summary>
        /// The Guid is passed as a string, not as a System.Guid.
        /// </summary>
        PJContact GetContactByGuid(string guid);

        PJContact GetContactForEquipment(double equipmentIndex);

        PJContact GetContactForExtra(double extraIndex);

        PJContact GetContactForFieldReport(double fieldReportIndex);

        /// <summary>
        /// A null take is accepted here. The field report and RFI lookups instead offer a separate
        /// int overload to limit results.
        /// </summary>
        IEnumerable<PJContact> GetContactsForChangeRequest(double changeRequestIndex, int? take);

        PJContact GetContactForLabor(double laborIndex);

        PJContact GetContactForSubcontractor(double subcontractorIndex);

        PJContact GetContactForWorkActivities(double WorkActivitiesIndex);

        IEnumerable<PJContact> GetContactsForEvent(double eventIndex);

        IEnumerable<PJContact> GetContactsForFieldReport(double fieldReportIndex);

        IEnumerable<PJContact> GetContactsForFieldReport(double fieldReportIndex, int take);

        IEnumerable<PJContact> GetContactsForMaterial(double materialIndex);

        IEnumerable<PJContact> GetContactsForRFI(double rfiIndex);

        IEnumerable<PJContact> GetContactsForRFI(double rfiIndex, int take);

        IEnumerable<PJContact> GetContactsForVisitor(double visitorIndex);

        /// <summary>
        /// The write operations work on PJDocumentContact, while the read operations return
        /// PJContact.
        /// </summary>
        void Add(PJDocumentContact entity);

        void Update(PJDocumentContact entity);

        void Remove(PJDocumentContact entity);
    }
}

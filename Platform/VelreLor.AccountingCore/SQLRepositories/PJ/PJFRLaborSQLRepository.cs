/*
 * Lists the labor observations of a field report, each joined to its employee contact. GetList
 * lets the base class attach the contact. The prefill list is built without contacts, and then
 * each row gets the contact ID and Address Book name of the record at the same position in a
 * fresh, unpaged read of the report's labor records.
 */
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica views of the labor observations of field reports.
    /// </summary>
    public class PJFRLaborSQLRepository : FieldReportObservationSQLRepository<PJFRLabor, PJFRLaborKey>, IPJFRLaborSQLRepository
    {
        /// <summary>
        /// Kept so that the prefill path can open its own labor and Address Book readers.
        /// </summary>
        private readonly IVirtualDataFolder _dataFolder;

        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRLaborSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRLaborRepository(dataFolder), dataFolder)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>A page of a field report's labor observations.</summary>
        public PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList { list = List<PJF_FIELDREPORTS__LABOR_WITH_CONTACT>(request, e => Contacts.GetContactByLaborIndex(e.Labor_Index)) };
        }

        /// <summary>The labor observations of a (previous) field report, to prefill another from.</summary>
        public PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRLaborListDTO request)
        {
            // Passing null for the contact lookup leaves the contact fields unset here; the loop
            // below fills them.
            List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> list = List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>(request, null);
            List<PJFRLabor> records = new PJFRLaborRepository(_dataFolder).GetListByFieldReport(request.FRID).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                // Row i takes its contact from records[i], so the pairing depends on list and
                // records being in the same order.
                PJDocumentContact contact = Contacts.GetContactByLaborIndex(records[i].Labor_Index);
                list[i].Employee_Contact_ID = contact?.Contact_ID;
                // With no contact, both the ID and the name stay null; with one, a missing Address
                // Book entry leaves only the name null.
                list[i].Employee_Contact_Name = contact == null ? null : new ABContactRepository(_dataFolder).Get(contact.Contact_ID)?.Contact_name;
            }

            return new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList { list = list };
        }
    }
}

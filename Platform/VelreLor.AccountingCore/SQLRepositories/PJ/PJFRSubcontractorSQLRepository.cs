/*
 * Lists the subcontractor observations of a field report. GetList lets the base class attach each
 * row's contact ID and name. The prefill list is first built without contacts; then each row gets
 * the contact ID of the subcontractor record at the same position in an unpaged read of the
 * report's records. No contact name is set on the prefill rows.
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
    /// The replica views of the subcontractor observations of field reports.
    /// </summary>
    public class PJFRSubcontractorSQLRepository : FieldReportObservationSQLRepository<PJFRSubcontractor, PJFRSubcontractorKey>, IPJFRSubcontractorSQLRepository
    {
        /// <summary>
        /// Kept for the prefill path, which builds its own subcontractor reader.
        /// </summary>
        private readonly IVirtualDataFolder _dataFolder;

        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRSubcontractorSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRSubcontractorRepository(dataFolder), dataFolder)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>A page of a field report's subcontractor observations.</summary>
        public PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList { list = List<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST>(request, e => Contacts.GetContactBySubcontractorIndex(e.Subcontractor_Index)) };
        }

        /// <summary>The subcontractor observations of a (previous) field report, to prefill another from.</summary>
        public PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRSubcontractorListDTO request)
        {
            // This read takes the report's records in the store's order and is not paged.
            List<PJFRSubcontractor> records = new PJFRSubcontractorRepository(_dataFolder).GetListByFieldReport(request.FRID).ToList();
            List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS> list = List<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS>(request, null);
            for (int i = 0; i < list.Count; i++)
            {
                // The contact comes from records[i], the record at the same position as row i. A
                // subcontractor with no contact leaves Subcontractor_Contact_ID null.
                list[i].Subcontractor_Contact_ID = Contacts.GetContactBySubcontractorIndex(records[i].Subcontractor_Index)?.Contact_ID;
            }

            // Returns the rows in the same order ReplicaPage.Of gave them.
            return new PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList { list = list };
        }
    }
}

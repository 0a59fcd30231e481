/*
 * Replaces a field report's subcontractor observations with copies of the ones on the previous
 * field report. SavePrefillPrevious validates the id and fetches the prefill rows through the
 * subcontractor SQL service, which finds the previous report. It removes all current subcontractor
 * observations and then saves one new observation per prefill row. The parent context loaded for
 * the report is passed through the loop, and each save's returned context becomes the next one's
 * input.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using Sage.SUDA.dbo;
using System;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFRSubcontractorPrefillService : IPJFRSubcontractorPrefillService
    {
        private readonly IPJFRSubcontractorSQLService _pjfrSubcontractorSQLService;
        private readonly IPJFRSubcontractorFullService _pjfrSubcontractorService;
        private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;
        private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;

        public PJFRSubcontractorPrefillService(
            IPJFRSubcontractorSQLService subcontractorSQLService,
            IPJFRSubcontractorFullService subcontractorFullService,
            IPJFRObservationPrefillPreviousServiceValidator observationPrefillPreviousServiceValidator,
            IPJFRFieldReportParentContextRepository fieldReportParentContextRepository)
        {
            _pjfrSubcontractorSQLService = subcontractorSQLService ?? throw new ArgumentNullException(nameof(subcontractorSQLService));
            _pjfrSubcontractorService = subcontractorFullService ?? throw new ArgumentNullException(nameof(subcontractorFullService));
            _validator = observationPrefillPreviousServiceValidator ?? throw new ArgumentNullException(nameof(observationPrefillPreviousServiceValidator));
            _pjfrFieldReportParentContextRepository = fieldReportParentContextRepository ?? throw new ArgumentNullException(nameof(fieldReportParentContextRepository));
        }

        [SageRequiredPermission(Task = "MP > Field Reports")]
        public void SavePrefillPrevious(int FRID)
        {
            _validator.ValidateSavePrefillPrevious(FRID);
            // The rows are fetched before removal, so a failed previous-report lookup or failed
            // prefill validation throws before any existing observation is deleted.
            var prefills = _pjfrSubcontractorSQLService.GetListPreFillPrevious(new PJFRSubcontractorListDTO() { FRID = FRID });
            var existing = _pjfrSubcontractorService.GetListByFieldReport(new PJFObservationListDTO() { frid = FRID });
            // Removes every current subcontractor observation; with no existing rows the selection
            // is empty.
            _pjfrSubcontractorService.RemoveList(existing.List.Select(observation => observation.Subcontractor.Subcontractor_Index), false);

            var parentContext = _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey() { Field_Report_Index = FRID });
            foreach (var prefill in prefills.PrefillList.list)
            {
                // Only the trade and the optional contact are copied from each row. A prefill row
                // with no contact id produces an observation whose SubcontractorContact is null.
                var observation = new PJFRSubcontractorSave()
                {
                    SubcontractorContact = prefill.Subcontractor_Contact_ID.HasValue ?
                        new ABContactKey { Contact_ID = prefill.Subcontractor_Contact_ID.Value } : null,
                    FieldReportParentContext = parentContext,
                    Subcontractor = new PJFRSubcontractor()
                    {
                        Trade = prefill.Trade
                    }
                };

                // Each save's returned context replaces the local one, so the following save sees
                // the state left by the previous save.
                parentContext = _pjfrSubcontractorService.Save(observation).FieldReportParentContext;
            }
        }
    }
}

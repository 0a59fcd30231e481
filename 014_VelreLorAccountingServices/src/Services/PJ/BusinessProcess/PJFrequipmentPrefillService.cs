/*
 * Replaces a field report's equipment with the equipment of the report before it.
 * SavePrefillPrevious validates the index and reads the previous report's equipment rows. It then
 * removes every equipment observation the report currently lists and saves one new observation for
 * each copied row. The read happens before the removal, and each save returns the parent context
 * that the next save receives.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFREquipmentPrefillService : IPJFREquipmentPrefillService
    {
        private readonly IPJFREquipmentFullService _pjfrEquipmentService;
        private readonly IPJFREquipmentSQLService _pjfrEquipmentSQLService;
        private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;
        private readonly IPJFRObservationPrefillPreviousServiceValidator _validator;

        public PJFREquipmentPrefillService(
            IPJFREquipmentSQLService equipmentSQLService,
            IPJFREquipmentFullService equipmentFullService,
            IPJFRObservationPrefillPreviousServiceValidator observationPrefillPreviousServiceValidator,
            IPJFRFieldReportParentContextRepository fieldReportParentContextRepository)
        {
            _pjfrEquipmentSQLService = equipmentSQLService ?? throw new ArgumentNullException(nameof(equipmentSQLService));
            _pjfrEquipmentService = equipmentFullService ?? throw new ArgumentNullException(nameof(equipmentFullService));
            _validator = observationPrefillPreviousServiceValidator ?? throw new ArgumentNullException(nameof(observationPrefillPreviousServiceValidator));
            _pjfrFieldReportParentContextRepository = fieldReportParentContextRepository ?? throw new ArgumentNullException(nameof(fieldReportParentContextRepository));
        }

        [SageRequiredPermission(Task = "MP > Field Reports")] 
        public void SavePrefillPrevious(int FRID)
        {
            _validator.ValidateSavePrefillPrevious(FRID);

            // Only FRID is set here, so paging and sorting keep the DTO's defaults.
            var equipments =
                _pjfrEquipmentSQLService.GetListPreFillPrevious(
                    new PJFREquipmentListDTO { FRID = FRID });

            // The current rows are deleted before the loop so that the copied rows are not added
            // alongside the rows the report already lists.
            _pjfrEquipmentService.RemoveList(
                _pjfrEquipmentService.GetListByFieldReport(
                    new PJFObservationListDTO { frid = FRID }).List.Select(observation =>
                        observation.Equipment.Equipment_Index),
                false);

            PJFRFieldReportParentContext parentContext = 
                _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey { Field_Report_Index = FRID });

            // Only the Equipment value of each prefill row is carried into the new record. The
            // context is passed from save to save: with two rows, the first save uses the context
            // read above and the second uses the one the first save returned. An empty prefill
            // list saves nothing and leaves the report with its equipment removed.
            foreach (var equipment in equipments.PrefillList.list)
            {
                PJFREquipmentSave saveItem = new PJFREquipmentSave
                {
                    FieldReportParentContext = parentContext,

                    Equipment = new PJFREquipment
                    {
                        Equipment = equipment.Equipment
                    }
                };

                parentContext = _pjfrEquipmentService.Save(saveItem).FieldReportParentContext;
            }
        }
    }
}

/*
 * Field report equipment lookups: GetList returns equipment rows with contact data, and
 * GetListPreFillPrevious wraps rows for prefilling from a previous report in a prefill DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFREquipmentSQLService
    {
        PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto);
        PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}

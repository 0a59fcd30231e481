/*
 * Field report subcontractor lookups: GetList returns subcontractor rows in list form, and
 * GetListPreFillPrevious returns rows for prefilling from a previous report, wrapped in a prefill
 * DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRSubcontractorSQLService
    {
        PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto);
        PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}

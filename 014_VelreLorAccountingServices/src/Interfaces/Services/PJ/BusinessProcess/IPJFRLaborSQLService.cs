/*
 * Field report labor lookups: GetList returns labor rows with contact data, and
 * GetListPreFillPrevious wraps prefill rows from a previous report in a DTO.
 */
using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRLaborSQLService
    {
        PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto);
        PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}

/*
 * Field report work activity lookups: GetList returns activity rows with contact and JC info, and
 * GetListPreFillPrevious wraps rows for prefilling from a previous report.
 */
using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRWorkActivitiesSQLService
    {
        PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList GetList(PJFRObservationListDTO dto);
        PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}

/*
 * Field report extra lookup: GetList returns extra rows joined with contact data as an enhanced
 * list.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRExtraSQLService
    {
        PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto);
    }
}

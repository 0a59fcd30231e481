/*
 * Field report visitor lookup: GetList returns visitor rows together with their contacts as an
 * enhanced list.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRVisitorSQLService
    {
        PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto);
    }
}

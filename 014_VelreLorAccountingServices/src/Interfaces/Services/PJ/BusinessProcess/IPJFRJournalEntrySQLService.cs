/*
 * Field report journal entry lookup: GetList returns journal entry rows in a list view, wrapped as
 * an enhanced list.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFRJournalEntrySQLService
    {
         PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto);
    }
}

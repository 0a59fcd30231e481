/*
 * Declares SavePrefillPrevious for payroll time, taking an integer FRID and returning nothing.
 */
namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRPayrollTimePrefillService
    {
        void SavePrefillPrevious(int FRID);
    }
}

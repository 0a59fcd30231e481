/*
 * Declares SavePrefillPrevious for labor, taking an integer FRID and returning nothing.
 */
namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRLaborPrefillService
    {
        void SavePrefillPrevious(int FRID);
    }
}

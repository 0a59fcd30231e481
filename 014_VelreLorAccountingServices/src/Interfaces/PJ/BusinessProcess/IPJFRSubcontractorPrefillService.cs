/*
 * Declares SavePrefillPrevious for subcontractors, taking an integer FRID and returning nothing.
 */
namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRSubcontractorPrefillService
    {
        void SavePrefillPrevious(int FRID);
    }
}

/*
 * Declares one operation, SavePrefillPrevious, which takes an integer FRID and returns nothing.
 */
namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFREquipmentPrefillService
    {
        void SavePrefillPrevious(int FRID);
    }
}

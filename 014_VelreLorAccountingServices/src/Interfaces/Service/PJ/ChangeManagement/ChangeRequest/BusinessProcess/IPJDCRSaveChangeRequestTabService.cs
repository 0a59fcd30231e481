/*
 * Declares one save call that takes a PJDBaseChangeRequestDTO and returns a double.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    using VelreLor.AccountingCore.DTO;

    public interface IPJDCRSaveChangeRequestTabService
    {
        double SaveChangeRequestTab(PJDBaseChangeRequestDTO changeRequestToSave);
    }
}

/*
 * Declares one void check run on a base change request save DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDCRSaveBaseChangeRequestServiceValidator
    {
        void ValidateSaveBaseChangeRequest(PJDBaseChangeRequestDTO request);
    }
}

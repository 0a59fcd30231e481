/*
 * Declares one void check on a commitment change order save DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJDCommitmentChangeOrderBaseServiceValidator
    {
        void ValidateSave(PJDCommitmentChangeOrderSaveDTO dto);
    }
}

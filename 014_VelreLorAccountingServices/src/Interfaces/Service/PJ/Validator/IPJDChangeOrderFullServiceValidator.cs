/*
 * Declares void checks for getting a change order by index and for saving one from a DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJDChangeOrderFullServiceValidator
    {
        void ValidateGet(double coIndex);
        void ValidateSave(PJDChangeOrderSaveDTO dto);
    }
}

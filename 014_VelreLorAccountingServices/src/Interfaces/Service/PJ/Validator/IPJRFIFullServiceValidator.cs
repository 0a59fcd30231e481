/*
 * Declares RFI checks for existence and get by key, delete by DTO, and save of an RFI save entity.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJRFIFullServiceValidator
    {
        void Exists(PJRFIKey key);
        void ValidateDelete(PJRFIDeleteDTO rfiDeleteDTO);
        void ValidateGet(PJRFIKey key);
        void ValidateSave(PJRFISave entity);
    }
}

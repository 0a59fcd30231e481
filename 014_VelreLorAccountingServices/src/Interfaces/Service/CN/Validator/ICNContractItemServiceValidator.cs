/*
 * Declares a void validation of a CNContractItemForAdd DTO for the add path.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.CN.Validator
{
    public interface ICNContractItemServiceValidator
    {
        void ValidateForAdd(CNContractItemForAdd contractItemToAdd);
    }
}

/*
 * Declares commitment change order checks for get, delete and creation from a commitment, plus a
 * permission query.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJDCommitmentChangeOrderFullServiceValidator
    {
        void ValidateGet(double ccoIndex);
        void ValidateDelete(PJDCommitmentChangeOrder cco);
        /// <summary>
        /// This is the only member that returns a bool; the others are void.
        /// </summary>
        bool CheckIfUserHasPermission(PJDCommitmentChangeOrder cco);
        void ValidateCreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO dto);
    }
}

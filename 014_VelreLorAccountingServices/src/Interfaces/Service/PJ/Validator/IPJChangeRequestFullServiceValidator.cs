/*
 * Declares change request checks for existence by index, get, delete and the detail tab DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJChangeRequestFullServiceValidator
    {
        void Exist(double index);
        void ValidateGet(double changeRequestIndex);
        void ValidateChangeRequestDelete(PJDChangeRequestDeleteDTO entity);
        /// <summary>
        /// Unlike the other members, it returns a PJChangeRequest instead of void.
        /// </summary>
        PJChangeRequest ValidateCRDetailTabDto(PJDCRDetailTabDTO detailTabDto);
    }
}

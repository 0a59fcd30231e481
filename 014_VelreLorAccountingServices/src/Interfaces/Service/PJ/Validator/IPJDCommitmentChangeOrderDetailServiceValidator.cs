/*
 * Declares void save checks for commitment change order details built directly, from change
 * request details, or from a commitment item.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJDCommitmentChangeOrderDetailServiceValidator
    {
        void ValidateSave(PJDCommitmentChangeOrderDetailSaveDTO dto);
        void ValidateSaveFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto);
        void ValidateCreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO dto);
    }
}

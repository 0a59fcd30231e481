/*
 * Validates commitment advanced searches and commitment item searches; neither of these checks
 * returns a value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IJCMCommitmentListViewSQLServiceValidator
    {
        void ValidateAdvancedSearch(JCMCommitmentAdvancedSearchDTO dto);
        void ValidateCommitmentItemSearch(JCMCommitmentItemSearchDTO dto);
    }
}

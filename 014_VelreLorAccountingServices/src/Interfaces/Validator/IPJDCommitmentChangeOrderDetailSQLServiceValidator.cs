/*
 * Validates a commitment change order detail list search; the check returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IPJDCommitmentChangeOrderDetailSQLServiceValidator
	{
		void ValidateSearch(PJDCommitmentChangeOrderDetailListSearchDTO dto);
	}
}

/*
 * Validates a commitment change order list search DTO; the check returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IPJDCommitmentChangeOrderSQLServiceValidator
	{
		void ValidateSearch(PJDCommitmentChangeOrderListSearchDTO dto);
	}
}

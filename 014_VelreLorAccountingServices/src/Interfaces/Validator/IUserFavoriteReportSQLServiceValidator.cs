/*
 * Validates a user favorite report save request; the check returns nothing.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IUserFavoriteReportSQLServiceValidator
	{
		void ValidateSave(UserFavoriteReportDTO request);
	}
}

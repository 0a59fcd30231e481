/*
 * Validates a favorite-report save request, throwing ValidationException when the request is null
 * or carries no ReportId; a ReportId of any value passes.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.StoredProcedureParameters;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.DTO;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using System.Globalization;

namespace VelreLor.AccountingServices.Validator
{
	public class UserFavoriteReportSQLServiceValidator : IUserFavoriteReportSQLServiceValidator
	{
		public void ValidateSave(UserFavoriteReportDTO request)
		{
			if (request == null)
			{
				throw new ValidationException(string.Format(
					CultureInfo.CurrentCulture,
					ValidationMessages.NullInvalid,
					"UserFavoriteReportDTO"));
			}

			// ReportId is nullable and only its absence is rejected; zero or negative ids are not
			// checked here.
			if (!request.ReportId.HasValue)
			{
				throw new ValidationException(string.Format(
					CultureInfo.CurrentCulture,
					ValidationMessages.NullInvalid,
					"ReportId"));
			}
		}
	}
}

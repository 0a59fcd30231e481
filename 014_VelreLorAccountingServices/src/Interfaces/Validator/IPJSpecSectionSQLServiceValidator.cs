/*
 * Validates a job spec section list request, returning a sequence of message strings.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IPJSpecSectionSQLServiceValidator
	{
		IEnumerable<string> ValidateGet(JobSpecSectionListDTO key);
	}
}

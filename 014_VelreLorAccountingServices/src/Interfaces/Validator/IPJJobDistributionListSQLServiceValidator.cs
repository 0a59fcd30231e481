/*
 * Validates a distribution list request, returning message strings and handing back the job index
 * through an out parameter.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IPJJobDistributionListSQLServiceValidator
	{
		IEnumerable<string> ValidateRequest(PJJobDistributionListDTO request, out double jobIndex);
	}
}

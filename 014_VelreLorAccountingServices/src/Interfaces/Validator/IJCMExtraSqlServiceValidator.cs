/*
 * Validates extra list requests, overloaded to take either a full DTO or a job string.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IJCMExtraSqlServiceValidator
	{
		IEnumerable<string> ValidateGet(JCMExtraListDTO key);
		IEnumerable<string> ValidateGet(string job);
	}
}

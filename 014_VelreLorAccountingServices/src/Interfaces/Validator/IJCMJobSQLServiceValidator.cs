/*
 * Checks that job settings exist for a key, returning message strings.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IJCMJobSQLServiceValidator
	{
		IEnumerable<string> ValidateJobSettingsExist(string key);
	}
}

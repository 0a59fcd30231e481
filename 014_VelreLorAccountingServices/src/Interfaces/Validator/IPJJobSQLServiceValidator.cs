/*
 * Validation contract for job lookups, settings, searches and existence. ValidateJobSettingsExist
 * is overloaded for a numeric or a string job, and ValidateJobExists is the only check that
 * returns nothing.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IPJJobSQLServiceValidator
	{
		IEnumerable<string> ValidateGet(string key);

		void ValidateJobExists(string Job);

		IEnumerable<string> ValidateJobSettingsExist(double job);

		IEnumerable<string> ValidateJobSettingsExist(string key);

		IEnumerable<string> ValidateSearch(JobSearchDTO criteria);

		IEnumerable<string> ValidateAdvancedSearch(JobAdvancedSearchDTO criteria);
	}
}

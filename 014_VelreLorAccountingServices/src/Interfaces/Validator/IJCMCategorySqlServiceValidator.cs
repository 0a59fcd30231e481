/*
 * Validates category requests: ValidateGet returns message strings, and ValidateCheckCategory
 * returns no value.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IJCMCategorySqlServiceValidator
	{
		IEnumerable<string> ValidateGet(JCMCategoryListForPJFDTO key);
		void ValidateCheckCategory(CheckCategoryDTO request);
	}
}

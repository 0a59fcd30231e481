/*
 * Validates a tag search request DTO; the check returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface ITagSQLServiceValidator
	{
		void ValidateGetList(TagSearchDTO dto);
	}
}

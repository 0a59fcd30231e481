/*
 * Validates the job and extra of a cost code list request.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IJCMCostCodeSQLServiceValidator
	{
		void ValidateJobExtraForCostCode(JCMCostCodeListForPJFDTO request);
	}
}

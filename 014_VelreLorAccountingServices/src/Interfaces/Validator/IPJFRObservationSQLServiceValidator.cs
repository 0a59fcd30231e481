/*
 * Validates field report observation list requests; the contract is generic and contravariant over
 * the SUDA object type.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IPJFRObservationSQLServiceValidator<in TSUDA>
		where TSUDA : IPOCOCommon
	{
		void ValidateGetList(PJFRObservationListDTO dto, TSUDA sudaObject);
	}
}

/*
 * Validation contract for prefilling field report observations from a previous report. It is
 * generic over the SUDA object type and contravariant, so a validator written for a base type can
 * be used where a more-derived type is expected.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage.Interfaces;
using Sage.SUDA.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IPJFRObservationPrefillSQLServiceValidator<in TSUDA>
		where TSUDA : IPOCOCommon
	{
		void ValidateGetListPreFillPrevious(PJFRObservationListDTO dto, TSUDA sudaObject);
		void ValidatePrefills(IEnumerable<object> prefills);
		void ValidatePreviousFieldReport(PJF_FIELDREPORTS__FIELD_REPORT_VIEW previousFieldReport);
	}
}

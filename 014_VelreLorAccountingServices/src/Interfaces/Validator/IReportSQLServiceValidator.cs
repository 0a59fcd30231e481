/*
 * Validation contract for reports: ValidateGet returns message strings, while the delete,
 * get-by-id, list and save checks return nothing. The save check validates a ReportDefinition
 * directly rather than a DTO.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IReportSQLServiceValidator
	{
		void ValidateDelete(ReportDeleteDTO dto);

		IEnumerable<string> ValidateGet(ReportListDTO request);

		void ValidateGetById(Guid id);

		void ValidateGetReportList(ReportListDTO request);

		void ValidateSave(ReportDefinition request);
	}
}

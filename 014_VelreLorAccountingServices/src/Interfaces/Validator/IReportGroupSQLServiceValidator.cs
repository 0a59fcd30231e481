/*
 * Validation contract for saving and deleting report groups and for looking them up by Guid, name
 * or search DTO; none of these checks returns a value.
 */
using VelreLor.AccountingCore.DTO;
using System;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IReportGroupSQLServiceValidator
	{
		void ValidateSave(ReportGroupSaveDTO request);
		void ValidateDelete(ReportGroupDeleteDTO request);
		void ValidateGetById(Guid id);
		void ValidateGetByName(string name);
        void ValidateGetList(ReportGroupSearchDTO dto);
    }
}

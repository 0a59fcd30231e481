/*
 * Field report payroll lookups: GetList returns payroll time rows joined with employee data, and
 * GetListPreFillPrevious wraps prefill rows from a previous report.
 */
using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
	public interface IPJFRPayrollSQLService
	{
		PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList GetList(PJFRObservationListDTO
			dto);
		PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList>
			GetListPreFillPrevious(PJFRObservationListDTO dto);
	}
}

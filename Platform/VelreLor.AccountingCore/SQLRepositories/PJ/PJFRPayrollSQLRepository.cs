using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica views of the payroll time observations of field reports.
    /// </summary>
    public class PJFRPayrollSQLRepository : FieldReportObservationSQLRepository<PJFRPayrollTime, PJFRPayrollTimeKey>, IPJFRPayrollSQLRepository
    {
        private readonly PRMEmployeeRepository _employees;

        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRPayrollSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRPayrollTimeRepository(dataFolder), dataFolder)
        {
            _employees = new PRMEmployeeRepository(dataFolder);
        }

        /// <summary>A page of a field report's payroll time observations.</summary>
        public PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList { list = List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>(request, null, p => p.Employee_Name = _employees.Get(p.PR_Employee_ID)?.Employee_Name) };
        }

        /// <summary>The payroll time observations of a (previous) field report, to prefill another from.</summary>
        public PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRPayrollListDTO request)
        {
            return new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList { list = List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>(request, null) };
        }
    }
}

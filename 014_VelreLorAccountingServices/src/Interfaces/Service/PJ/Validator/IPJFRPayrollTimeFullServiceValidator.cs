using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Payroll time validator built on the generic observation validator, with a save overload for
    /// prefill previous.
    /// </summary>
    public interface IPJFRPayrollTimeFullServiceValidator : IPJFRObservationServiceValidator<PJFRPayrollTime, PJFRPayrollTimeKey, PJFRPayrollTimeFull>
    {
        /// <summary>
        /// isPrefillPrevious lets the save check treat rows copied from an earlier report
        /// differently.
        /// </summary>
        void ValidateSave(PJFRPayrollTimeFull fullEntity, bool isPrefillPrevious);
        /// <summary>
        /// Validates that employees can possibly be sent to payroll for a specific Field Report.
        /// </summary>
        /// <param name="frid">FR header ID</param>
        /// <returns>list of employees (first/last name) that have invalid rows</returns>
        IEnumerable<string> ValidToFinalize(double frid);
    }
}

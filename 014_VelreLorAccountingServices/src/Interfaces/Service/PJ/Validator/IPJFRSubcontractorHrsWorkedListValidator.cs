using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Interface for PJFR Subcontractor Hours Worked (Timesheets) List Validator
    /// </summary>
    public interface IPJFRSubcontractorHrsWorkedListValidator
    {
        /// <summary>
        /// Validates PJFR Subcontractor Hours Worked List
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        IEnumerable<string> ValidateList(IEnumerable<PJFRSubcontractorHrsWorked> entities);
    }
}

using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    /// <summary>
    /// Interface that provides access to the Data Validator for the job cost code
    /// </summary>
    public interface IJCCostCodeServiceValidator : IJCValidator<JCMCostCode, JCMCostCodeKey>
    {
        /// <summary>
        /// Check if cost code exists
        /// </summary>
        IEnumerable<string> Exists(string job, string extra, string costCode);
    }
}

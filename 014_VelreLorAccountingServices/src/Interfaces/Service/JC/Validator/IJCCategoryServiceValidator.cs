using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    /// <summary>
    /// Validation for job categories across job, extra and cost code.
    /// </summary>
    public interface IJCCategoryServiceValidator : IJCValidator<JCMCategory, JCMCategoryKey>
    {
        /// <summary>
        /// Check if Category exists
        /// </summary>
        IEnumerable<string> Exists(string job, string extra, string costcode, string category);

        /// <summary>
        /// Check if category with custom descriptions exists
        /// </summary>
        string ExistsWithCustomDescriptions(string job, string extra, string costcode, string category);

        /// <summary>
        /// Performs job validation 
        /// </summary>
        void ValidateJob(string job);

        /// <summary>
        /// Validates job extra cost code
        /// </summary>
        void ValidateJobExtraCostCode(string job, string extra, string costCode);

        /// <summary>
        /// Performs validation prior to saving
        /// </summary>
        void ValidateForSave(JCMCategoryKey key);
    }
}

using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    /// <summary>
    /// Validation for job extras.
    /// </summary>
    public interface IJCExtraServiceValidator : IJCValidator<JCMExtra, JCMExtraKey>
    {
        /// <summary>
        /// Check if extra exists
        /// </summary>
        IEnumerable<string> Exists(string job, string extra);

        /// <summary>
        /// Perform pre-save JC extra validation.
        /// </summary>
        void ValidateSave(JCMExtraKey key);

        /// <summary>
        /// Validate the job for tracking extras.
        /// </summary>
        string ValidateTrackingExtras(string job);
    }
}

namespace VelreLor.AccountingServices.Services.JC.Validator
{
    using AccountingServices.Properties;
    using AccountingCore.Entities;
    using AccountingCore.Interfaces;
    using Interfaces.Service.JC.MetaData;
    using System.Collections.Generic;
    using System.Globalization;
    using Interfaces.Service.JC.Validator;

    /// <summary>
    /// A class which contains validation for the JCCostCode service layer.
    /// </summary>
    public class JCCostCodeServiceValidator : JCValidator<JCMCostCode,JCMCostCodeKey>, IJCCostCodeServiceValidator
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JCCostCodeServiceValidator" /> class.
        /// </summary>
        /// <param name="metaDataService">The job cost cost code metadata service.</param>
        /// <param name="costCodeRepository">The job cost cost code repository.</param>
        public JCCostCodeServiceValidator(IJCMCostCodeMetaDataService metaDataService,
            IJCMCostCodeRepository costCodeRepository)
            : base(metaDataService, costCodeRepository)
        {
            // ErrorMessageList is created empty and never added to; Exists returns its own new
            // list on each call.
            ErrorMessageList = new List<string>();
        }

        #endregion Constructor

        #region IJCCostCodeServiceValidator methods

        /// <summary>
        /// Gets the error message list.
        /// </summary>
        /// <value>
        /// The error message list.
        /// </value>
        public IEnumerable<string> ErrorMessageList { get; }


        /// <summary>
        /// Verifies whether a JC cost code exists in the database.
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost code</param>
        /// <returns>A list of error messages.</returns>
        public IEnumerable<string> Exists(string job, string extra, string costCode)
        {
            var errorMessages = new List<string>();
            if (string.IsNullOrEmpty(job))
            {
                errorMessages.Add(string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.NullInvalid, "job"));
            }
            else if (string.IsNullOrEmpty(costCode))
            {
                errorMessages.Add(string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.NullInvalid, "CostCode"));
            }
            else if (!IsEntityInDatabase(new JCMCostCodeKey { Job = job, Extra = extra, CostCode = costCode }))
            {
                // Whitespace-only extra is treated as absent when choosing the message, so the
                // text names only the cost code and job.
                if(string.IsNullOrWhiteSpace(extra))
                {
                    errorMessages.Add(string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.CostCodeNotValid, costCode, job));
                }
                else
                {
                    errorMessages.Add(string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.CostCodeExtraNotValid, costCode, job, extra));
                }
            }

            return errorMessages;
        }
        #endregion
    }
}

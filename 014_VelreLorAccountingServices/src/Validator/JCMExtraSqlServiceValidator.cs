/*
 * Validates the job that a JCM extra list is requested for and reports problems as a list of
 * messages rather than throwing. The DTO overload only forwards its JobIndex to the string
 * overload.
 */
namespace VelreLor.AccountingServices.Validator
{
    using System.Collections.Generic;
    using System.Globalization;
    using VelreLor.AccountingServices.Properties;
    using Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using VelreLor.AccountingSQLRepositories;

    /// <summary>
    ///  Used to validate an input on JCM Extra SQL Service layer.
    /// </summary>
    public class JCMExtraSqlServiceValidator : IJCMExtraSqlServiceValidator
    {
        private const string JobId = "Job Id";
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="JCMExtraSqlServiceValidator"/> class.
        /// </summary>
        /// <param name="container">Container.</param>
        public JCMExtraSqlServiceValidator(IUnityContainer container)
        {
            _container = container;
        }

        /// <inheritdoc/>
        public IEnumerable<string> ValidateGet(JCMExtraListDTO key)
        {
            return this.ValidateGet(key.JobIndex);
        }

        /// <inheritdoc/>
        public IEnumerable<string> ValidateGet(string job)
        {
            // At most one message is produced. A blank job reports the "Job Id" label and skips
            // the lookup; otherwise the repository is resolved and asked whether the job exists.
            // An empty list means the job is usable.
            List<string> validateMessages = new List<string>();
            if (string.IsNullOrWhiteSpace(job))
            {
                validateMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, JobId));
            }
            else if (!_container.Resolve<IJCMJobSQLRepository>().Exists(job))
            {
                validateMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidJob, job));
            }

            return validateMessages;
        }
    }
}

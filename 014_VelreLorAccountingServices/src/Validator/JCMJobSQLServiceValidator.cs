/*
 * Checks that settings exist for a job key, using two reporting styles: a null key is returned as
 * a message, while missing settings are thrown as ItemNotFoundException.
 */
namespace VelreLor.AccountingServices.Validator
{
    using System.Collections.Generic;
    using System.Globalization;
    using Unity;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using VelreLor.AccountingServices.Properties;
    using VelreLor.AccountingSQLRepositories;

    /// <summary>
    ///  Used to validate an input on JCM Job SQL Service layer.
    /// </summary>
    public class JCMJobSQLServiceValidator : IJCMJobSQLServiceValidator
    {
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="JCMJobSQLServiceValidator"/> class.
        /// </summary>
        /// <param name="container">Container.</param>
        public JCMJobSQLServiceValidator(IUnityContainer container)
        {
            _container = container;
        }

        /// <inheritdoc/>
        public IEnumerable<string> ValidateJobSettingsExist(string key)
        {
            List<string> validationMessages = new List<string>();

            // Only null is caught here; an empty or whitespace key is passed on to the settings
            // lookup.
            if (key == null)
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "JCM_MASTER__JOB_SETTINGS"));
            }
            else if (!_container.Resolve<IJCMJobSQLRepository>().CheckIfJobSettingsExist(key))
            {
                // For key "J100" the message is formatted with "Job J100", using the invariant
                // culture.
                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, ("Job " + key)));
            }

            // Reached only when the key was null (one message) or the settings exist (empty list).
            return validationMessages;
        }
    }
}

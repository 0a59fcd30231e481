namespace VelreLor.AccountingServices.Services.JC.Validator
{
    using AccountingCore.Entities;
    using AccountingCore.Interfaces;
    using AccountingServices.Properties;
    using Interfaces.Service.Common.MetaData;
    using Unity;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// A class which contains validation for the JCCommitment service layer.
    /// </summary>
    public class JCCommitmentServiceValidator : JCValidator<JCMCommitment, JCMCommitmentKey>, AccountingServices.Interfaces.Service.JC.Validator.IJCCommitmentServiceValidator
    {
        #region Constructor
        /// <summary>
        /// Takes in a Unity container from which it resolves both the commitment MetaData Service and 
        /// the commitment Repository.
        /// </summary>
        /// <param name="container">A Unity Container</param>
        public JCCommitmentServiceValidator(IUnityContainer container)
            : base(
                container.Resolve<IMetaDataService>("JCMCommitmentMetaDataService"),
                container.Resolve<IJCMCommitmentRepository>())
        {
            // The container is kept so derived classes can resolve further services; the base
            // constructor has already resolved the metadata service and repository.
            this.Container = container;
        }

        /// <summary>
        /// Gets the container.
        /// </summary>
        /// <value>
        /// The container.
        /// </value>
        protected IUnityContainer Container { get; }
        #endregion

        #region IJCCommitmentServiceValidator methods

        /// <summary>
        /// Verifies whether the commitment exists in the database.
        /// </summary>
        /// <param name="key">Commitment model</param>
        /// <returns>A list of appropriate error messages.</returns>
        public IEnumerable<string> Exists(JCMCommitmentKey key)
        {
            var errorMessages = new List<string>();
            // A null key is reported as a message rather than thrown, so callers always get a
            // list, empty when the commitment exists.
            if (key == null)
            {
                errorMessages.Add(string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid, "JCMCommitmentKey"));
            }
            else if (!IsEntityInDatabase(key))
            {
                errorMessages.Add(string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.DoesNotExist, key.Commitment));
            }

            return errorMessages;
        }

        /// <summary>
        /// Validates the get.
        /// </summary>
        /// <param name="key">The One-Line Commitment Description entered by the user.</param>
        /// <returns>Error validation message</returns>
        public IEnumerable<string> ValidateGet(string key)
        {
            // Only Commitment is set on the key; any other key members keep their defaults in the
            // lookup.
            JCMCommitmentKey jCMkey = new JCMCommitmentKey
            {
                Commitment = key
            };

            return Exists(jCMkey);
        }

        /// <summary>
        /// Validates the identifier.
        /// </summary>
        /// <param name="key">The One-Line Commitment Description entered by the user.</param>
        /// <returns>A list of appropriate error messages</returns>
        public IEnumerable<string> ValidateId(string key)
        {
            var errorMessages = new List<string>();
            // Only null and length are checked; an empty string passes and returns no errors.
            if (key == null)
            {
                errorMessages.Add(string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid, "key"));
            }
            else if (key.Length > 10)
            {
                errorMessages.Add(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.InvalidFieldLength, "JCMCommitmentKey", key.Length, key));
            }

            return errorMessages;
        }
        #endregion
    }
}

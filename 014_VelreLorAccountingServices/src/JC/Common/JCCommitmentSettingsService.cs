/*
 * Exposes the job cost commitment settings as a read-only lookup. Either constructor stores one
 * settings repository: the public one resolves it from a Unity container, and the protected one
 * lets a subclass pass it in directly. GetSettings simply returns what that repository's Get
 * yields.
 */
using System;
using Unity;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.AccountingServices.JC.Common
{
    /// <summary>
    /// Service for getting the job cost commitment user settings.
    /// </summary>
    public class JCCommitmentSettingsService : IJCCommitmentSettingsService
    {
        #region Fields

        /// <summary>
        /// Assigned once in a constructor and never reassigned, so GetSettings always goes to the
        /// same repository instance.
        /// </summary>
        private readonly IJCCommitmentSettingsRepository _jcCommitmentSettingsRepository;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public JCCommitmentSettingsService(IUnityContainer container)
        {
            // A null container is rejected up front with ArgumentNullException instead of failing
            // later inside Resolve.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            _jcCommitmentSettingsRepository = container.Resolve<IJCCommitmentSettingsRepository>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="jcCommitmentSettingsRepository"></param>
        /// <exception cref="ArgumentNullException"></exception>
        protected JCCommitmentSettingsService(IJCCommitmentSettingsRepository jcCommitmentSettingsRepository)
        {
            // The validation helper refuses a null repository before it is stored.
            ValidateParameter.IsNotNull(jcCommitmentSettingsRepository, "jcCommitmentSettingsRepository");

            _jcCommitmentSettingsRepository = jcCommitmentSettingsRepository;
        }

        /// <summary>
        /// Callers need the named commitments task permission, and nothing is cached, so each call
        /// reads the repository again.
        /// </summary>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public JCCommitmentSettings GetSettings()
        {
            return _jcCommitmentSettingsRepository.Get();
        }

        #endregion
    }
}

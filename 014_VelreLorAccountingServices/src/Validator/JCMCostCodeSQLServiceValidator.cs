/*
 * Checks the job and optional extra that a cost code list request is scoped to, throwing
 * DataException at the first problem. The three dependencies are resolved once when the validator
 * is built and reused on every call. Labels in messages come from custom description tokens such
 * as "[16I]" passed through ApplyCustomDescriptions.
 */
namespace VelreLor.AccountingServices.Validator
{
    using System;
    using System.Data;
    using System.Globalization;
    using Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Extensions;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using VelreLor.AccountingServices.Properties;
    using VelreLor.AccountingSQLRepositories;

    /// <summary>
    ///  Used to validate an input on JCM JCM Cost Code SQL Service layer.
    /// </summary>
    public sealed class JCMCostCodeSQLServiceValidator : IJCMCostCodeSQLServiceValidator
    {      
        private readonly IJCMJobSQLRepository _jobSQLRepository;   
        private readonly IJCMExtraSQLRepository _extraSQLRepository;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;

        /// <summary>
        /// Initializes a new instance of the <see cref="JCMCostCodeSQLServiceValidator"/> class.
        /// </summary>
        /// <param name="container">IUnitContainer object.</param>
        public JCMCostCodeSQLServiceValidator(IUnityContainer container)
        {      
            _jobSQLRepository = container.Resolve<IJCMJobSQLRepository>();         
            _extraSQLRepository = container.Resolve<IJCMExtraSQLRepository>();
            _sqlCustomDescriptionService = container.Resolve<ISQLCustomDescriptionService>();
        }

        /// <inheritdoc />
        public void ValidateJobExtraForCostCode(JCMCostCodeListForPJFDTO request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Blank or whitespace-only jobs fail before any lookup. Here the number 16 is
            // formatted straight into the message, and the whole formatted text is then passed
            // through ApplyCustomDescriptions, rather than building the token first as the
            // branches below do.
            if (string.IsNullOrWhiteSpace(request.Job))
            {
                throw new DataException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CustomDescFieldRequired, 16)
                .ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            if (!_jobSQLRepository.Exists(request.Job))
            {
                // Builds the token "[16I]" and converts it to the label shown beside the rejected
                // job value.
                string jobCustomDesc = "[" + 16 + "I]";
                jobCustomDesc = jobCustomDesc.ApplyCustomDescriptions(_sqlCustomDescriptionService);

                throw new DataException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CustomDescFieldInvalid, jobCustomDesc, request.Job));
            }

            // Extra is optional; when it is given it must exist for this job, and it is checked
            // only after the job itself is known to exist.
            if (!string.IsNullOrWhiteSpace(request.Extra))
            {
                var extra = new JCJobDTO { Job = request.Job, Extra = request.Extra };
                if (!_extraSQLRepository.CheckIfJobExtraExists(extra))
                {
                    string extraCustomDesc = "[" + 15 + "I]";
                    extraCustomDesc = extraCustomDesc.ApplyCustomDescriptions(_sqlCustomDescriptionService);

                    throw new DataException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CustomDescFieldInvalid, extraCustomDesc, request.Extra));
                }
            }
        }
    }
}

/*
 * Checks commitment search requests before a list view query runs. Both methods follow the same
 * order and throw at the first failure. A null DTO, a negative Skip or Take, and, for the item
 * search, a missing Commitment raise ValidationException. A supplied job that the job repository
 * cannot find raises DataException. The job repository is resolved once in the constructor and
 * shared by both methods.
 */
namespace VelreLor.AccountingServices.Validator
{
    using System.Data;
    using System.Globalization;
    using Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using VelreLor.AccountingServices.Properties;
    using VelreLor.AccountingSQLRepositories;

    /// <summary>
    /// Validation class methods.
    /// </summary>
    public class JCMCommitmentListViewSQLServiceValidator : IJCMCommitmentListViewSQLServiceValidator
    {
        /// <summary>
        /// Resolved at construction, so the container must be able to resolve IJCMJobSQLRepository
        /// when this validator is built.
        /// </summary>
        private readonly IJCMJobSQLRepository _jobSQLRepository;     

        /// <summary>
        /// Initializes a new instance of the <see cref="JCMCommitmentListViewSQLServiceValidator"/> class.
        /// </summary>
        /// <param name="container">IUnityContainer object.</param>
        public JCMCommitmentListViewSQLServiceValidator(IUnityContainer container)
        {
            _jobSQLRepository = container.Resolve<IJCMJobSQLRepository>();
        }

        /// <inheritdoc />
        public void ValidateAdvancedSearch(JCMCommitmentAdvancedSearchDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "JCMCommitmentAdvancedSearchDTO"));
            }

            // Zero is allowed for both Skip and Take; only negatives are rejected, and the
            // offending value itself is formatted into the message.
            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Skip));
            }

            if (dto.Take < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Take));
            }

            // A null or empty job means no job filter, so the lookup is skipped; a whitespace-only
            // job is not empty and is looked up.
            if (!string.IsNullOrEmpty(dto.Job) && !_jobSQLRepository.Exists(dto.Job))
            {
                // Formatted with the invariant culture and the literal label "Job", unlike the
                // culture-dependent ValidationException messages above.
                throw new DataException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CustomDescFieldInvalid, "Job", dto.Job));
            }
        }

        /// <inheritdoc />
        public void ValidateCommitmentItemSearch(JCMCommitmentItemSearchDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "JCMCommitmentItemSearchDTO"));
            }

            // Commitment is required for item searches and is checked before paging, so a missing
            // commitment is reported even when Skip or Take is also negative.
            if (string.IsNullOrEmpty(dto.Commitment))
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Commitment"));
            }

            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Skip));
            }

            if (dto.Take < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Take));
            }

            if (!string.IsNullOrEmpty(dto.Job) && !_jobSQLRepository.Exists(dto.Job))
            {
                throw new DataException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CustomDescFieldInvalid, "Job", dto.Job));
            }
        }
    }
}

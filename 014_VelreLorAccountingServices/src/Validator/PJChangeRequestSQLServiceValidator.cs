/*
 * Validates change request inputs for the project service layer. ValidateRequest and
 * ValidateAddOnRequest collect messages and return them. ValidateJob, ValidateDocumentIndex,
 * ValidateExistingNumberInput and ValidateChangeRequestIndex throw at the first failure, using
 * ValidationException for malformed input and ItemNotFoundException when a lookup finds nothing.
 * ValidateAddOnRequest reuses ValidateChangeRequestIndex and turns its ValidationException into a
 * message. All dependencies arrive through the constructor, and labels come from custom
 * description tokens built by GetCustomDescription.
 */
namespace VelreLor.AccountingServices.Validator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Sage.BISQL;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Extensions;
    using VelreLor.AccountingCore.Interfaces.DataConnection;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Interfaces.Services;
    using VelreLor.AccountingServices.Interfaces.Validator;
    using VelreLor.AccountingServices.Properties;
    using VelreLor.AccountingSQLRepositories;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using Sage.SUDA.dbo;

    /// <summary>
    ///  Used to validate an input on PJ Change request SQLService.
    /// </summary>
    public class PJChangeRequestSQLServiceValidator : IPJChangeRequestSQLServiceValidator
    {
        /// <summary>
        /// Used with the connection's database name to run the document lookup inside a
        /// deadlock-retry transaction.
        /// </summary>
        private readonly IServer _server;
        private readonly IPJMJobSQLService _pjmJobSqlService;
        private readonly ISQLConnection _sqlConnection;
        private readonly IPJChangeRequestSQLRepository _pjChangeRequestSqlRepository;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJChangeRequestSQLServiceValidator"/> class.
        /// </summary>
        /// <param name="server">Server interface.</param>
        /// <param name="pjmJobSqlService">IPJMJobSQLService object.</param>
        /// <param name="sqlConnection">ISQLConnection object.</param>
        /// <param name="pjChangeRequestSqlRepository">IPJChangeRequestSQLRepository object.</param>
        /// <param name="sqlCustomDescriptionService">ISQLCustomDescriptionService object.</param>
        public PJChangeRequestSQLServiceValidator(IServer server, IPJMJobSQLService pjmJobSqlService, ISQLConnection sqlConnection, IPJChangeRequestSQLRepository pjChangeRequestSqlRepository, ISQLCustomDescriptionService sqlCustomDescriptionService)
        {
            _server = server;
            _pjmJobSqlService = pjmJobSqlService;
            _sqlConnection = sqlConnection;
            _pjChangeRequestSqlRepository = pjChangeRequestSqlRepository;
            _sqlCustomDescriptionService = sqlCustomDescriptionService;
        }

        /// <inheritdoc />
        public IEnumerable<string> ValidateRequest(PJChangeRequestListDTO request)
        {
            var validationErrors = new List<string>();
            if (request == null)
            {
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJChangeRequestListDTO"));
                return validationErrors;
            }

            // Zero means no job filter and skips the lookup; any other value below 1, such as -3,
            // is reported as an invalid job, so only positive jobs reach CheckIfJobExist.
            if (request.Job < 1 && request.Job != 0)
            {
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidJob, request.Job));
            }
            else if (request.Job != 0 && !_pjmJobSqlService.CheckIfJobExist(request.Job))
            {
                // The label in this message is the Job column name taken from the job settings
                // table definition.
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, PJM_MASTER__JOB_SETTINGS.SQLColumnNames[(int)PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job]));
            }

            // Status must lie between 0 and the largest value defined in PJChangeRequestStatus;
            // the test is a range check, not a membership check.
            if (request.Status < 0 || request.Status > Enum.GetValues(typeof(PJChangeRequestStatus)).Cast<int>().Max())
            {
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumnNames[(int)PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns.Status]));
            }

            // SortField is checked unconditionally here, while the add-on check below accepts a
            // null or empty sort field; the mobile property name is mapped to its SQL column name
            // before the lookup.
            if (!PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumnNames.Contains(PJD_DOCUMENT__CHANGE_REQUEST_Thin.GetSQLColumnNameFromMobilePropertyName(request.SortField)))
            {
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "SortField", request.SortField));
            }

            // Each requested column must both map to a known SQL column and match a member of
            // IndexedSQLColumns by exact name. Every failing column adds its own message, so three
            // bad columns give three messages.
            foreach (string column in request.Columns)
            {
                if (!PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumnNames.Contains(PJD_DOCUMENT__CHANGE_REQUEST_Thin.GetSQLColumnNameFromMobilePropertyName(column)) ||
                    !Enum.IsDefined(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), column))
                {
                    validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidOrNotSearchable, "Column " + column));
                }
            }

            return validationErrors;
        }

        /// <inheritdoc />
        public IEnumerable<string> ValidateAddOnRequest(PJCRPriceCostEstimateListDTO request)
        {
            List<string> validationErrors = new List<string>();

            if (request == null)
            {
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJCRPriceCostEstimateListDTO"));
                return validationErrors;
            }

            // Only ValidationException and types derived from it are caught; anything else thrown
            // by the index check reaches the caller.
            try
            {
              this.ValidateChangeRequestIndex(request.ChangeRequestIndex);
            }
            catch (ValidationException exception)
            {
                validationErrors.Add(exception.Message);
            }

            // A null or empty sort field is accepted without a check; otherwise it must map to a
            // column of the add-on list view.
            if (!string.IsNullOrEmpty(request.SortField) &&
              !PJD_DOCUMENT__ADDON_ChangeRequestListView.SQLColumnNames.Contains(PJD_DOCUMENT__ADDON_ChangeRequestListView.GetSQLColumnNameFromMobilePropertyName(request.SortField)))
            {
                validationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "SortField", request.SortField));
            }

            return validationErrors;
        }

        /// <inheritdoc />
        public void ValidateJob(string job)
        {
            // Null or empty fails as invalid. The whitespace test below keeps a whitespace-only
            // job from reaching the lookup, so such a job returns without an exception.
            if (string.IsNullOrEmpty(job))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, this.GetCustomDescription(628, "I")));
            }

            if (!string.IsNullOrWhiteSpace(job) && !_pjmJobSqlService.CheckIfJobExist(job))
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.GenericNotExist, this.GetCustomDescription(628, "I"), job));
            }
        }

        /// <inheritdoc />
        public void ValidateDocumentIndex(double documentIndex)
        {
            // Any index below 1, including 0 and fractions such as 0.5, is rejected before the
            // database is touched.
            if (documentIndex < 1)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Document Index"));
            }

            // Set by the callback passed to the transaction helper and read once the helper
            // returns.
            bool existingNumberRowExists = false;
            _server.UsingWithDeadLockRetryTransaction(_sqlConnection.Database, transaction =>
            {
                // Looks for any row in the document contact view whose DocumentIndex equals the
                // given value.
                existingNumberRowExists = PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.RowExists_WithCriteria(transaction, new PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.WhereTerms(DyadicOperator.And)
                .Add(PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW.IndexedSQLColumns.DocumentIndex, ComparisonOperator.Equals, documentIndex));
            });

            if (!existingNumberRowExists)
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Document Index"));
            }
        }

        /// <inheritdoc />
        public void ValidateExistingNumberInput(PJChangeRequestExistingNumberDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJChangeRequestExistingNumberDTO"));
            }

            // Zero is accepted here; only negative indexes are rejected, and the job is checked
            // whatever the index value.
            if (request.ChangeRequestIndex < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidChangeRequest, "ChangeRequestIndex"));
            }

            // The job value goes straight to CheckIfJobExist with no blank check, and a missing
            // job raises ItemNotFoundException.
            if (!_pjmJobSqlService.CheckIfJobExist(request.Job))
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidJob, request.Job));
            }
        }

        /// <inheritdoc />
        public void ValidateChangeRequestIndex(double changeRequestIndex)
        {
            // The label is built before the range check so both messages share it. The cast
            // truncates, so 12.7 shows as "[12]" and -0.5 as "[0]".
            var customDesc = this.GetCustomDescription(650, "I") + " [" + (long)changeRequestIndex + "]";
            // Anything below 1 is malformed input and raises ValidationException. An index the
            // repository cannot find raises ItemNotFoundException, which callers that catch only
            // ValidationException will not turn into a message.
            if (changeRequestIndex < 1)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, customDesc));
            }

            if (!_pjChangeRequestSqlRepository.Exists(changeRequestIndex))
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, customDesc));
            }
        }

        /// <summary>
        /// Gets the custom description for given index.
        /// </summary>
        /// <param name="index">Custom description index.</param>
        /// <param name="modifier">Custom description modifier.</param>
        /// <returns>Returns the custom description label.</returns>
        private string GetCustomDescription(int index, string modifier)
        {
            // With index 628 and modifier "I" the token is "[628I]", which is then passed through
            // ApplyCustomDescriptions with the injected service.
            string customDescription = "[" + index + modifier + "]";
            return customDescription.ApplyCustomDescriptions(_sqlCustomDescriptionService);
        }
    }
}

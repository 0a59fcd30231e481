/*
 * Checks job requests for the job service, mostly by returning a list of message strings that is
 * empty when the request is valid; ValidateJobExists throws instead. Lookups go through a lazily
 * created job repository. ValidateJobExists queries the job settings table directly inside a
 * transaction opened on the server against the lazily created connection's database. Neither Lazy
 * value is forced in the constructor, so each dependency is only created when a method first needs
 * it. A null key returns its message without touching the repository.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.SUDA.dbo;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validations on JobSQL service methods
    /// </summary>
    public class PJMJobSQLServiceValidator : IPJJobSQLServiceValidator
    {
        /// <summary>
        /// Used only by ValidateJobExists to open the transaction for its direct query.
        /// </summary>
        private readonly IServer _server;
        /// <summary>
        /// Wrapped in Lazy so building the validator does not create the repository; the first
        /// .Value call creates it, and later calls share that instance.
        /// </summary>
        private readonly Lazy<IPJMJobSQLRepository> _pjmJobSQLRepository;
        private readonly Lazy<ISQLConnection> _connection;

        /// <summary>
        /// Constructor to initialize Validator.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="pjmJobSQLRepository"></param>
        /// <param name="connection"></param>

        public PJMJobSQLServiceValidator(IServer server, Lazy<IPJMJobSQLRepository> pjmJobSQLRepository, Lazy<ISQLConnection> connection)
        {
            // Each dependency is required up front, though the Lazy values themselves are not
            // evaluated here.
            _server = server ?? throw new ArgumentNullException(nameof(server));
            _pjmJobSQLRepository = pjmJobSQLRepository ?? throw new ArgumentNullException(nameof(pjmJobSQLRepository));
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
        }

        /// <summary>
        /// Check that get values are not empty
        /// </summary>
        /// <param name="key"></param>
        /// <returns>IEnumerable of Validation Strings or error string</returns>
        public IEnumerable<string> ValidateGet(string key)
        {
            // At most one message is added. A null key stops before the repository lookup, so
            // GetJob is never called with null.
            var stringDTO = new List<string>();

            if (key == null)
            {
                stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJJobRFISettings"));
            }
            else if (_pjmJobSQLRepository.Value.GetJob(key) == null)
            {
                stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, key));
            }
            return stringDTO;
        }

        /// <summary>
        /// Validates search criteria for Job listing
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns>IEnumerable of Validation Strings or error string</returns>
        public IEnumerable<string> ValidateSearch(JobSearchDTO criteria)
        {
            var stringDTO = new List<string>();

            if (criteria == null)
            {
                stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Search Criteria"));
            }
            else
            {
                // The sort field arrives as a mobile property name. It is mapped to its SQL column
                // name and then checked against the table's column list; a name with no matching
                // column adds an Invalid message.
                if (!PJM_MASTER__JOB_SETTINGS.SQLColumnNames.Contains(PJM_MASTER__JOB_SETTINGS.GetSQLColumnNameFromMobilePropertyName(criteria.SortField)))
                {
                    stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Field " + criteria.SortField));
                }

                // The upper bound is the largest value defined in PJJobStatus, recomputed on each
                // call; for example, if the highest defined value were 3, a status of 4 would add
                // a message. The sort and status checks are independent, so both messages can come
                // back together.
                if ((int?)criteria.JobStatus < 0 || (int)criteria.JobStatus > Enumerable.Max(Enum.GetValues(typeof(PJJobStatus)).Cast<int>()))
                {
                    stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, PJM_MASTER__JOB_SETTINGS.SQLColumnNames[5]));
                }
            }

            return stringDTO;
        }

        /// <summary>
        /// Validate if job exists
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns> 
        public IEnumerable<string> ValidateJobSettingsExist(string key)
        {
            var stringDTO = new List<string>();

            // Follows the same pattern as ValidateGet, but only asks the repository whether
            // settings exist for the key.
            if (key == null)
            {
                stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJM_MASTER__JOB_SETTINGS)));
            }
            else if (!_pjmJobSQLRepository.Value.CheckIfJobSettingsExist(key))
            {
                stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, key));
            }
            return stringDTO;
        }

        /// <summary>
        /// Validate if job exists
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns> 
        public IEnumerable<string> ValidateJobSettingsExist(double job)
        {
            var stringDTO = new List<string>();
            
            // A double cannot be null, so this overload goes straight to the repository. The job
            // number is formatted into the message with the current culture.
            if (_pjmJobSQLRepository.Value.CheckIfJobSettingsExist(job) == false)
            {
                stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, job));
            }
            return stringDTO;
        }

        /// <summary>
        /// Validate if the job exists.
        /// </summary>
        /// <param name="Job"></param>
        public void ValidateJobExists(string Job)
        {
            // This check throws a ValidationException instead of returning messages. The query
            // runs inside the server's UsingWithDeadLockRetryTransaction helper on the
            // connection's Database, and reading that Database forces the lazy connection.
            _server.UsingWithDeadLockRetryTransaction((_connection.Value).Database, transaction =>
            {
                // A single term, Job equals the given value, combined with And.
                // RowExists_WithCriteria only asks whether any matching row exists.
                var jobSettingsWhereQuery = new PJM_MASTER__JOB_SETTINGS.WhereTerms(DyadicOperator.And);
                jobSettingsWhereQuery.Add(IndexedSQLColumns.Job, ComparisonOperator.Equals, Job);
                if (!PJM_MASTER__JOB_SETTINGS.RowExists_WithCriteria(transaction, jobSettingsWhereQuery))
                {
                    // Validation Exception if child entity does not exist
                    throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Field Report"));
                }
            });
        }

        /// <summary>
        /// Returns string for Advance search validation
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns>IEnumerable of Validation Strings.</returns>
        public IEnumerable<string> ValidateAdvancedSearch(JobAdvancedSearchDTO criteria)
        {
            var stringDTO = new List<string>();
            
            return stringDTO;
        }
    }
}

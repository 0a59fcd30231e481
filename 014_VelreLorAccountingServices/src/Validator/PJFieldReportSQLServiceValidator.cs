/*
 * Validates field report requests against the database. List and count requests return collected
 * error messages, while the FRID checks throw. Job numbers are checked through a lazily resolved
 * job service. FRID existence is checked by a row query over the field report view, run inside a
 * transaction opened on the server and the connection's database. ValidateGet adds a range check
 * in front of ValidateFRIDExists, and the observation validators in this document reach
 * ValidateFRIDExists through the shared interface.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AccountingCoreDTO = VelreLor.AccountingCore.DTO;
using AccountingCoreModel = VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using PersistentStorage = Sage.PersistentStorage;
using SUDA = Sage.SUDA;
using SQL = Sage.SQL;
using BISQL = Sage.BISQL;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validate the data for the PJFieldReport operation requests
    /// </summary>
    public class PJFieldReportSQLServiceValidator : IPJFieldReportSQLServiceValidator
    {
        #region private members

        /// <summary>
        /// Used only by ValidateFRIDExists, together with _connection, to open the query
        /// transaction.
        /// </summary>
        private readonly PersistentStorage.Interfaces.IServer _server;
        /// <summary>
        /// Resolved on first use, so requests without a job never create the job service.
        /// </summary>
        private readonly Lazy<IPJMJobSQLService> _pjmJobSQLService;
        private readonly Lazy<ISQLConnection> _connection;

        #endregion

        #region constructor
        /// <summary>
        /// The constructor of the class.
        /// </summary>
        /// <param name="server">The IServer instance.</param>
        /// <param name="pjmJobSQLService">The IPJMJobSQLService instance.</param>
        public PJFieldReportSQLServiceValidator(
            PersistentStorage.Interfaces.IServer server,
            Lazy<IPJMJobSQLService> pjmJobSQLService,
            Lazy<ISQLConnection> connection)
        {
            _server = server ?? throw new ArgumentNullException(nameof(server));
            _pjmJobSQLService = pjmJobSQLService ?? throw new ArgumentNullException(nameof(pjmJobSQLService));
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
        }
        #endregion

        /// <summary>
        /// Validate the inputs for the Count method of the PJFieldReportSQLService
        /// </summary>
        /// <param name="request">The PJFieldReport search criterion.</param>
        /// <returns>The validation error messages</returns>
        public IEnumerable<string> ValidateCount(AccountingCoreDTO.PJFieldReportCountDTO request)
        {
            // Errors are collected rather than thrown; an empty list means the request passed.
            var errors = new List<string>();

            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJFieldReportCountDTO"));
                return errors;
            }

            // Only a null Job skips the lookup. Unlike ValidateUnsentToPayrollRequest, no
            // empty-value test is made here.
            if (request.Job != null)
            {
                var jobNumber = request.Job;
                if (!_pjmJobSQLService.Value.CheckIfJobExist(jobNumber))
                {
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, SUDA.dbo.PJM_MASTER__JOB_SETTINGS.SQLColumnNames[2]));
                }
            }

            return errors;
        }

        /// <summary>
        /// To validate if PJFieldReport with specified FRID exists
        /// </summary>
        /// <param name="FRID">The FRID of PJFieldReport.</param>
        public void ValidateFRIDExists(double FRID)
        {
            var exists = false;
            // The callback sets the captured exists flag, so the test below sees its value only
            // after the helper has run the callback. The query matches rows whose FR ID column in
            // the field report view equals FRID.
            BISQL.Server_Extensions.UsingWithDeadLockRetryTransaction(
                _server,
                _connection.Value.Database,
                (SQL.Transaction transaction) =>
                {
                    var where = new SUDA.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerms(SQL.DyadicOperator.And)
                    {
                        {
                            SUDA.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns.PJF_FIELD_REPORTS_FIELD_RPT__FR_ID,
                            SQL.ComparisonOperator.Equals,
                            FRID
                        }
                    };
                    exists = SUDA.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW.RowExists_WithCriteria(transaction, where);
                });

            // A missing report surfaces as ItemNotFoundException. This is a different type from
            // the ValidationException that ValidateGet throws for bad input.
            if (!exists)
            {
                throw new AccountingCoreModel.ItemNotFoundException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldReportDoesNotExist));
            }
        }

        /// <summary>
        /// To validate if the FRID has been specified and if PJFieldReport with specified FRID exists
        /// </summary>
        /// <param name="FRID">The FRID of PJFieldReport.</param>
        public void ValidateGet(double FRID)
        {
            // Any FRID below 1, such as 0 or 0.5, is rejected without touching the database.
            // Values of 1 and above go on to the existence query.
            if (FRID < 1)
            {
                throw new AccountingCoreModel.ValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "FRID"));
            }

            ValidateFRIDExists(FRID);
        }

        /// <summary>
        /// Validate the inputs for the GetList method of the PJFieldReportSQLService
        /// </summary>
        /// <param name="request">The PJFieldReport search criterion.</param>
        /// <returns>The validation error messages</returns>
        public IEnumerable<string> ValidateRequest(AccountingCoreDTO.FieldReportListDTO request)
        {
            var errors = new List<string>();

            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJFieldReportCountDTO"));
                return errors;
            }

            if (request.Job != null)
            {
                var jobNumber = request.Job;
                if (!_pjmJobSQLService.Value.CheckIfJobExist(jobNumber))
                {
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, SUDA.dbo.PJM_MASTER__JOB_SETTINGS.SQLColumnNames[2]));
                }
            }

            // The upper bound is the largest value defined in ReportStatus, so a status above
            // every defined member fails, while an undefined value lying below that maximum
            // passes. The message is labelled with the job settings column name at position 5.
            if (request.Status < 0 || (int)request.Status > Enum.GetValues(typeof(AccountingCoreDTO.ReportStatus)).Cast<int>().Max())
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, SUDA.dbo.PJM_MASTER__JOB_SETTINGS.SQLColumnNames[5]));
            }

            // SortField is mapped from its mobile property name to a SQL column name and must be
            // in the field report list's column set. Unlike the drawing log and RFI checks, a
            // blank SortField is not skipped.
            if (!SUDA.dbo.FieldReportWithJobInfo.SQLColumnNames.Contains(SUDA.dbo.FieldReportWithJobInfo.GetSQLColumnNameFromMobilePropertyName(request.SortField)))
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "SortField", request.SortField));
            }

            // Columns must not be null, since ToList on a null sequence throws. Each column must
            // map to a known SQL column and must also exactly name a member of IndexedSQLColumns,
            // because Enum.IsDefined with a string compares names case-sensitively. One message is
            // added per failing column.
            request.Columns.ToList().ForEach(column =>
            {
                if (!SUDA.dbo.FieldReportWithJobInfo.SQLColumnNames.Contains(SUDA.dbo.FieldReportWithJobInfo.GetSQLColumnNameFromMobilePropertyName(column)) || !Enum.IsDefined(typeof(SUDA.dbo.FieldReportWithJobInfo.IndexedSQLColumns), column))
                {
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidOrNotSearchable, "Column " + column));
                }
            });
            return errors;
        }
        /// <summary>
        /// Validate the inputs for the GetUnsentToPayrollListAsync method of the PJFieldReportSQLService
        /// </summary>
        /// <param name="job">Job</param>
        /// <returns>Errors if any</returns>
        public IEnumerable<string> ValidateUnsentToPayrollRequest(string job)
        {
            var errors = new List<string>();

            // A null or empty job means no filter, so the method returns an empty list without
            // calling the job service.
            if (!string.IsNullOrEmpty(job) && !_pjmJobSQLService.Value.CheckIfJobExist(job))
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, SUDA.dbo.PJM_MASTER__JOB_SETTINGS.SQLColumnNames[2]));
            }

            return errors;
        }
    }
}

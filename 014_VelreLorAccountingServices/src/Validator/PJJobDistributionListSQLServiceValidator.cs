/*
 * Validates a job distribution list request and resolves the job it names to a numeric job index
 * for the caller. A job number takes priority over a job index. Either one is checked against the
 * job repository, and the index is handed back through the out parameter. Sort direction, contact
 * type view and sort field are then checked, and all problems are returned as a list of messages
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AccountingSQLRepo = VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingCore.DTO.Enum;
using SUDA = Sage.SUDA;
using AccountingCoreDTO = VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validate the data for the PJJobDistribution Distribution list request
    /// </summary>
    public class PJJobDistributionListSQLServiceValidator : IPJJobDistributionListSQLServiceValidator
    {
        /// <summary>
        /// The private member
        /// </summary>
        private readonly Lazy<AccountingSQLRepo.IPJMJobSQLRepository> _pjmJobSQLRepository;

        /// <summary>
        /// Initializes a new instance of the PJJobDistributionListSQLServiceValidator class.
        /// </summary>
        /// <param name="pjmJobSQLRepository">PJM Repository</param>
        public PJJobDistributionListSQLServiceValidator(
            Lazy<AccountingSQLRepo.IPJMJobSQLRepository> pjmJobSQLRepository)
        {
            _pjmJobSQLRepository = pjmJobSQLRepository ?? throw new ArgumentNullException(nameof(pjmJobSQLRepository));
        }

        /// <summary>
        /// Validate the inputs for the Get method of the PJJobDistributionListSQLService
        /// </summary>
        /// <param name="request">The PJJobDistribution search criterion</param>
        /// <param name="jobIndex">jobIndex if jobNumber is specified in the request</param>
        /// <returns>The validation error messages</returns>
        public IEnumerable<string> ValidateRequest(AccountingCoreDTO.PJJobDistributionListDTO request, out double jobIndex)
        {
            // jobIndex stays 0 when the request is null, when the job number is not found, or when
            // JobIndex is zero or less.
            jobIndex = 0;
            var errors = new List<string>();

            // Validate the request
            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJJobDistributionListDTO"));
            }
            else
            {
                // A non-empty JobNumber wins and JobIndex is then ignored. The index comes from
                // the repository's job record; for example, a found job with JobIndex 42 returns
                // 42.
                if (!string.IsNullOrEmpty(request.JobNumber))
                {
                    var jobNumber = request.JobNumber;
                    var job = _pjmJobSQLRepository.Value.GetJob(jobNumber);
                    if (job != null)
                    {
                        jobIndex = (double)job.JobIndex;
                    }
                    else
                    {
                        var errMsg = string.Format(CultureInfo.CurrentCulture, "Job '{0}'", jobNumber);
                        errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, errMsg));
                    }
                }
                else if (request.JobIndex <= 0)
                {
                    // Reached only when no job number is given. A JobIndex of 0 or less is
                    // reported with the job settings column name at position 3.
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, SUDA.dbo.PJM_MASTER__JOB_SETTINGS.SQLColumnNames[3]));
                }
                else
                {
                    // The index is copied to the out parameter before the existence check, so a
                    // positive but unknown JobIndex is still returned alongside the error.
                    jobIndex = request.JobIndex;
                    var jobExists = _pjmJobSQLRepository.Value.CheckIfJobExist(jobIndex);
                    if (!jobExists)
                    {
                        var errMsg = string.Format(CultureInfo.CurrentCulture, "Job with ID: [{0}]", jobIndex);
                        errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, errMsg));
                    }
                }

                if (request.SortDirection != AccountingCoreDTO.SortDirection.ASC && request.SortDirection != AccountingCoreDTO.SortDirection.DESC)
                {
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
                }

                // A null ContactTypeView is accepted. Any value other than Employee or
                // SubContractor is reported with its enum name.
                if (request.ContactTypeView != null && request.ContactTypeView != ABContactType.Employee && request.ContactTypeView != ABContactType.SubContractor)
                {
                    var msg = string.Format(CultureInfo.CurrentCulture, "{0} of [{1}]", "ContactTypeView", request.ContactTypeView.ToString());
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, msg));
                }

                // No blank check is made on SortField. It is mapped from a mobile property name to
                // a SQL column and must appear in the address book distribution view's columns.
                if (!SUDA.dbo.AddressBookDistributionListView.SQLColumnNames.Contains(SUDA.dbo.AddressBookDistributionListView.GetSQLColumnNameFromMobilePropertyName(request.SortField)))
                {
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.OrderByColumn, request.SortField));
                }
            }

            return errors;
        }
    }
}

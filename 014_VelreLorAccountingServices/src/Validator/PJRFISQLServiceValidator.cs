/*
 * Checks RFI list and count requests and returns every problem as a formatted message, giving an
 * empty list when the request is valid. A null request yields one message and stops there. Only
 * the count check looks the job index up, through a job service resolved on first use, so list
 * validation never touches the database.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using SUDA = Sage.SUDA;
using AccountingCoreDTO = VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validate the data for the PJRFI operation requests
    /// </summary>
    public class PJRFISQLServiceValidator : IPJRFISQLServiceValidator
    {
        #region private members

        private readonly Lazy<IPJMJobSQLService> _pjmJobSQLService;

        #endregion

        #region constructor
        /// <summary>
        /// The constructor of the class.
        /// </summary>
        /// <param name="pjmJobSQLService">The IPJMJobSQLService instance.</param>
        public PJRFISQLServiceValidator(Lazy<IPJMJobSQLService> pjmJobSQLService)
        {
            _pjmJobSQLService = pjmJobSQLService ?? throw new ArgumentNullException(nameof(pjmJobSQLService));
        }
        #endregion

        /// <summary>
        /// Validate the inputs for the Get method of the PJRFISQLService
        /// </summary>
        /// <param name="request">The PJRFI search criterion</param>
        /// <returns>The validation error messages</returns>
        public IEnumerable<string> ValidateGet(AccountingCoreDTO.RFIListDTO request)
        {
            var errors = new List<string>();

            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "RFIListDTO"));
                return errors;
            }

            // A null JobIndex means no job filter. Only a negative value is rejected, so 0 passes
            // here, although the count check below rejects it.
            if (request.JobIndex != null && request.JobIndex < 0)
            {
                errors.Add(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.Invalid,
                        SUDA.dbo.RFI_List.SQLColumnNames[3]));
            }

            // Skip and Take of zero pass; only negative values are reported, each under its own
            // name.
            if (request.Skip < 0)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Skip"));
            }

            if (request.Take < 0)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
            }

            if (request.SortDirection != AccountingCoreDTO.SortDirection.ASC && request.SortDirection != AccountingCoreDTO.SortDirection.DESC)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
            }

            // A blank SortField skips the check. Otherwise its mobile property name must map to a
            // column of the RFI list.
            if (!string.IsNullOrWhiteSpace(request.SortField) && !SUDA.dbo.RFI_List.SQLColumnNames.Contains(SUDA.dbo.RFI_List.GetSQLColumnNameFromMobilePropertyName(request.SortField)))
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.OrderByColumn, request.SortField));
            }

            return errors;
        }

        /// <summary>
        /// Validate the inputs for the Count method of the PJRFIService
        /// </summary>
        /// <param name="request">The PJRFI search criterion</param>
        /// <returns>The validation error messages</returns>
        public IEnumerable<string> ValidateCount(AccountingCoreDTO.PJRFICountDTO request)
        {
            var errors = new List<string>();

            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "RFIListDTO"));
                return errors;
            }

            // A null JobIndex skips both job checks and adds no job errors.
            if (request.JobIndex != null)
            {
                var jobIndex = request.JobIndex;
                // This check does not return early, so a non-positive index also goes on to the
                // existence lookup and can add a second message.
                if (jobIndex <= 0)
                {
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, SUDA.dbo.PJM_MASTER__JOB_SETTINGS.SQLColumnNames[3]));
                }

                // The index is converted to int before the lookup. If it holds a fractional value,
                // the fraction is dropped, so 2.7 is looked up as 2.
                if (!_pjmJobSQLService.Value.CheckIfJobExist((int)jobIndex.Value))
                {
                    errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, SUDA.dbo.PJM_MASTER__JOB_SETTINGS.SQLColumnNames[3]));
                }
            }

            return errors;
        }
    }
}

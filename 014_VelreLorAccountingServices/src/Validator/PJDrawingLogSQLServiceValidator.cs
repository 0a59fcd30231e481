/*
 * Checks a drawing log list request and returns every problem as a formatted message instead of
 * throwing, so the caller receives all errors at once. A null request yields a single message and
 * nothing else is examined. Otherwise the job index, paging values, sort direction and sort field
 * are each checked independently.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using SUDA = Sage.SUDA;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validate the data for the PJDrawingLog operation requests
    /// </summary>
    public class PJDrawingLogSQLServiceValidator : IPJDrawingLogSQLServiceValidator
    {
        /// <summary>
        /// Validate the inputs for the GetList method of the PJDrawingLogSQLService
        /// </summary>
        /// <param name="request">The PJDrawingLog search criterion</param>
        /// <returns>The validation error messages</returns>
        public IEnumerable<string> ValidateGetList(DrawingLogListDTO request)
        {
            var errors = new List<string>();

            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "DrawingLogListDTO"));
                return errors;
            }

            // A null JobIndex means no job filter and passes. Only a negative value is rejected,
            // and it is labelled with the drawing table's column name at position 3.
            if (request.JobIndex != null && request.JobIndex < 0)
            {
                errors.Add(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.Invalid,
                        SUDA.dbo.PJD_DOCUMENT__DRAWING_Thin.SQLColumnNames[3]));
            }

            if (request.Skip < 0)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Skip"));
            }

            if (request.Take < 0)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
            }

            // Rejects any SortDirection that is neither ASC nor DESC, such as an out-of-range
            // number cast to the enum.
            if (request.SortDirection != SortDirection.ASC && request.SortDirection != SortDirection.DESC)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
            }

            // A blank SortField skips the check. Otherwise the mobile property name is mapped to a
            // SQL column name, which must appear in the drawing table's column list.
            if (!string.IsNullOrWhiteSpace(request.SortField) && !SUDA.dbo.PJD_DOCUMENT__DRAWING_Thin.SQLColumnNames.Contains(SUDA.dbo.PJD_DOCUMENT__DRAWING_Thin.GetSQLColumnNameFromMobilePropertyName(request.SortField)))
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.OrderByColumn, request.SortField));
            }

            return errors;
        }
    }
}

using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.GeneratedORM.Common;
using Sage.SQL;
using System.Collections.Generic;
using System.Globalization;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validations on spec section SQL service methods
    /// </summary>
    public class PJSpecSectionSQLServiceValidator : IPJSpecSectionSQLServiceValidator
    {
        private const string JobId = "Job Id";

        /// <summary>
        /// Check that get values are not empty
        /// </summary>
        /// <param name="key"></param>
        /// <returns>IEnumerable of Validation Strings or error string</returns>
        public IEnumerable<string> ValidateGet(JobSpecSectionListDTO key)
        {
            var stringDTO = new List<string>();

            // A null DTO and a non-positive job index both yield messages instead of exceptions;
            // only the first problem found is reported.
            if (key == null)
            {
                stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(JobSpecSectionListDTO)));
            } 
            else if (key.JobIndex < 1)
            {
                stringDTO.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, JobId));
            }
            return stringDTO;
        }
    }
}

/*
 * Validates a tag search request and throws ValidationException at the first failed rule, in this
 * order: null DTO, negative Skip, negative Take, then a sort direction that is neither Ascending
 * nor Descending. Each exception passes two empty strings ahead of the formatted message.
 */
using VelreLor.AccountingCore.DAO;
using VelreLor.AccountingCore.DAO.SQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.StoredProcedureParameters;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.DTO;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using System.Globalization;

namespace VelreLor.AccountingServices.Validator
{
    public class TagSQLServiceValidator : ITagSQLServiceValidator
    {
        public void ValidateGetList(TagSearchDTO dto)
        {
            if (dto == null)
            {
                // The message names the DTO type, so a caller can tell a missing request from a
                // bad field.
                throw new ValidationException(string.Empty, string.Empty, 
                    string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    "TagSearchDTO"));
            }

            // Zero is allowed for both Skip and Take; only values below zero fail, for example
            // Skip -1.
            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    "Skip"));
            }

            if (dto.Take < 0)
            {
                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    "Take"));
            }

            // Rejects any value other than the two directions, for example an integer cast to the
            // enum that matches neither.
            if (dto.SortDirection != AccountingCore.DTO.SortDirection.Ascending &&
                dto.SortDirection != AccountingCore.DTO.SortDirection.Descending)
            {
                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    "Sort Direction"));
            }
        }
    }
}

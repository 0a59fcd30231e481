/*
 * Checks request objects and identifiers for address book and advanced search calls before they
 * are used. Each check throws ValidationException with a formatted, culture-aware message at the
 * first problem it finds. The search request check looks up column names against one of three
 * address book views, chosen by passing an AB_SUDA_ViewType member name as a string. A column must
 * exist in the chosen view's SQL columns. To be searchable, it must also be a member of that
 * view's IndexedSQLColumns enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// AddressBook validator
    /// </summary>
    public class AddressBookSQLServiceValidator : IAddressBookSQLServiceValidator
    {
        //AddressBook SUDA Views
        public enum AB_SUDA_ViewType { ABCompanyView = 1, ABPersonView = 2, ABPersonCompanyView = 3 }

        /// <summary>
        /// Null, a negative Skip, a negative Take and a zero JobIndex are rejected in that order.
        /// Take of zero passes here, although ValidateSearchRequest rejects it. A negative JobIndex
        /// also passes.
        /// </summary>
        public void ValidateAdvancedSearch(JCLAdvancedSearchDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "JCLAdvancedSearchDTO"));
            }
            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Skip));
            }
            if (dto.Take < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Take));
            }
            if (dto.JobIndex == 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.JobIndex));
            }
        }

        /// <summary>
        /// Validate contact ID
        /// </summary>
        /// <param name="contact_Id">Contact ID</param>
        public void ValidateContactId(string contact_Id)
        {
            // The message is wrapped in a list because this ValidationException overload takes a
            // list of errors.
            List<string> validationErrors = new List<string>();
            // Null Check Id
            if (string.IsNullOrEmpty(contact_Id))
            {
                validationErrors.Add(string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "Contact ID"));
                throw new ValidationException(string.Empty, string.Empty, validationErrors.ToList());
            }
            Guid guidId;
            // Any text that is not null or empty must parse as a Guid. For example, "abc" fails
            // and the bad value is quoted in the message.
            if (!Guid.TryParse(contact_Id, out guidId))
            {
                var tmp = string.Format(System.Globalization.CultureInfo.CurrentCulture, "Contact ID: [{0}]", contact_Id);
                List<string> vError = new List<string>() { string.Format(System.Globalization.CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NotValid, tmp) };
                throw new ValidationException(string.Empty, string.Empty, vError.ToList());
            }
        }

        /// <summary>
        /// Validate search request
        /// </summary>
        /// <param name="dto">Advanced search</param>
        /// <param name="ABViewType">"ABCompanyView" or "ABPersonView" or "ABPersonCompanyView"</param>
        public void ValidateSearchRequest(AdvancedSearchDTO dto, string ABViewType)
        {
            // ABViewType must exactly match an enum member name such as "ABCompanyView". With any
            // other string, both helpers return false, so a non-empty SortBy or any search column
            // fails.
            if (dto == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "AdvancedSearchDTO"));
            }
            // Unlike ValidateAdvancedSearch, a Take of zero is rejected here.
            if (dto.Take <= 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
            }
            // Sorting only needs the column to exist in the view. An empty or null SortBy skips
            // the check.
            if (!string.IsNullOrEmpty(dto.SortBy) && !ABViewContainsColumn(dto.SortBy, ABViewType))
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.OrderByColumn, dto.SortBy));
            }
            if (dto.SearchColumns != null)
            {
                foreach (var col in dto.SearchColumns)
                {
                    // Search columns must pass both checks. A column that exists but is not listed
                    // in the view's IndexedSQLColumns enum is reported as not searchable.
                    if (!ABViewContainsColumn(col, ABViewType) || !ABViewColumnEnumDefined(col, ABViewType))
                    {
                        throw new ValidationException(string.Empty, string.Empty, string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.InvalidOrNotSearchable, "Column " + col));
                    }
                }
            }
        }

        /// <summary>
        /// The incoming name is first mapped to the view's SQL column name, and the mapped name is
        /// what gets looked up.
        /// </summary>
        private bool ABViewContainsColumn(string col, string ABType)
        {
            if (ABType == AB_SUDA_ViewType.ABCompanyView.ToString())
            {
                return AddressBookCompanyView.SQLColumnNames.Contains(AddressBookCompanyView.GetSQLColumnNameFromMobilePropertyName(col));
            }
            else if (ABType == AB_SUDA_ViewType.ABPersonCompanyView.ToString())
            {
                return AddressBookPersonCompanyView.SQLColumnNames.Contains(AddressBookPersonCompanyView.GetSQLColumnNameFromMobilePropertyName(col));
            }
            else
            {
                // The view type check is combined with the lookup in one expression, so an unknown
                // view type returns false instead of checking the person view.
                return ABType == AB_SUDA_ViewType.ABPersonView.ToString() && AddressBookPersonView.SQLColumnNames.Contains(AddressBookPersonView.GetSQLColumnNameFromMobilePropertyName(col));
            }
        }

        /// <summary>
        /// Unlike ABViewContainsColumn, this tests the raw incoming name without mapping it.
        /// Enum.IsDefined on a string is case-sensitive.
        /// </summary>
        private bool ABViewColumnEnumDefined(string col, string ABType)
        {
            if (ABType == AB_SUDA_ViewType.ABCompanyView.ToString())
            {
                return Enum.IsDefined(typeof(AddressBookCompanyView.IndexedSQLColumns), col);
            }
            else if (ABType == AB_SUDA_ViewType.ABPersonCompanyView.ToString())
            {
                return Enum.IsDefined(typeof(AddressBookPersonCompanyView.IndexedSQLColumns), col);
            }
            else
            {
                // For an unrecognised view type this returns false, just as ABViewContainsColumn
                // does.
                return ABType == AB_SUDA_ViewType.ABPersonView.ToString() && Enum.IsDefined(typeof(AddressBookPersonView.IndexedSQLColumns), col);
            }
        }
    }
}

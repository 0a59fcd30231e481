/*
 * Guards the inbox item operations by checking request arguments before any work is done. On the
 * first rule that fails, each method throws a ValidationException whose message is built from a
 * ValidationMessages format string and a field label. The methods keep no state and do not depend
 * on one another. Within a method the checks run top to bottom, so only the first failure is
 * reported. Saving is covered by two methods: ValidateSaveInboxItemRequest checks the incoming
 * item's fields, and ValidateSaveInboxItem compares its row version with the stored row and throws
 * a ConcurrencyException when they differ.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Logging;
using VelreLor.AccountingServices.Properties;
using Sage.GeneratedORM.Common;
using System;
using System.Collections;
using System.Globalization;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// This class handles all the validation logic for Inbox(InboxItem) module.
    /// </summary>
    public class InboxSQLServiceValidator : IInboxSQLServiceValidator
    {
        /// <summary>
        /// Validate the id of the inbox item to delete.
        /// </summary>
        /// <param name="id">Id of the inbox item.</param>
        public void ValidateDeleteInboxItemRequest(Guid id)
        {
            // Guid.Empty is the value of an unset Guid, so a request that never filled in the id
            // is rejected here. No lookup is made, so an id that matches no item still passes.
            if (id == Guid.Empty)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    "Inbox item id"));
            }
        }

        /// <summary>
        /// Validate the status of the inbox items to delete.
        /// </summary>
        /// <param name="status">Inbox item status name.</param>
        public void ValidateDeleteInboxItemStatus(string status)
        {
            // A null or empty status means no status was given, and it passes without a check.
            // Only a supplied value must name an InboxItemStatus member.
            if (string.IsNullOrEmpty(status) == false)
            {
                try
                {
                    // Enum.Parse is case-sensitive here, so a name must match a member exactly. It
                    // also accepts any numeric string that fits the underlying type, and it throws
                    // for anything else.
                    Enum.Parse(typeof(InboxItemStatus), status);
                }
                catch
                {
                    // Any exception from the parse is replaced by a ValidationException, whether
                    // it is an ArgumentException for an unknown name or an OverflowException for
                    // an out-of-range number.
                    throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    ValidationMessages.InvalidInboxItemDelete));
                }
            }
        }

        /// <summary>
        /// Validate inbox list search request for the InboxSQLService.GetInboxList method.
        /// </summary>
        /// <param name="request">InboxListSearchDTO from where the parameters should be validated.</param>
        public void ValidateGetInboxListRequest(InboxListSearchDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(InboxListSearchDTO)));
            }

            // A null or empty ViewMode is reported as missing before the allowed-value check, so
            // the two cases get different messages.
            if (string.IsNullOrEmpty(request.ViewMode))
            {
                throw new ValidationException(string.Format(
                     CultureInfo.CurrentCulture,
                     ValidationMessages.NullInvalid,
                     "View Mode"));
            }

            // Upper-casing with the invariant culture makes the match case-insensitive:
            // "last7days" or "Today" pass, while "Last 7 Days" fails because of its spaces.
            if (request.ViewMode?.ToUpperInvariant() != "ALL"
                && request.ViewMode?.ToUpperInvariant() != "TODAY"
                && request.ViewMode?.ToUpperInvariant() != "LAST7DAYS"
                && request.ViewMode?.ToUpperInvariant() != "LAST30DAYS")
            {
                throw new ValidationException(string.Format(
                   CultureInfo.CurrentCulture,
                   ValidationMessages.Invalid,
                   "View Mode"));
            }

            // Zero is allowed for Skip and Take; only negative paging values are rejected. For
            // example, Skip = -1 throws with a message naming Skip.
            if (request.Skip < 0)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    nameof(request.Skip)));
            }

            if (request.Take < 0)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    nameof(request.Take)));
            }

            // An enum variable can hold any integer of its underlying type, so a cast value such
            // as (SortDirection)5 is caught here even though the property is typed.
            if (request.SortDirection != SortDirection.Ascending &&
                request.SortDirection != SortDirection.Descending)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    "Sort Direction"));
            }
        }

        /// <summary>
        /// Validate the inbox item save request.
        /// </summary>
        /// <param name="inboxItemDTO">InboxItemDTO from where the parameters should be validated.</param>
        public void ValidateSaveInboxItemRequest(InboxItemDTO inboxItemDTO)
        {
            if (inboxItemDTO == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(InboxItemDTO)));
            }

            if (string.IsNullOrEmpty(inboxItemDTO.Name))
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(inboxItemDTO.Name)));
            }

            // Exactly 50 characters passes and 51 fails. The null check above must stay first,
            // since reading Length on a null Name would throw NullReferenceException.
            if (inboxItemDTO.Name.Length > 50)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    nameof(inboxItemDTO.Name) + " should not exceed 50 characters."));
            }

            // Description is optional: null or empty skips the length rule, and up to 1000
            // characters are accepted.
            if (!string.IsNullOrEmpty(inboxItemDTO.Description) && inboxItemDTO.Description.Length > 1000)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    nameof(inboxItemDTO.Description) + " should not exceed 1000 characters."));
            }

            if (!Enum.TryParse(inboxItemDTO.Status.ToString(), out InboxItemStatus result))
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid,
                    nameof(inboxItemDTO.Status)));
            }
        }

        /// <summary>
        /// Validate the inbox save request for the InboxSQLService.SaveInboxItem method.
        /// </summary>
        /// <param name="inboxItemDTO">InboxItemDTO to be saved.</param>
        /// <param name="originalInboxItem">Stored inbox item to compare with.</param>
        public void ValidateSaveInboxItem(InboxItemDTO inboxItemDTO, InboxItem originalInboxItem)
        {
            // The check runs only when a stored row was found; a null originalInboxItem skips it.
            // StructuralEqualityComparer compares arrays element by element, so two separate
            // arrays holding the same values count as equal. Plain Equals would compare references
            // and fail for distinct arrays.
            if ((originalInboxItem != null) && (!StructuralComparisons.StructuralEqualityComparer.Equals(inboxItemDTO.RowVersion, originalInboxItem._RowVersion)))
            {
                ReportingEventSource.Log.Error(
                    "InboxSQLServiceValidator",
                    "ValidateSaveInboxItem",
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.RowVersionDiffered, inboxItemDTO?.RowVersion, originalInboxItem?._RowVersion));

                // The mismatch is raised as ConcurrencyException rather than ValidationException,
                // so callers can tell a stale row from bad input. Both row versions are logged
                // first because the thrown message only names the entity.
                throw new ConcurrencyException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyGeneric, "InboxItem"));
            }
        }
    }
}

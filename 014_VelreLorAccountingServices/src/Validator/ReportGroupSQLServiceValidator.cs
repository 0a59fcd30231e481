/*
 * Validates report group requests by throwing on the first rule broken: a ValidationException for
 * bad input, or a ConcurrencyException for a stale delete. Repositories are resolved from the
 * Unity container inside each method that needs them rather than held as fields. The list check
 * looks only at the request. Save, delete and the two get checks also query the report group
 * repository, and save also checks each listed report through the report repository. Most
 * ValidationException calls here pass two empty strings before the message, while some in
 * ValidateDelete pass only the message.
 */
using System;
using System.Collections;
using System.Globalization;
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validates Report Group service.
    /// </summary>
    public class ReportGroupSQLServiceValidator : IReportGroupSQLServiceValidator
    {
        /// <summary>
        /// Held only to resolve repositories on demand. A null container is accepted here and fails
        /// only when a method first resolves a repository.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Constructor of ReportGroupSQLServiceValidator.
        /// </summary>
        /// <param name="container">Unity container.</param>
        public ReportGroupSQLServiceValidator(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Validate the request for the ReportGroupService.GetByIndex method.
        /// </summary>
        /// <param name="dto">ReportGroupSearchDTO from where the parameters should be validated.</param>
        public void ValidateGetList(ReportGroupSearchDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid,
                        nameof(ReportGroupSearchDTO)));
            }

            // Zero is allowed for Skip and Take; only negative values are rejected.
            if (dto.Skip < 0)
            {
                throw new ValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.Invalid,
                        nameof(dto.Skip)));
            }

            if (dto.Take < 0)
            {
                throw new ValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.Invalid,
                        nameof(dto.Take)));
            }

            // Rejects values cast into SortDirection that are neither member, such as
            // (SortDirection)7.
            if (dto.SortDirection != SortDirection.Ascending &&
                dto.SortDirection != SortDirection.Descending)
            {
                throw new ValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.Invalid,
                        "Sort Direction"));
            }
        }

        /// <summary>
        /// Validate the report group for the ReportGroupService.Save method.
        /// </summary>
        /// <param name="request">ReportGroupSaveDTO for validation.</param>
        public void ValidateSave(ReportGroupSaveDTO request)
        {
            // Both repositories are resolved before the null check, so a null request still costs
            // two container resolutions before it is rejected.
            IReportGroupSQLRepository reportGroupRepository = _container.Resolve<IReportGroupSQLRepository>();
            IReportSQLRepository reportRepository = _container.Resolve<IReportSQLRepository>();

            if (request == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(ReportGroupSaveDTO)));
            }

            // Uses IsNullOrWhiteSpace, so a name made only of spaces counts as missing. This must
            // precede the Length check below.
            if (string.IsNullOrWhiteSpace(request.Name))
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(request.Name)));
            }

            // Length includes leading and trailing spaces; 50 characters passes and 51 fails.
            if (request.Name.Length > 50)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.ReportGroupNameShouldNotExceed50Characters));
            }

            // "Unassigned" is reserved in any casing, so "UNASSIGNED" and "unassigned" fail.
            // "Unassigned " with a trailing space differs ordinally and passes.
            if (string.Compare(request.Name, "Unassigned", StringComparison.OrdinalIgnoreCase) == 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.ReportGroupNameUnassignedInvalid));
            }

            // A name match with a different Id means another group already uses the name. A match
            // with the same Id is the group being saved, so saving a group without renaming it
            // passes.
            ReportGroup reportGroup = reportGroupRepository.GetReportGroupByName(request.Name);
            if (reportGroup != null && reportGroup._Id != request.Id)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.ReportGroupNameAlreadyExist));
            }

            // A null ReportIds list skips the loop, and an empty list passes. Otherwise each id is
            // looked up in turn; the first id with no report throws, and the remaining ids are not
            // checked.
            if (request.ReportIds != null)
            {
                foreach (Guid reportId in request.ReportIds)
                {
                    if (reportRepository.GetReportById(reportId) == null)
                    {
                        throw new ValidationException(string.Empty, string.Empty, string.Format(
                            CultureInfo.CurrentCulture,
                            ValidationMessages.InvalidReport));
                    }
                }
            }
        }

        /// <summary>
        /// Validate the report group for the ReportGroupService.Delete method.
        /// </summary>
        /// <param name="request">ReportGroupDeleteDTO for validation.</param>
        public void ValidateDelete(ReportGroupDeleteDTO request)
        {
            string errorResult;

            // Request fields are checked before the repository is queried, so a malformed request
            // never triggers the lookup.
            if (request == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.NullInvalid,
                    nameof(ReportGroupDeleteDTO)));
            }

            // An empty Id is reported with the DoesNotExist message rather than NullInvalid.
            if (request.Id == Guid.Empty)
            {
                errorResult = string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.DoesNotExist,
                    nameof(request.Id));
                throw new ValidationException(
                    string.Join(Environment.NewLine, errorResult));
            }

            // A null RowVersion is rejected because the comparison below needs the caller's copy
            // to compare with the stored row.
            if (request.RowVersion == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(request.RowVersion)));
            }

            ReportGroupDefinition reportGroupRequest = _container.Resolve<IReportGroupSQLRepository>().GetReportGroup(request.Id);

            // A missing group throws a ValidationException with a fixed message instead of a
            // formatted ValidationMessages entry.
            if (reportGroupRequest.ReportGroup == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    "This report group has already been deleted or cannot be found."));
            }

            // Compares the row version arrays element by element. Any difference means the stored
            // group no longer matches what the caller read, and the delete is refused with a
            // ConcurrencyException.
            if (!StructuralComparisons.StructuralEqualityComparer.Equals(request.RowVersion, reportGroupRequest.ReportGroup._RowVersion))
            {
                throw new ConcurrencyException(string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.ConcurrencyGeneric,
                        "ReportGroup"));
            }
        }

        /// <summary>
        /// Validate the report group for the ReportGroupService.Get method.
        /// </summary>
        /// <param name="id">ReportGroupId for validation.</param>
        public void ValidateGetById(Guid id)
        {
            IReportGroupSQLRepository reportGroupSqlRepository = _container.Resolve<IReportGroupSQLRepository>();
            // The null-conditional makes a null definition and a definition without a group end in
            // the same DoesNotExist error.
            ReportGroup reportGroup = reportGroupSqlRepository.GetReportGroup(id)?.ReportGroup;

            if (reportGroup == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.DoesNotExist,
                    nameof(ReportGroup)));
            }
        }

        /// <summary>
        /// Validate the report group for the ReportGroupService.GetByName method.
        /// </summary>
        /// <param name="name">ReportGroup name for validation.</param>
        public void ValidateGetByName(string name)
        {
            IReportGroupSQLRepository reportGroupSqlRepository = _container.Resolve<IReportGroupSQLRepository>();
            // The name is passed to the lookup unchecked. Any null result throws DoesNotExist, and
            // the message names the type, not the name that was searched.
            ReportGroup reportGroup = reportGroupSqlRepository.GetReportGroupByName(name);

            if (reportGroup == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.DoesNotExist,
                    nameof(ReportGroup)));
            }
        }
    }
}

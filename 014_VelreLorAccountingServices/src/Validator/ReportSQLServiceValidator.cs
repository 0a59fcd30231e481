/*
 * Validates report requests against fixed field rules. For deletes it also checks the stored
 * report, fetched through a single IReportSQLRepository held for the validator's lifetime. Most
 * methods throw a ValidationException on the first failed rule. ValidateGet instead collects its
 * failures into a returned list. ValidateDelete throws a ConcurrencyException when the caller's
 * row version no longer matches. The repository either comes from a Unity container in the public
 * constructor or is passed straight in through the protected one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.SubDTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validations for Report methods.
    /// </summary>
    public class ReportSQLServiceValidator : IReportSQLServiceValidator
    {
        /// <summary>
        /// Set once in a constructor and read only by ValidateDelete.
        /// </summary>
        private readonly IReportSQLRepository _reportSqlRepository;

        /// <summary>
        /// Constructor to initialize Validator.
        /// </summary>
        /// <param name="container">IUnityContainer</param>
        /// <exception cref="ArgumentNullException">Throws exception if the parameter is null.</exception>
        public ReportSQLServiceValidator(IUnityContainer container)
        {
            // The container is checked before Resolve, so a missing container surfaces as an
            // ArgumentNullException naming the parameter.
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            // Resolved once here, so every later call uses this same repository instance.
            _reportSqlRepository = container.Resolve<IReportSQLRepository>();
        }

        /// <summary>
        /// Constructor for unit testing
        /// </summary>
        /// <param name="reportSqlRepository">A report SQL object that interacts with SQL database</param>
        protected ReportSQLServiceValidator(IReportSQLRepository reportSqlRepository)
        {
            ValidateParameter.IsNotNull(reportSqlRepository, nameof(reportSqlRepository));

            _reportSqlRepository = reportSqlRepository;
        }

        /// <summary>
        /// Validate the report DTO for the ReportSQLService.Save.
        /// </summary>
        /// <param name="request">ReportDTO from where the parameters should be validated.</param>
        /// <exception cref="ValidationException"></exception>
        public void ValidateSave(ReportDefinition request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(ReportDefinition)));
            }

            // Whitespace-only names count as missing. This check must precede the Length check
            // below, which would throw on a null Name.
            if (string.IsNullOrWhiteSpace(request.Name))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request.Name)));
            }

            if (request.Name.Length > 50)
            {
                throw new ValidationException(string.Format(
                CultureInfo.CurrentCulture,
                "Report name should not exceed 50 characters."));
            }

            // The null-conditional yields null for a missing Description, and null > 500 is false,
            // so an absent Description passes. 500 characters passes and 501 fails.
            if (request.Description?.Length > 500)
            {
                throw new ValidationException(string.Format(
                CultureInfo.CurrentCulture,
                "File name should not exceed 500 characters."));
            }

            // Instructions follow the same rule: optional, with at most 500 characters.
            if (request.Instructions?.Length > 500)
            {
                throw new ValidationException(string.Format(
                CultureInfo.CurrentCulture,
                "Instructions should not exceed 500 characters."));
            }

            // Only the presence of an attachment id is checked; the id itself is not looked up.
            if (request.AttachmentId.HasValue == false)
            {
                throw new ValidationException(string.Format(
                CultureInfo.CurrentCulture,
                ValidationMessages.NullInvalid,
                nameof(request.AttachmentId)));
            }
        }

        /// <summary>
        /// Validate the get request for the ReportSqlService.Get.
        /// </summary>
        /// <param name="request">ReportListDTO from where the parameters should be validated.</param>
        /// <returns>null or list of error messages.</returns>
        public IEnumerable<string> ValidateGet(ReportListDTO request)
        {
            var errorMessages = new List<string>();
            // A null request returns at once with one message, because every later check reads
            // request properties.
            if (request == null)
            {
                errorMessages.Add(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid,
                        nameof(ReportListDTO)));
                return errorMessages;
            }

            // The remaining checks do not stop early. For example, Skip = -1 with Take = -5 yields
            // two messages; an empty list means the request is valid.
            if (request.Skip < 0)
            {
                errorMessages.Add(string.Format(
                CultureInfo.CurrentCulture,
                ValidationMessages.Invalid,
                nameof(request.Skip)));
            }

            if (request.Take < 0)
            {
                errorMessages.Add(string.Format(
                CultureInfo.CurrentCulture,
                ValidationMessages.Invalid,
                nameof(request.Take)));
            }

            if (request.SortDirection != SortDirection.Ascending && request.SortDirection != SortDirection.Descending)
            {
                errorMessages.Add(string.Format(
                CultureInfo.CurrentCulture,
                ValidationMessages.Invalid,
                "Sort Direction"));
            }

            return errorMessages;
        }

        /// <summary>
        /// Validate the delete request for the ReportListSQLService.Delete.
        /// </summary>
        /// <param name="dto">ReportDTO from where the parameters should be validated.</param>
        /// <exception cref="ValidationException"></exception>
        public void ValidateDelete(ReportDeleteDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(ReportDeleteDTO)));
            }

            // Guid.Empty is treated as a missing Id and rejected before any repository call.
            if (dto.Id == Guid.Empty)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(dto.Id)));
            }

            if (dto.RowVersion == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    nameof(dto.RowVersion)));
            }

            // This point is reached only once Id and RowVersion are present, so the lookup never
            // runs for a malformed request.
            ReportDefinition report = _reportSqlRepository.GetReportById(dto.Id);

            if (report == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.CurrentCulture,
                    "This report has already been deleted or cannot be found."));
            }

            // Compares the caller's row version with the stored one element by element. A mismatch
            // means the report no longer matches what the caller read, and a ConcurrencyException
            // is thrown instead of a ValidationException.
            if (!StructuralComparisons.StructuralEqualityComparer.Equals(dto.RowVersion, report.RowVersion))
            {
                throw new ConcurrencyException(string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.ConcurrencyGeneric,
                        "Report"));
            }
        }

        /// <summary>
        /// Validate the report list data for the ReportService.GetByIndex method.
        /// </summary>
        /// <param name="request">ReportListDTO from where the parameters should be validated.</param>
        public void ValidateGetReportList(ReportListDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(
                CultureInfo.CurrentCulture,
                ValidationMessages.NullInvalid,
                nameof(ReportListDTO)));
            }

            // Matching is case-insensitive through ToUpperInvariant, so "Grouped" or "favorites"
            // pass. A null ViewMode makes each comparison null != "…", which is true, so null is
            // also rejected as invalid.
            if (request.ViewMode?.ToUpperInvariant() != "GROUPED"
                && request.ViewMode?.ToUpperInvariant() != "ALLREPORTS"
                && request.ViewMode?.ToUpperInvariant() != "UNASSIGNED"
                && request.ViewMode?.ToUpperInvariant() != "FAVORITES")
            {
                throw new ValidationException(string.Format(
                CultureInfo.CurrentCulture,
                ValidationMessages.Invalid,
                "View Mode"));
            }
        }

        /// <summary>
        /// Validate the report for the ReportService.GetReport method.
        /// </summary>
        /// <param name="id">ReportId for validation.</param>
        public void ValidateGetById(Guid id)
        {
            // Only the empty Guid is rejected. No lookup is made, so an id with no matching report
            // still passes this check.
            if (id == Guid.Empty)
            {
                throw new ValidationException(string.Format(
                CultureInfo.CurrentCulture,
                ValidationMessages.NullInvalid,
                "_Id"));
            }
        }
    }
}

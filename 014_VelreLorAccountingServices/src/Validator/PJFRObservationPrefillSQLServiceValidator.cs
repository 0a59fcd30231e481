using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AccountingCoreDTO = VelreLor.AccountingCore.DTO;
using AccountingCoreModel = VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using PersistentStorage = Sage.PersistentStorage;
using SUDA = Sage.SUDA;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validate the prefill data for the operation requests
    /// </summary>
    public class PJFRObservationPrefillSQLServiceValidator<TSUDA> : IPJFRObservationPrefillSQLServiceValidator<TSUDA>
        where TSUDA : PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// Lazy, so the field report validator is built only when an FRID has to be checked.
        /// </summary>
        private readonly Lazy<IPJFieldReportSQLServiceValidator> _pjFieldReportSQLServiceValidator;

        /// <summary>
        /// The constructor of the class.
        /// </summary>
        /// <param name="pjFieldReportSQLServiceValidator">The IPJFieldReportSQLServiceValidator instance.</param>
        public PJFRObservationPrefillSQLServiceValidator(
            Lazy<IPJFieldReportSQLServiceValidator> pjFieldReportSQLServiceValidator)
        {
            _pjFieldReportSQLServiceValidator = pjFieldReportSQLServiceValidator ?? throw new ArgumentNullException(nameof(pjFieldReportSQLServiceValidator));
        }

        /// <summary>
        /// To validate the inputs for the GetListPreFillPrevious method of the PJFRObservationSQLService
        /// </summary>
        /// <param name="sudaObject">The SUDA object that needs to be prefilled</param>
        /// <param name="dto">The DTO contains the SortField, SortDirection and FRID that will be used to fetch previous observation</param>
        public void ValidateGetListPreFillPrevious(AccountingCoreDTO.PJFRObservationListDTO dto, TSUDA sudaObject)
        {
            if (dto == null)
            {
                throw new AccountingCoreModel.ValidationException(string
                    .Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(dto)));
            }

            if (sudaObject == null)
            {
                throw new AccountingCoreModel.ValidationException(string
                    .Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(sudaObject)));
            }

            // Only a positive FRID is looked up, and a missing report throws ItemNotFoundException
            // from the field report validator. Zero or less fails before any database call.
            if (dto.FRID > 0)
            {
                _pjFieldReportSQLServiceValidator.Value.ValidateFRIDExists(dto.FRID);
            }
            else
            {
                throw new AccountingCoreModel.ValidationException(string
                    .Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, "FRID"));
            }

            // The sort field is compared with the SQL column names of the given object as is, with
            // no mobile-name mapping, so a caller must pass the SQL column name.
            if (!sudaObject.SQLColumnNamesList.Contains(dto.SortField))
            {
                throw new AccountingCoreModel.ValidationException(string
                    .Format(CultureInfo.CurrentCulture, ValidationMessages.OrderByColumn, dto.SortField));
            }
        }

        /// <summary>
        /// Validate previously collected prefills
        /// </summary>
        /// <param name="prefills">Previously collected prefills</param>
        public void ValidatePrefills(IEnumerable<object> prefills)
        {
            // for empty prefills, throw validation exception
            if (prefills == null || !prefills.Any())
            {
                // An empty sequence is treated like null, so at least one previous observation is
                // required to prefill.
                throw new AccountingCoreModel.ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NoPreviousObservationsFound));
            }
        }

        /// <summary>
        /// Validate previous PJFieldReport
        /// </summary>
        /// <param name="previousFieldReport">Previous FieldReport</param>
        public void ValidatePreviousFieldReport(SUDA.dbo.PJF_FIELDREPORTS__FIELD_REPORT_VIEW previousFieldReport)
        {
            if (previousFieldReport == null)
            {
                throw new AccountingCoreModel.ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NoPreviousFieldReport));
            }
        }
    }
}

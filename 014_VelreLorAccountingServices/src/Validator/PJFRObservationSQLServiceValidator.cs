using System;
using System.Globalization;
using System.Linq;
using AccountingCoreDTO = VelreLor.AccountingCore.DTO;
using AccountingCoreModel = VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using PersistentStorage = Sage.PersistentStorage;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validate the data for the PJFRObservation operation requests
    /// </summary>
    public class PJFRObservationSQLServiceValidator<TSUDA> : IPJFRObservationSQLServiceValidator<TSUDA>
        where TSUDA : PersistentStorage.Interfaces.IPOCOCommon
    {
        private readonly Lazy<IPJFieldReportSQLServiceValidator> _pjFieldReportSQLServiceValidator;

        /// <summary>
        /// The constructor of the class.
        /// </summary>
        /// <param name="pjFieldReportSQLServiceValidator">The IPJFieldReportSQLServiceValidator instance.</param>
        public PJFRObservationSQLServiceValidator(
            Lazy<IPJFieldReportSQLServiceValidator> pjFieldReportSQLServiceValidator)
        {
            _pjFieldReportSQLServiceValidator = pjFieldReportSQLServiceValidator ?? throw new ArgumentNullException(nameof(pjFieldReportSQLServiceValidator));
        }

        /// <summary>
        /// To validate the inputs for the GetList method of the PJFRObservationSQLService
        /// </summary>
        /// <param name="sudaObject">The SUDA object that needs to be prefilled</param>
        /// <param name="dto">The DTO contains the SortField, SortDirection and FRID that will be used to fetch previous observation</param>
        public void ValidateGetList(AccountingCoreDTO.PJFRObservationListDTO dto, TSUDA sudaObject)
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

            // Only a positive FRID is checked for existence; zero or less is rejected before any
            // database lookup.
            if (dto.FRID > 0)
            {
                _pjFieldReportSQLServiceValidator.Value.ValidateFRIDExists(dto.FRID);
            }
            else
            {
                throw new AccountingCoreModel.ValidationException(string
                    .Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "FRID"));
            }

            // This needs the SQL column name itself, since no mapping from a mobile property name
            // is applied.
            if (!sudaObject.SQLColumnNamesList.Contains(dto.SortField))
            {
                throw new AccountingCoreModel.ValidationException(string
                    .Format(CultureInfo.CurrentCulture, ValidationMessages.OrderByColumn, dto.SortField));
            }
        }
    }
}

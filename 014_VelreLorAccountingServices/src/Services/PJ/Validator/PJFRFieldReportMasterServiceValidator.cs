using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Validates deletes at the field report level, using the Field_Report metadata alias rather
    /// than Field_Report_Full.
    /// </summary>
    public class PJFRFieldReportMasterServiceValidator : PJFRValidatorBase<PJFRFieldReport, PJFRFieldReportKey>, IPJFRFieldReportMasterServiceValidator
    {
        /// <summary>
        /// Creates an instance of PJFRFieldReportMasterServiceValidator
        /// </summary>
        /// <param name="pjFRFieldReportRepository">The repository for PJFRFieldReport</param>
        public PJFRFieldReportMasterServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository, IRolesProviderService rolesProviderService, IMasterSQLMetaDataService masterSQLMetaDataService)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService, pjFRFieldReportRepository, MasterSQLMetaDataService.MetaDataAlias.Field_Report)
        {
        }

        /// <summary>
        /// Validates that the observation does not exist or is a regular observation not attached to a finalized field report.
        /// </summary>
        /// <param name="deleteDto">The <see cref="PJFObservationDeleteDTO"/> holding the information about the observation to delete.</param>
        /// <exception cref="ServiceValidationException">Thrown when <paramref name="deleteDto"/> is <c>null</c> or one of it's properties has an invalid value.</exception>
        public void ValidateRemove(PJFObservationDeleteDTO deleteDto)
        {
            // The normal path skips the finalized check, so only existence and concurrency are
            // enforced.
            ValidateRemove(deleteDto, checkFinalized: false);
        }

        /// <summary>
        /// Validates that the observation does not exist or is a regular observation not attached to a finalized field report.
        /// </summary>
        /// <param name="deleteDto">The <see cref="PJFObservationDeleteDTO"/> holding the information about the observation to delete.</param>
        /// <exception cref="ServiceValidationException">Thrown when <paramref name="deleteDto"/> is <c>null</c> or one of it's properties has an invalid value.</exception>
        public void ValidateRemoveFromDpp(PJFObservationDeleteDTO deleteDto)
        {
            // The DPP path adds the finalize check for reports that are already finalized.
            ValidateRemove(deleteDto, checkFinalized: true);
        }

        /// <summary>
        /// Validates that the observation does not exist or is a regular observation not attached to a finalized field report.
        /// </summary>
        /// <param name="deleteDto">The <see cref="PJFObservationDeleteDTO"/> holding the information about the observation to delete.</param>
        /// <param name="checkFinalized">Whether or not to check if the field reports are finalized.</param>
        /// <exception cref="ServiceValidationException">Thrown when <paramref name="deleteDto"/> is <c>null</c> or one of it's properties has an invalid value.</exception>
        private void ValidateRemove(PJFObservationDeleteDTO deleteDto, bool checkFinalized)
        {
            if (deleteDto is null)
            {
                throw new ServiceValidationException(
                    string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        ValidationMessages.NullInvalid,
                        nameof(PJFObservationDeleteDTO)),
                    (int)ValidationException.Severity.Critical);
            }

            ValidateExistsAndConcurrency(deleteDto, checkFinalized);
        }

        /// <summary>
        /// Validates that the observation exists and is not attached to a field report that has been finalized.
        /// </summary>
        /// <param name="deleteDto">The <see cref="PJFObservationDeleteDTO"/> holding the information about the observation to delete.</param>
        /// <param name="checkFinalized">Whether or not to check if the field reports are finalized.</param>
        /// <exception cref="ServiceValidationException">Thrown when one of the passed in <see cref="PJFObservationDeleteDTO"/> properties is not valid.</exception>
        private void ValidateExistsAndConcurrency(PJFObservationDeleteDTO deleteDto, bool checkFinalized)
        {
            // ObservationIndex is used directly as the field report index, so the DTO here
            // identifies the report itself.
            PJFRFieldReportKey key = new PJFRFieldReportKey() { Field_Report_Index = deleteDto.ObservationIndex };
            // This throws when the report is missing, so fieldReport is never null below.
            FieldReportExists(key, out PJFRFieldReport fieldReport);

            // For a finalized report, the caller must be allowed to finalize reports, as checked
            // by ValidateCanFinalizeFieldReports.
            if (checkFinalized && fieldReport.Finalized)
            {
                ValidateCanFinalizeFieldReports(key);
            }

            // The stale-timestamp case is raised at Warning severity. Both the expected and actual
            // timestamps are returned so the caller can show the conflict.
            if (!IsEntityConcurrent(deleteDto.FieldReportDateTimeStamp, fieldReport.DateTimeStamp))
            {
                throw new ServiceValidationException(
                    string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        ValidationMessages.ConcurrencyFieldReport,
                        nameof(PJFRFieldReport)),
                    (int)ValidationException.Severity.Warning)
                {
                    ErrorInfo = {
                            { "RecordKey", key },
                            { "ExpectedDateTimeStamp", fieldReport.DateTimeStamp},
                            { "ActualDateTimeStamp", deleteDto.FieldReportDateTimeStamp}
                    }
                };
            }
        }
    }
}

using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using System;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Checks that a field report exists before it is prefilled from the previous report.
    /// </summary>
    public class PJFRObservationPrefillPreviousServiceValidator : IPJFRObservationPrefillPreviousServiceValidator
    {
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;

        /// <summary>
        /// CTOR
        /// </summary>
        public PJFRObservationPrefillPreviousServiceValidator(Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator)
        {
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
        }

        /// <summary>
        /// Validate the keys passed into the Get Prefill Previous endpoint
        /// </summary>
        /// <param name="FRID">The ID of the FR being prefilled</param>
        public void ValidateSavePrefillPrevious(Int32 FRID)
        {
            // The int ID is widened to double for the FieldReportExists overload that takes a
            // double index; every int fits exactly.
            _pjFRFieldReportFullServiceValidator.Value.FieldReportExists((double)FRID);
        }
    }
}

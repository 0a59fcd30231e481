using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Service.Common.Validator;
using System.Collections.Generic;
using System.Globalization;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.Common.Validator
{
    public class CustomDescriptionServiceValidator : ICustomDescriptionServiceValidator
    {
        #region Public Methods

        /// <summary>
        /// Validates the parameters passed in as part of the request object
        /// and generates any validations relating to those.
        /// </summary>
        /// <param name="request">CustomLabelsDTO object containing the CodePhrases
        ///     list to be validated</param>
        /// <returns>enumerable list of any validation errors that have been encountered as string</returns>
        public IEnumerable<string> ValidateCustomLabels(CustomLabelsDTO request)
        {
            // An empty list means the request passed, so callers should test for entries and not
            // for null.
            List<string> validationErrs = new List<string>();

            // A null request reports only the request itself; CodePhrases is checked only when the
            // request exists.
            if (request == null)
            {
                // The type name fills the placeholder in the resource message, formatted in the
                // current culture for display.
                validationErrs.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(CustomLabelsDTO)));
            }
            else if(request.CodePhrases == null)
            {
                validationErrs.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(CustomLabelsDTO.CodePhrases)));
            }

            return validationErrs;
        }

        #endregion
    }
}

/*
 * Checks email input and reports problems as a list of localized messages rather than by throwing.
 * An empty list means the input passed. ValidateEmailEntity checks the prefill request's id and
 * type. ValidateEmailData checks the subject and the optional sender, requires at least one To or
 * Cc recipient, and matches every recipient against a single address pattern.
 */
namespace VelreLor.AccountingServices.Services.Common.Validator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingServices.Interfaces.Service.Common.Validator;

    /// <summary>
    /// Validation of input data for email creation
    /// </summary>
    public class EmailServiceValidator : IEmailServiceValidator
    {
        /// <summary>
        /// Check if input entity has valid data
        /// </summary>
        /// <param name="entity">The email prefill information</param>
        /// <returns>Error messages</returns>
        public IEnumerable<string> ValidateEmailEntity(PrefillEmailDTO entity)
        {
            // Every failing check adds its own message, so one call can report several problems at
            // once.
            List<string> errorMessages = new List<string>();

            if (entity == null)
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "PrefillEmailDTO"));
            }
            else
            {
                // Zero counts as missing, not only negative ids; an EntityId of 0 produces the
                // NullInvalid message.
                if (entity.EntityId <= 0)
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "Entity Id"));
                }

                if (string.IsNullOrWhiteSpace(entity.EntityType))
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "Entity Type"));
                }
            }

            return errorMessages;
        }

        /// <summary>
        /// Check if input entity has valid data
        /// </summary>
        /// <param name="emailData">The email prefill information</param>
        /// <returns>Error messages</returns>
        public IEnumerable<string> ValidateEmailData(EmailDTO emailData)
        {
            List<string> errorMessages = new List<string>();
            // The local part allows letters, digits and a set of symbols, and the domain is one or
            // more letter, digit or hyphen labels joined by dots. No dot is required, so "a@b"
            // matches, while "a@b." and addresses containing spaces do not.
            Regex rgMailFormat = new Regex(@"^[a-zA-Z0-9.!#$%&’*+/=?^_`{|}~-]+@[a-zA-Z0-9-]+(?:\.[a-zA-Z0-9-]+)*$");

            if (emailData == null)
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "EmailDTO"));
            }
            else
            {
                if (string.IsNullOrWhiteSpace(emailData.Subject))
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "Subject"));
                }

                // A blank or whitespace-only sender is skipped, so From is optional; only a
                // non-blank value must match the pattern.
                if (!string.IsNullOrWhiteSpace(emailData.From) && !rgMailFormat.IsMatch(emailData.From))
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.Invalid, "From Email Address"));
                }

                // To and Cc are read without a null check, so both collections must exist, even if
                // empty; at least one of them has to hold an address.
                if (!emailData.To.Any() && !emailData.Cc.Any())
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid, "At least one adress between To Address and Cc Address"));
                }

                // Messages are added per failing address, so two malformed To entries produce two
                // identical "To Email Address" messages.
                if (emailData.To.Any())
                {
                    foreach (string to in emailData.To)
                    {
                        if (!rgMailFormat.IsMatch(to))
                        {
                            errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.Invalid, "To Email Address"));
                        }
                    }
                }

                if (emailData.Cc.Any())
                {
                    foreach (string cc in emailData.Cc)
                    {
                        if (!rgMailFormat.IsMatch(cc))
                        {
                            errorMessages.Add(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingServices.Properties.ValidationMessages.Invalid, "Cc Email Address"));
                        }
                    }
                }
            }

            return errorMessages;
        }
    }
}

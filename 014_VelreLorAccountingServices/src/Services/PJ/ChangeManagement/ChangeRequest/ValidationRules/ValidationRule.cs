/*
 * Provides the base for single-field validation rules that report a ValidationResult instead of
 * throwing. Subclasses set SQLCustomDescriptionService, implement Validate, and use the protected
 * helpers to build an error message formatted with the invariant culture. The subclasses shown
 * return null when the field passes. Messages built through the Customized helpers also pass
 * through ApplyCustomDescriptions with that service, so subclasses assign it in their constructors
 * before Validate can run.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    public class ValidationResult
    {
        public ValidationSeverity Severity { get; set; }
        public string Message { get; set; }
        public static ValidationResult Error(string message)
        {
            return new ValidationResult { Severity = ValidationSeverity.Error, Message = message };
        }
    }

    public abstract class ValidationRule
    {
        protected VelreLor.AccountingCore.Interfaces.ServiceInterfaces.ISQLCustomDescriptionService SQLCustomDescriptionService { get; set; }

        public abstract ValidationResult Validate();

        /// <summary>
        /// Converts element to the enum's underlying type and asks Enum.IsDefined, so 2 is accepted
        /// only when some member of enumType has the value 2. A null or non-enum type yields false.
        /// A value that does not fit the underlying type makes Convert.ChangeType throw, for
        /// example OverflowException.
        /// </summary>
        protected static bool ElementInEnum<TElement>(TElement element, Type enumType)
        {
            if (enumType != null && enumType.IsEnum)
            {
                object underlyingValue = Convert.ChangeType(
                                                element,
                                                Enum.GetUnderlyingType(enumType),
                                                CultureInfo.InvariantCulture);
                if (underlyingValue != null && Enum.IsDefined(enumType, underlyingValue))
                {
                    return true;
                }
            }

            return false;
        }

        protected static ValidationResult FailValidation(string message, params object[] args)
        {
            return ValidationResult.Error(string.Format(CultureInfo.InvariantCulture, message, args));
        }

        protected ValidationResult FailValidationWithDescriptorCustomized<T>(string message, T descriptor, string desciptorPostfix = "", params object[] args)
        {
            // The descriptor is wrapped in brackets and followed by the customized postfix, and
            // the combined text is handed to FailValidation as a format argument.
            var descriptorFormatted = $"{FormatDescriptor(descriptor)}{desciptorPostfix.ApplyCustomDescriptions(SQLCustomDescriptionService)}";
            return FailValidation(message, descriptorFormatted, args);
        }

        protected ValidationResult FailValidationCustomized(string message, params object[] args)
        {
            return FailValidation(string.Format(CultureInfo.InvariantCulture, message, args).ApplyCustomDescriptions(SQLCustomDescriptionService));
        }

        private static string FormatDescriptor(object descriptor)
        {
            return $"[{descriptor}I]";
        }
    }
}

using System;

namespace VelreLor.AccountingServices
{
    /// <summary>
    /// Names a model property as it is shown in validation messages.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FieldValidationAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute with the name shown for the property.
        /// </summary>
        public FieldValidationAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        /// <summary>The name shown for the property.</summary>
        public string DisplayName { get; }

        /// <summary>True when the default value of a new record is not checked.</summary>
        public bool IgnoreNewDefaultValue { get; set; }
    }
}

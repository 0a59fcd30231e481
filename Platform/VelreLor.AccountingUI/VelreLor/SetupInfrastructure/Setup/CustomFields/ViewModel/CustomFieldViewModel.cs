using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.SetupInfrastructure.Setup.CustomFields.ViewModel
{
    /// <summary>
    /// One custom field of a record on a setup page: its caption and value, and the required-entry check.
    /// </summary>
    public class CustomFieldViewModel : ValidatableViewModelBase
    {
        private readonly AccountingCore.Entities.CustomFields.CustomFieldData _field;

        /// <summary>
        /// Creates the view model of the field.
        /// </summary>
        public CustomFieldViewModel(AccountingCore.Entities.CustomFields.CustomFieldData field)
        {
            _field = field ?? throw new ArgumentNullException(nameof(field));
        }

        /// <summary>
        /// The field's caption.
        /// </summary>
        public string FieldDescription
        {
            get { return _field.FieldDescription; }
        }

        /// <summary>
        /// The field's value; a change is checked and raised under the field's name.
        /// </summary>
        public object Value
        {
            get { return _field.CurrentValue; }
            set
            {
                _field.CurrentValue = value;
                ValidateField();
                RaisePropertyChanged(_field.FieldName);
            }
        }

        /// <summary>
        /// Checks the value: a required field must not be empty.
        /// </summary>
        public void ValidateField()
        {
            if (_field.Required && String.IsNullOrWhiteSpace(Convert.ToString(_field.CurrentValue)))
            {
                SetError("Value", "A value is required.");
            }
            else
            {
                ClearError("Value");
            }
        }
    }
}

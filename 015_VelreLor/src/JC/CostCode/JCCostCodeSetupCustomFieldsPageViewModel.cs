#region using

using System;
using System.Linq;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.JCSetup.Properties;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.CustomFields.ViewModel;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

#endregion

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// Page view model for the cost code's custom fields: one CustomFieldViewModel per non-key
    /// field of the last CustomFields applied, and the page's error state is the union of their
    /// errors.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupCustomFieldsPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
    {
        #region Private fields

        private JCCostCodeSetupViewModel _setupViewModel;
        private string _helpTopic = string.Empty;
        private System.Collections.ObjectModel.ObservableCollection<CustomFieldViewModel> _ListItems;
        private string _name;

        #endregion

        #region ctor

        /// <summary>
        ///   Initializes a new instance of the <see cref="JCCostCodeSetupCustomFieldsPageViewModel"/> class.
        /// </summary>
        /// <param name="setupViewModel">The setup view model.</param>
        public JCCostCodeSetupCustomFieldsPageViewModel(JCCostCodeSetupViewModel setupViewModel)
        {
            if (setupViewModel == null)
            {
                throw new ArgumentNullException(nameof(setupViewModel));
            }
            _setupViewModel = setupViewModel;
            // The list is created once and refilled in place by ApplyCustomFields, so bindings to
            // ListItems keep the same collection instance.
            _ListItems = new System.Collections.ObjectModel.ObservableCollection<CustomFieldViewModel>();
        }

        #endregion

        #region Implementation of ISetupPageViewModel

        #region Properties  

        /// <summary>
        /// Return whether or not the current page has an error
        /// This is how the page error state but will not notify the setup viewmodel that the page has been updated
        /// </summary>
        public override bool HasError
        {
            get
            {
                // Reads each item's current error flag without validating; call ValidateFields
                // first to bring errors up to date. An empty list always reports no error.
                return this.ListItems.Any(item => item.HasError);
            }
        }

        /// <summary>
        /// Gets or sets the Page Name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    this.RaisePropertyChanged(PagePropertyNames.Name);
                }
            }
        }

        /// <summary>
        /// Gets the selected cost code.
        /// </summary>
        public JCJobCostCode CostCodeModel => _setupViewModel.Model;

        /// <summary>
        /// Gets the JCCostCode setup view model for this page.
        /// </summary>
        public JCCostCodeSetupViewModel SetupViewModel => _setupViewModel;

        /// <summary>
        /// Gets and sets the HelpTopic.
        /// </summary>
        public string HelpTopic
        {
            get { return _helpTopic; }
            set
            {
                if (value != _helpTopic)
                {
                    _helpTopic = value;
                    this.RaisePropertyChanged(PagePropertyNames.HelpTopic);
                }
            }
        }

        /// <summary>
        /// Gets and sets the HelpFile.
        /// </summary>
        public string HelpFile { get { return Resources.IDS_JC_HELP_FILE; } set { } }

        /// <summary>
        /// Gets whether the page has fields that can be modified from this view.
        /// </summary>
        public bool HasModifiableFields
        {
            // Always false, even though custom field items can be edited.
            get { return false; }
        }

        #endregion

        #region ItemSource

        /// <summary>
        /// Gets or sets a collection that contains all of the items in this page
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<CustomFieldViewModel> ListItems
        {
            get { return _ListItems; }
            private set
            {
                if (value != _ListItems)
                {
                    _ListItems = value;
                    this.RaisePropertyChanged(PagePropertyNames.ListItems);
                }
            }
        }

        #endregion

        /// <summary>
        /// Determine if the viewmodel has been initialized
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Clear the field errors
        /// </summary>
        public void ClearErrors()
        {
            foreach (CustomFieldViewModel item in _ListItems)
            {
                item.ClearErrors();
            }
        }

        #region ApplyCustomFields

        /// <summary>
        /// Apply the specified custom fields
        /// </summary>
        /// <param name="fields">The custom fields to apply</param>
        public void ApplyCustomFields(CustomFields fields)
        {
            // Cleared before the null check, so applying null leaves the page with no fields and
            // no errors.
            _ListItems.Clear();    
            if (fields != null)
            {
                // Loop through each field that is not a key 
                foreach (var field in fields.Fields.Where(f => !f.Value.IsKey))
                {
                // Add the field to the list
                    var viewModelField = new CustomFieldViewModel(field.Value);

                    // When the field is updated, indicate the fields are now dirty 
                    viewModelField.PropertyChanged += (cO, cE) =>
                    {
                        // Forwards each item's change notification to the CustomFields object
                        // under the same property name, so listeners on the fields object see the
                        // edit. The handler keeps a reference to that object for as long as the
                        // item lives.
                        fields.RaisePropertyChanged(cE.PropertyName);
                    };
                    this.ListItems.Add(viewModelField);
                }
            }

            // Also raised when fields is null, so the view refreshes after the list has been
            // emptied.
            RaisePropertyChangedForAllProperties();
        }

        #endregion

        /// <summary>
        /// Marks the view model as initialized.
        /// </summary>
        public async Task InitializeViewModelAsync()
        {
            // Only sets the flag; nothing is loaded here, and the flag is set on a pool thread.
            await Task.Run(() => this.IsInitialized = true);
        }

        /// <summary>
        /// Initiate field validation to show field errors
        /// <returns> Return True if all fields are valid otherwise return False</returns>
        /// </summary>
        public bool ValidateFields()
        {
            // Attampt to validate all the fields
            foreach (CustomFieldViewModel item in this.ListItems)
            {
                item.ValidateField();
            }
            return !HasError;
        }

        /// <summary>
        /// Ware the value into two string that could be added to AuditActivity, from the known value of propertyname and value
        /// </summary>
        /// <param name="propertyname">The propertyname that decides what the wared values should be.</param>
        /// <param name="value">The value that should be wared into strings.</param>
        /// <returns>Label string is Item1 and value string is Item2</returns>
        public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
        {
            // Always null for this page.
            return null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Raise Property Changed on all known properties
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {        
            this.RaisePropertyChanged(PagePropertyNames.Name);
            this.RaisePropertyChanged(PagePropertyNames.HelpTopic);
            this.RaisePropertyChanged(PagePropertyNames.ListItems);
        }

        #endregion
    }
}

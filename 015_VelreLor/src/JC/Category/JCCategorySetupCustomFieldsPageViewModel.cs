/*
 * Presents a job category's custom fields as a list of editable field view models for one setup
 * page. ApplyCustomFields rebuilds that list from a CustomFields set and leaves out key fields. It
 * also forwards each item's property changes back to the source set, so listeners on that set see
 * edits made on the page. Errors are derived from the items: HasError reports any item in error,
 * and ValidateFields validates every item before reading it. The category model is read through
 * the setup view model given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.CustomFields.ViewModel;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JC.Category
{
    [System.CLSCompliant(false)]
    public class JCCategorySetupCustomFieldsPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
    {
        private JCCategorySetupViewModel _setupViewModel;
        /// <summary>
        /// Changed in place by ApplyCustomFields; the private ListItems setter is the only way to
        /// swap the instance.
        /// </summary>
        private ObservableCollection<CustomFieldViewModel> _ListItems;
        private string _name;
        private string _helpTopic = string.Empty;

        public JCCategorySetupCustomFieldsPageViewModel(JCCategorySetupViewModel setupViewModel)
        {
            if (setupViewModel == null)
            {
                // CategoryModel reads the setup view model's Model on every get, so it cannot be
                // absent.
                throw new ArgumentNullException("setupViewModel");
            }

            _setupViewModel = setupViewModel;
            _ListItems = new ObservableCollection<CustomFieldViewModel>();
        }

        public override bool HasError
        {
            get
            {
                // An empty list yields false, so a page with no custom fields is never in error.
                return _ListItems.Any(item => item.HasError);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public JCJobCategory CategoryModel
        {
            get
            {
                return _setupViewModel.Model;
            }
        }

        public JCCategorySetupViewModel SetupViewModel
        {
            get
            {
                return _setupViewModel;
            }
        }

        public string HelpTopic
        {
            get
            {
                return _helpTopic;
            }

            set
            {
                if (value != _helpTopic)
                {
                    _helpTopic = value;
                    RaisePropertyChanged("HelpTopic");
                }
            }
        }

        public string HelpFile
        {
            get
            {
                return JCSetup.Properties.Resources.IDS_JC_HELP_FILE;
            }

            // Assignments are ignored; the getter always returns the resource value.
            set
            {
            }
        }

        public bool HasModifiableFields
        {
            get
            {
                return false;
            }
        }

        public ObservableCollection<CustomFieldViewModel> ListItems
        {
            get
            {
                return _ListItems;
            }

            private set
            {
                if (value != _ListItems)
                {
                    _ListItems = value;
                    RaisePropertyChanged("ListItems");
                }
            }
        }

        public bool IsInitialized
        {
            get;
            private set;
        }

        public void ClearErrors()
        {
            foreach (var item in _ListItems)
            {
                item.ClearErrors();
            }
        }

        public void ApplyCustomFields(CustomFields fields)
        {
            // Clearing first keeps repeated calls from duplicating items; a null argument leaves
            // the list empty.
            _ListItems.Clear();

            if (fields != null)
            {
                // Fields flagged IsKey get no view model and are not shown.
                var fieldSet = fields.Fields.Where(f => !f.Value.IsKey);
                foreach (KeyValuePair<string, CustomFields.CustomFieldData> field in fieldSet)
                {
                    var newItem = new CustomFieldViewModel(field.Value);
                    // Forwards the changed property's name to the source set through its
                    // RaisePropertyChanged.
                    newItem.PropertyChanged += (cO, cE) => { fields.RaisePropertyChanged(cE.PropertyName); };
                    ListItems.Add(newItem);
                }
            }

            // The ListItems reference does not change here, so the notifications are raised
            // explicitly to refresh bindings.
            RaisePropertyChangedForAllProperties();
        }

        public async Task InitializeViewModelAsync()
        {
            // Only the flag is set, on a thread-pool thread; nothing is loaded.
            await Task.Run(() => IsInitialized = true);
        }

        public bool ValidateFields()
        {
            // Every field is validated even after one fails. For example, with three items where
            // the second fails, all three run and false is returned.
            foreach (CustomFieldViewModel field in ListItems)
            {
                field.ValidateField();
            }

            return !HasError;
        }

        public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
        {
            // Returns null for any property and value.
            return null;
        }

        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("Name");
            RaisePropertyChanged("HelpTopic");
            RaisePropertyChanged("ListItems");
        }
    }
}

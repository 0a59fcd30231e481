using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.SetupInfrastructure.Setup.ViewModel
{
    /// <summary>
    /// One key field of a setup window's search bar: its F4 lists (one, or several by title) and the load of the
    /// key the user enters or picks.
    /// </summary>
    public class SetupSearchItemViewModel : ValidatableViewModelBase
    {
        private readonly object _viewModel;
        private readonly string _isLoadedPropertyName;
        private readonly string _isSelected;
        private readonly Func<string, Task> _loadSelection;

        /// <summary>
        /// Creates a search item with one F4 list.
        /// </summary>
        public SetupSearchItemViewModel(object viewModel, string name, string displayField, string descriptionField,
            string isLoadedPropertyName, string isSelected, bool capitalized, int maxLength,
            Func<Task<Dictionary<string, Dictionary<string, string>>>> fetchList, Func<string, Task> loadSelection)
            : this(viewModel, name, displayField, descriptionField, isLoadedPropertyName, isSelected, capitalized, maxLength,
                new Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> { { name ?? String.Empty, fetchList } },
                loadSelection)
        {
        }

        /// <summary>
        /// Creates a search item with F4 lists by title.
        /// </summary>
        public SetupSearchItemViewModel(object viewModel, string name, string displayField, string descriptionField,
            string isLoadedPropertyName, string isSelected, bool capitalized, int maxLength,
            Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> fetchList, Func<string, Task> loadSelection)
        {
            _viewModel = viewModel;
            Name = name;
            DisplayField = displayField;
            DescriptionField = descriptionField;
            _isLoadedPropertyName = isLoadedPropertyName;
            _isSelected = isSelected;
            Capitalized = capitalized;
            MaxLength = maxLength;
            FetchLists = fetchList;
            _loadSelection = loadSelection;
        }

        /// <summary>The field's title.</summary>
        public string Name { get; private set; }

        /// <summary>The setup view model property shown in the field.</summary>
        public string DisplayField { get; private set; }

        /// <summary>The setup view model property shown beside the field.</summary>
        public string DescriptionField { get; private set; }

        /// <summary>True when typed text is upper-cased.</summary>
        public bool Capitalized { get; private set; }

        /// <summary>The longest text the field takes.</summary>
        public int MaxLength { get; private set; }

        /// <summary>The F4 lists by title.</summary>
        public Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> FetchLists { get; private set; }

        /// <summary>True when the setup view model's loaded flag is set.</summary>
        public bool IsLoaded
        {
            get { return ReadFlag(_isLoadedPropertyName); }
        }

        /// <summary>True when the setup view model's read-only flag of the field is set.</summary>
        public bool IsReadOnly
        {
            get { return ReadFlag(_isSelected); }
        }

        /// <summary>
        /// Fetches the F4 list of the title (the first list when the title is null).
        /// </summary>
        public Task<Dictionary<string, Dictionary<string, string>>> FetchListAsync(string title)
        {
            Func<Task<Dictionary<string, Dictionary<string, string>>>> fetch = title == null
                ? FetchLists.Values.First()
                : FetchLists[title];
            return fetch();
        }

        /// <summary>
        /// Loads the key the user entered or picked.
        /// </summary>
        public Task LoadSelectionAsync(string key)
        {
            return _loadSelection(Capitalized && key != null ? key.ToUpperInvariant() : key);
        }

        private bool ReadFlag(string propertyName)
        {
            var property = String.IsNullOrEmpty(propertyName) || _viewModel == null ? null : _viewModel.GetType().GetProperty(propertyName);
            return property != null && Equals(property.GetValue(_viewModel, null), true);
        }
    }
}

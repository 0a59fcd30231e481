using System.Collections.Generic;
using System.ComponentModel;

namespace VelreLor.MvvmInfrastructure.ViewModels
{
    /// <summary>
    /// Base of the view models that keep an error text per property (the view reads it through the indexer).
    /// </summary>
    public abstract class ValidatableViewModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

        /// <summary>
        /// Raised after a property of the view model has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The error text of the named property, or null when it has none.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string error;
                return _errors.TryGetValue(columnName, out error) ? error : null;
            }
        }

        /// <summary>
        /// The errors of the whole view model (none is kept apart from the properties').
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// True while any property has an error.
        /// </summary>
        public virtual bool HasError
        {
            get { return _errors.Count > 0; }
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the named property.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets the error text of the named property.
        /// </summary>
        public void SetError(string propertyName, string error)
        {
            _errors[propertyName] = error;
            RaisePropertyChanged(propertyName);
            RaisePropertyChanged("HasError");
        }

        /// <summary>
        /// Clears the error of the named property.
        /// </summary>
        public void ClearError(string propertyName)
        {
            if (_errors.Remove(propertyName))
            {
                RaisePropertyChanged(propertyName);
                RaisePropertyChanged("HasError");
            }
        }

        /// <summary>
        /// Clears every error.
        /// </summary>
        public void ClearErrors()
        {
            var names = new List<string>(_errors.Keys);
            foreach (string name in names)
            {
                ClearError(name);
            }
        }
    }
}

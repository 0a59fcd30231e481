using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Base of the models the services hand out: keeps every property value under its property
    /// name, marks the model dirty when a value changes and tells listeners about the change.
    /// </summary>
    public abstract class ModelBase<TKey> : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>Raised after a property value changed.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The key of the record the model stands for.</summary>
        public abstract TKey PrimaryKey { get; set; }

        /// <summary>True when a property changed since the model was read or saved.</summary>
        public bool IsDirty { get; set; }

        /// <summary>When the record was last written; used to find concurrent changes.</summary>
        public DateTime DateTimeStamp
        {
            get { return GetPropertyValue<DateTime>(); }
            set { SetPropertyValue(value); }
        }

        /// <summary>
        /// Returns the value kept under the property name, or the default of T when none was set.
        /// </summary>
        protected T GetPropertyValue<T>([CallerMemberName] string propertyName = null)
        {
            object value;
            if (_values.TryGetValue(propertyName, out value) && value is T)
            {
                return (T)value;
            }
            return default(T);
        }

        /// <summary>
        /// Keeps the value under the property name; a changed value marks the model dirty, raises
        /// PropertyChanged and returns true.
        /// </summary>
        protected bool SetPropertyValue<T>(T value, [CallerMemberName] string propertyName = null)
        {
            object old;
            if (_values.TryGetValue(propertyName, out old) && Equals(old, value))
            {
                return false;
            }
            _values[propertyName] = value;
            IsDirty = true;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>Raises PropertyChanged for the property.</summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

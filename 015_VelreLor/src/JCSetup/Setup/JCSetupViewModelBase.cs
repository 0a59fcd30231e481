using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.SetupInfrastructure.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// JCSetupViewModelBase
    /// </summary>
    /// <typeparam name="TPrimaryKey"></typeparam>
    [System.CLSCompliant(false)]
    public abstract class JCSetupViewModelBase<TPrimaryKey> : SetupViewModel
    {
        /// <summary>
        /// The _audit property changes
        /// </summary>
        private readonly Dictionary<string, ISetupPageViewModel> _auditPropertyChanges = new Dictionary<string, ISetupPageViewModel>();

        /// <summary>
        /// Gets the audit changes.
        /// </summary>
        /// <value>
        /// The audit changes.
        /// </value>
        public Dictionary<string, ISetupPageViewModel> AuditChanges
        {
            get
            {
                // The live dictionary is returned, so callers register or remove audited property
                // names directly; each key must be a public property name on the audited model.
                return this._auditPropertyChanges;
            }
        }

        /// <summary>
        /// Gets the entity base model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        protected abstract EntityBase<TPrimaryKey> EntityBaseModel { get; }

        /// <summary>
        /// Gets the primary key.
        /// </summary>
        /// <value>
        /// The primary key.
        /// </value>
        public TPrimaryKey PrimaryKey
        {
            get
            {
                // A missing model gives default(TPrimaryKey), which is null for reference key
                // types.
                return this.EntityBaseModel == null ? default(TPrimaryKey) : this.EntityBaseModel.PrimaryKey;
            }
        }

        /// <summary>
        /// Gets the add audit values.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>a list of name / new values</returns>
        protected IList<Tuple<string, string>> GetAddAuditValues(object model)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            Type type = model.GetType();
            List<Tuple<string, string>> changeList = new List<Tuple<string, string>>();

            // Only properties registered in AuditChanges are audited on add; keys with no matching
            // property or a null page view model are skipped.
            foreach (string key in _auditPropertyChanges.Keys)
            {
                PropertyInfo prop = type.GetProperty(key);
                if (prop != null)
                {
                    ISetupPageViewModel pageVM = _auditPropertyChanges[key];
                    if (pageVM != null)
                    {
                        Tuple<string, string> newValue = pageVM.FormatValueForAudit(key, prop.GetValue(model, null));
                        // Values that format to null or empty are dropped, so a new record logs
                        // only fields that were filled in.
                        if (newValue != null && !String.IsNullOrEmpty(newValue.Item2))
                        {
                            changeList.Add(new Tuple<string, string>(newValue.Item1, newValue.Item2));
                        }
                    }
                }
            }

            return changeList;
        }

        /// <summary>
        /// Gets the delete audit values.
        /// </summary>
        /// <param name="originalModel">The original model.</param>
        /// <returns>a list of name / old values</returns>
        protected IList<Tuple<string, string>> GetDeleteAuditValues(object originalModel)
        {
            if (originalModel == null)
            {
                throw new ArgumentNullException("originalModel");
            }

            Type type = originalModel.GetType();
            var changes = new List<Tuple<string, object>>();
            // Unlike add and update, delete walks every public property of the model and does not
            // use AuditChanges.
            foreach (PropertyInfo prop in type.GetProperties())
            {
                object value = prop.GetValue(originalModel, null);

                // Null, empty strings, zero doubles, zero uints, false and unset dates count as
                // unset and are never audited; other value types, such as int or decimal zero,
                // still pass.
                if (value != null)
                {
                    bool testValue = true;
                    if (value is String)
                    {
                        testValue = !String.IsNullOrEmpty((string)value);
                    }
                    else if (value is Double)
                    {
                        testValue = !((Double)value).IsZero();
                    }
                    else if (value is uint)
                    {
                        testValue = (((uint)value) != 0);
                    }
                    else if (value is Boolean)
                    {
                        testValue = (((bool)value) != false);
                    }
                    else if (value is DateTime?)
                    {
                        testValue = ((DateTime?)value).HasValue;
                    }
                    if (testValue)
                    {
                        changes.Add(new Tuple<string, object>(prop.Name, value));
                    }
                }
            }

            // Collect audit activity properties.
            List<Tuple<string, string>> changeList = new List<Tuple<string, string>>();
            // Each page view model gets a chance to format what is left; the first page that
            // returns a non-null tuple claims the property, so page order decides which formatter
            // wins.
            foreach (ISetupPageViewModel pageVM in PageViews.Cast<ISetupPageViewModel>())
            {
                // Parse in reverse so that any eligible changes in the list may be removed without affecting the remaining loop index.
                for (int index = changes.Count - 1; index >= 0; index--)
                {
                    Tuple<string, object> change = changes[index];
                    Tuple<string, string> newValue = pageVM.FormatValueForAudit(change.Item1, change.Item2);
                    if (newValue != null)
                    {
                        changeList.Add(newValue);
                        // Claimed entries are removed so a later page cannot audit the same
                        // property twice.
                        changes.Remove(change);
                    }
                }
            }

            return changeList;
        }

        /// <summary>
        /// Gets the update audit values.
        /// </summary>
        /// <param name="originalModel">The original model.</param>
        /// <param name="model">The model.</param>
        /// <returns>a list of name / new values / old values</returns>
        protected IList<Tuple<string, string, string>> GetUpdateAuditValues(object originalModel, object model)
        {
            if (originalModel == null || model == null)
            {
                // Either argument being null reports "model" as the parameter name.
                throw new ArgumentNullException("model");
            }

            // Properties are looked up on the new model's type and read from the original too, so
            // both must be of the same type or share those properties.
            Type type = model.GetType();
            var changes = new List<Tuple<string, string, string>>();

            foreach (string key in _auditPropertyChanges.Keys)
            {
                PropertyInfo prop = type.GetProperty(key);
                if (prop != null)
                {
                    ISetupPageViewModel pageVM = _auditPropertyChanges[key];
                    if (pageVM != null)
                    {
                        Tuple<string, string> oldValue = pageVM.FormatValueForAudit(key,  prop.GetValue(originalModel, null));
                        Tuple<string, string> newValue = pageVM.FormatValueForAudit(key,  prop.GetValue(model, null));

                        // A field is recorded only when both sides format to non-null values whose
                        // text differs, so a field that formats to null on either side is never
                        // recorded.
                        if (oldValue != null && newValue != null && oldValue.Item2 != newValue.Item2)
                        {
                            // The result order is name, old value, new value.
                            changes.Add(new Tuple<string, string, string>(newValue.Item1, oldValue.Item2, newValue.Item2));
                        }
                    }
                }
            }

            return changes;
        }

        /// <summary>
        /// Delegate to execute view confirmation
        /// </summary>
        /// <param name="title">The confirmation window title</param>
        /// <param name="message">The confirmation message</param>
        /// <returns> True if the user confirms the action, otherwise false.</returns> 
        protected bool OnConfirm(string title, string message)
        {
            // Without a view there is no dialog, and the action counts as not confirmed.
            return (View != null) && View.ShowConfirmationDialog(title, message);
        }
    }
}

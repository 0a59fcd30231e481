using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.JCSetup.Properties;

namespace VelreLor.JCSetup.Setup.QuickAdd.ViewModel
{
    /// <summary>
    /// QuickAddViewModelBase
    /// </summary>
    /// <typeparam name="TPrimaryKey"></typeparam>
    [System.CLSCompliant (false)]
    public abstract class QuickAddViewModelBase<TPrimaryKey> : JCSetupViewModelBase<TPrimaryKey>
    {
        /// <summary>
        /// Starts dirty and nothing here clears it, so a quick-add form always reports unsaved
        /// changes.
        /// </summary>
        private bool _isDirty = true;

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is dirty; otherwise, <c>false</c>.
        /// </value>
        public override bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is loaded.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is loaded; otherwise, <c>false</c>.
        /// </value>
        public override bool IsLoaded
        {
            // Quick-add has no load step, so the form always reports loaded and initialized.
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is initialized.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is initialized; otherwise, <c>false</c>.
        /// </value>
        public bool IsInitialized
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has modifiable fields.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has modifiable fields; otherwise, <c>false</c>.
        /// </value>
        public bool HasModifiableFields
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            // Name always reads empty and its setter discards writes.
            get { return string.Empty; }
            set { }
        }

        /// <summary>
        /// Gets or sets the name of the primary key for navigation.
        /// </summary>
        /// <value>
        /// The name of the primary key.
        /// </value>
        public string PrimaryKeyName { get; set; }

        /// <summary>
        /// Gets or sets the primary key value for navigation.
        /// </summary>
        /// <value>
        /// The primary key value.
        /// </value>
        public string PrimaryKeyValue { get; set; }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        /// <value>The cancel command.</value>
        private AsyncRelayCommand _cancelCommandAsync;
        public AsyncRelayCommand CancelCommandAsync
        {
            get
            {
                // Created once and reused, so bindings always see the same command instance.
                return _cancelCommandAsync ?? (_cancelCommandAsync = new AsyncRelayCommand(async delegate
                {
                    await Task.FromResult(0);

                    CloseWindow(false);
                }));
            }
        }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        private AsyncRelayCommand _saveCommandAsync;
        public AsyncRelayCommand SaveCommandAsync
        {
            get
            {
                return _saveCommandAsync ?? (_saveCommandAsync = new AsyncRelayCommand(
                     async delegate
                     {
                         // The window closes only after a successful save; on a false result it
                         // stays open so the user can correct input.
                         if (await SaveRecordAsync())
                         {
                             CloseWindow(true);
                         }
                     },
                     delegate { return true; }));
            }
        }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        public ICommand SaveCommand
        {
            get
            {
                // Wraps the async command for bindings that need a plain ICommand; the returned
                // task is not awaited, and a new wrapper is built on every read.
                var setupCommand = SaveCommandAsync;
                return new RelayCommand(delegate(object obj) { setupCommand.ExecuteAsync(obj); },
                                        delegate(object obj) { return setupCommand.CanExecute(obj); });
            }
        }

        /// <summary>
        /// Gets or sets the links.
        /// </summary>
        /// <value>The links.</value>
        public override ArrayList Links
        {
            get
            {
                return Model.Links;
            }

            set
            {
                if (Model.Links != value)
                {
                    Model.Links = value;
                    RaisePropertyChanged("Links");
                    // HasAttachments depends on Links, so both notifications are raised together.
                    RaisePropertyChanged("HasAttachments");
                }
            }
        }

        /// <summary>
        /// Gets the help file.
        /// </summary>
        /// <value>
        /// The help file.
        /// </value>
        public string HelpFile
        {
            get
            {
                return Resources.IDS_JC_HELP_FILE;
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        protected override EntityBase<TPrimaryKey> EntityBaseModel
        {
            get
            {
                return Model;
            }
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        protected abstract EntityBaseNotesAndAttachments<TPrimaryKey> Model { get; }

        /// <summary>
        /// The description.
        /// </summary>
        public abstract string Description { get; set; }

        /// <summary>
        /// The reset setup buttons.
        /// </summary>
        public override void ResetSetupButtons()
        {
        }

        /// <summary>
        /// Saves the record.
        /// </summary>
        protected abstract Task<bool> SaveRecordAsync();

        /// <summary>
        /// Validates the description.
        /// </summary>
        /// <returns>
        /// True if description validated
        /// </returns>
        protected bool ValidateDescription()
        {
            // Only null or empty fails; whitespace-only text passes.
            if (String.IsNullOrEmpty(Description))
            {
                SetError("Description", VelreLor.JCSetup.Properties.Resources.IDS_REQUIREDENTRY);
                OnShowMessage(string.Format(CultureInfo.InvariantCulture, VelreLor.JCSetup.Properties.Resources.IDS_SAVE_DESCRIPTIONBLANK));
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Finds the page errors.
        /// </summary>
        /// <returns></returns>
        protected IEnumerable<ValidatableViewModelBase> FindPageErrors()
        {
            // Returns only page view models that are validatable and currently report errors;
            // others are ignored.
            return PageViews.Where(pv => (pv as ValidatableViewModelBase) != null && ((ValidatableViewModelBase)pv).HasError).Cast<ValidatableViewModelBase>();
        }

        #region Close and Cancel

        /// <summary>
        /// Closes the window.
        /// </summary>
        private void CloseWindow(bool recordAdded)
        {
            // Without a view the call does nothing, and the window stays open.
            if (View != null)
                View.CloseWindow(recordAdded);
        }

        #endregion Close and Cancel
    }
}

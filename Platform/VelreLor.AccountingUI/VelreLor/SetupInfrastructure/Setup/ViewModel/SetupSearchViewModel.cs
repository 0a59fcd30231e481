using System.Collections.Generic;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.SetupInfrastructure.Setup.ViewModel
{
    /// <summary>
    /// The search bar of a setup window: one search item per key field of the record.
    /// </summary>
    public abstract class SetupSearchViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// Creates the search bar of the setup view model.
        /// </summary>
        protected SetupSearchViewModel(SetupViewModel setupViewModel)
        {
            Owner = setupViewModel;
        }

        /// <summary>
        /// The setup view model the search bar belongs to.
        /// </summary>
        public SetupViewModel Owner { get; private set; }

        /// <summary>
        /// The search items, in key order.
        /// </summary>
        public abstract List<SetupSearchItemViewModel> SearchItems { get; }

        /// <summary>
        /// The format shown for a new record's key.
        /// </summary>
        public abstract string NewRecordSectionFormat { get; }

        /// <summary>
        /// True when the new record's key format is shown.
        /// </summary>
        public abstract bool ShowNewRecordSectionFormat { get; }
    }
}

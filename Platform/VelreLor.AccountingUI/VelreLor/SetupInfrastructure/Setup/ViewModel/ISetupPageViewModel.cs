using System;
using System.Threading.Tasks;

namespace VelreLor.SetupInfrastructure.Setup.ViewModel
{
    /// <summary>
    /// A page (tab) of a setup window.
    /// </summary>
    public interface ISetupPageViewModel
    {
        /// <summary>
        /// The page's name (its tab text).
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The help topic of the page.
        /// </summary>
        string HelpTopic { get; set; }

        /// <summary>
        /// The help file of the page.
        /// </summary>
        string HelpFile { get; set; }

        /// <summary>
        /// True when the page has fields the user may change.
        /// </summary>
        bool HasModifiableFields { get; }

        /// <summary>
        /// True once the page has been initialized.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Loads what the page shows.
        /// </summary>
        Task InitializeViewModelAsync();

        /// <summary>
        /// Gives the audit name and text of a model property the page shows, or null when the page does not show it.
        /// </summary>
        Tuple<string, string> FormatValueForAudit(string propertyName, object value);
    }
}

using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using VelreLor.JCSetup.Properties;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// Base of the JC setup pages that show the record's values through their view: the page's name and help
    /// topic, and the audit texts of the model properties the page shows.
    /// </summary>
    [CLSCompliant(false)]
    public abstract class JCSetupPageViewModelBase : ValidatableViewModelBase, ISetupPageViewModel
    {
        private readonly string[] _auditedProperties;

        /// <summary>
        /// Creates the page with its name, its help topic and the model properties it audits.
        /// </summary>
        protected JCSetupPageViewModelBase(string name, string helpTopic, params string[] auditedProperties)
        {
            Name = name;
            HelpTopic = helpTopic;
            HelpFile = Resources.IDS_JC_HELP_FILE;
            _auditedProperties = auditedProperties;
        }

        /// <summary>The page's name.</summary>
        public string Name { get; set; }

        /// <summary>The page's help topic.</summary>
        public string HelpTopic { get; set; }

        /// <summary>The help file.</summary>
        public string HelpFile { get; set; }

        /// <summary>True when the page has fields the user may change.</summary>
        public bool HasModifiableFields
        {
            get { return _auditedProperties.Length > 0; }
        }

        /// <summary>True once the page is initialized.</summary>
        public bool IsInitialized { get; private set; }

        /// <summary>Initializes the page.</summary>
        public virtual Task InitializeViewModelAsync()
        {
            IsInitialized = true;
            return Task.FromResult(0);
        }

        /// <summary>The property's name and value as text when the page audits it, else null.</summary>
        public Tuple<string, string> FormatValueForAudit(string propertyName, object value)
        {
            return _auditedProperties.Contains(propertyName)
                ? Tuple.Create(propertyName, Convert.ToString(value, CultureInfo.InvariantCulture))
                : null;
        }
    }
}

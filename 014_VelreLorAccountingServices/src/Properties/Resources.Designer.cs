using System.Globalization;
using System.Resources;

namespace VelreLor.AccountingServices.Properties
{
    /// <summary>
    /// A strongly typed resource class for looking up the texts of Resources.resx.
    /// </summary>
    public static class Resources
    {
        private static ResourceManager _resourceManager;
        private static CultureInfo _resourceCulture;

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("VelreLor.AccountingServices.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all resource lookups.
        /// </summary>
        public static CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        /// <summary>
        /// Looks up a localized string similar to Metadata not found: {0}.
        /// </summary>
        public static string Metadata_Not_Found
        {
            get { return ResourceManager.GetString("Metadata_Not_Found", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Category created successfully.
        /// </summary>
        public static string sCategoryCreatedSuccessfully
        {
            get { return ResourceManager.GetString("sCategoryCreatedSuccessfully", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Cost code already exists.
        /// </summary>
        public static string sCostCodeAlreadyExists
        {
            get { return ResourceManager.GetString("sCostCodeAlreadyExists", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Cost code created successfully.
        /// </summary>
        public static string sCostCodeCreatedSuccessfully
        {
            get { return ResourceManager.GetString("sCostCodeCreatedSuccessfully", _resourceCulture); }
        }
    }
}

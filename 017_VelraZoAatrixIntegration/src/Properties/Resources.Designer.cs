namespace VelraZo.AatrixIntegration.Properties
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	public class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("VelraZo.AatrixIntegration.Properties.Resources", typeof(Resources).Assembly);
				}

				return resourceMan;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all
		/// resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}

			set
			{
				resourceCulture = value;
			}
		}

		public static string AatrixNotInstalled
		{
			get
			{
				return ResourceManager.GetString("AatrixNotInstalled", resourceCulture);
			}
		}

		public static string ErrorCompanyDataFolder
		{
			get
			{
				return ResourceManager.GetString("ErrorCompanyDataFolder", resourceCulture);
			}
		}

		public static string ErrorFailedToLaunchAatrix
		{
			get
			{
				return ResourceManager.GetString("ErrorFailedToLaunchAatrix", resourceCulture);
			}
		}

		public static string ErrorUnableToCreateConfigFile
		{
			get
			{
				return ResourceManager.GetString("ErrorUnableToCreateConfigFile", resourceCulture);
			}
		}

		public static string IDS_AATRIX_UNAVAILABLE
		{
			get
			{
				return ResourceManager.GetString("IDS_AATRIX_UNAVAILABLE", resourceCulture);
			}
		}

		public static string IDS_AATRIX_UPDATING_WAIT
		{
			get
			{
				return ResourceManager.GetString("IDS_AATRIX_UPDATING_WAIT", resourceCulture);
			}
		}

		public static string IDS_CANADA_FEIN
		{
			get
			{
				return ResourceManager.GetString("IDS_CANADA_FEIN", resourceCulture);
			}
		}

		public static string IDS_FOREIGN_ENTITY_LENGTH
		{
			get
			{
				return ResourceManager.GetString("IDS_FOREIGN_ENTITY_LENGTH", resourceCulture);
			}
		}

		public static string IDS_US_FEIN
		{
			get
			{
				return ResourceManager.GetString("IDS_US_FEIN", resourceCulture);
			}
		}
	}
}

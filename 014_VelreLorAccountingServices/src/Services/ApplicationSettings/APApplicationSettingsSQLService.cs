/*
 * Reads the AP control record through a repository resolved from a Unity container. It returns the
 * record raw, wrapped in a one-entry dictionary keyed by table name, or reshaped as an APTaxUsage.
 * For the APTaxUsage, the stored Tax_Usage text becomes a TaxUsageTypes value, and that value
 * decides whether taxes are in use. The static helpers that do both steps can also be called
 * without an instance.
 */
using System;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings;
using VelreLor.AccountingSQLRepositories;
using Sage.SQL;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.ApplicationSettings
{
    public class APApplicationSettingsSQLService : IAPApplicationSettingsSQLService
    {
	    /* Properties and Constructors - start */
	    private IAPSettingsSQLRepository _repository;

        public APApplicationSettingsSQLService(IUnityContainer container)
	    {
		    if (container == null)
		    {
			    throw new ArgumentNullException("container", "container cannot be null");
		    }

		    this._repository = container.Resolve<IAPSettingsSQLRepository>();
        }


	    #region IAPSettingsSQLService Members

	    /// <summary>
	    /// Of the getters in this class, only this one carries the permission attribute.
	    /// </summary>
	    [SageRequiredPermissionAttribute(Task = "MP > Field Reports")]
	    public APTaxUsage GetSettings()
	    {
		    APM_MASTER__AP_CONTROLS_VIEW controls = _repository.GetSettings();
		    APTaxUsage Taxusage = new APTaxUsage()
                {
                    TaxUsage_String = controls.Tax_Usage,
                };

            // The enum is derived from the text before UsingTaxes is derived from the enum, so
            // these two assignments must keep their order. For example, "Actual tax only" gives
            // ActualTaxOnly, and UsingTaxes becomes true.
            Taxusage.TaxUsageType = TaxUsageTypesFromString(Taxusage.TaxUsage_String);
            Taxusage.UsingTaxes = TaxUsage(Taxusage.TaxUsageType);
            return Taxusage;
	    }

        public APM_MASTER__AP_CONTROLS_VIEW GetAPControlsSettings()
        {
            return _repository.GetSettings();
        }
	    public static bool TaxUsage(APTaxUsage.TaxUsageTypes usageType)
	    {
		    switch (usageType)
		    {
			    case APTaxUsage.TaxUsageTypes.ActualTaxandLiability:
			    case APTaxUsage.TaxUsageTypes.ActualTaxOnly:
				    return true;
			    default:
				    return false;
		    }
	    }

        /// <summary>
        /// Comparison is exact and case-sensitive, so "actual tax only" falls through to NotUsed,
        /// as do null, empty and any unknown text.
        /// </summary>
        public static APTaxUsage.TaxUsageTypes TaxUsageTypesFromString(string usageType)
	    {
		    if (String.IsNullOrEmpty(usageType))
		    {
			    return APTaxUsage.TaxUsageTypes.NotUsed;
		    }
		    else if ("Not used".Equals(usageType))
		    {
			    return APTaxUsage.TaxUsageTypes.NotUsed;
		    }
		    else if ("Actual tax only".Equals(usageType))
		    {
			    return APTaxUsage.TaxUsageTypes.ActualTaxOnly;
		    }
		    else if ("Actual and liability".Equals(usageType))
		    {
			    return APTaxUsage.TaxUsageTypes.ActualTaxandLiability;
		    }
		    else
		    {
			    return APTaxUsage.TaxUsageTypes.NotUsed;
		    }
	    }

        /// <summary>
        /// This reverses TaxUsageTypesFromString for the three known values, so its output parses
        /// back to the same value; any other value yields "Not used".
        /// </summary>
        public static string TaxUsageTypeString(APTaxUsage.TaxUsageTypes usageType)
	    {
		    switch (usageType)
		    {
			    case APTaxUsage.TaxUsageTypes.NotUsed:
				    return "Not used";
			    case APTaxUsage.TaxUsageTypes.ActualTaxOnly:
				    return "Actual tax only";
			    case APTaxUsage.TaxUsageTypes.ActualTaxandLiability:
				    return "Actual and liability";
			    default:
				    return "Not used";
		    }
	    }

	    #endregion

	    #region IAPApplicationSettingsSQLService Members

	    public Dictionary<string, GuidRecord> GetApplicationSettings()
	    {
		    return new Dictionary<string, GuidRecord> { { "APM_MASTER__AP_CONTROLS", _repository.GetSettings() } };
	    }

	    #endregion
    }
}

/*
 * Reads the job cost control record through a repository resolved from a Unity container. It
 * returns the record raw, wrapped in a one-entry dictionary keyed by table name, or reshaped as a
 * JCUsageSettings. The reshaped form carries the extras and category usage text as stored, plus
 * six per-cost-type unit-tracking flags.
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
    public class JCApplicationSettingsSQLService : IJCApplicationSettingsSQLService
    {
	    /* Properties and Constructors - start */
	    private IJCSettingsSQLRepository _repository;

        public JCApplicationSettingsSQLService(IUnityContainer container)
	    {
		    if (container == null)
		    {
			    throw new ArgumentNullException("container", "container cannot be null");
		    }

		    this._repository = container.Resolve<IJCSettingsSQLRepository>();
        }
	    /// <summary>
	    /// Of the three getters in this class, only this one carries the permission attribute.
	    /// </summary>
	    [SageRequiredPermissionAttribute(Task = "Job Cost Commitments by CC")]
        public JCUsageSettings GetExtendedSettings()
        {
            JCM_MASTER__JC_COST_CONTROLS_VIEW controls = _repository.GetSettings();
            // Track_Extras and Category_Usage are copied as unparsed text. Each of the six unit
            // flags is taken from its matching tracking field on the control record.
            JCUsageSettings usage = new JCUsageSettings()
            {
                TrackingExtras_String = controls.Track_Extras,
                CategoryUsage_String = controls.Category_Usage,
                TrackingLaborUnits = controls.Track_Labor_Units.Value,
                TrackingMaterialUnits = controls.TrackMaterialUnits.Value,
                TrackingEquipmentUnits = controls.TrackEquipmentUnits.Value,
                TrackingOtherUnits = controls.TrackOtherUnits.Value,
                TrackingOverheadUnits = controls.TrackOverheadUnits.Value,
                TrackingSubcontractUnits = controls.TrackSubcontractUnits.Value
            };
            return usage;
        }

        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            return new Dictionary<string, GuidRecord> { { "JCM_MASTER__JC_COST_CONTROLS", _repository.GetSettings() } };
        }

        public JCM_MASTER__JC_COST_CONTROLS_VIEW GetSettings()
        {
            return _repository.GetSettings();
        }
    }
}

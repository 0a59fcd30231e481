/*
 * Exposes payroll settings spread over seven records, each read by its own repository resolved
 * from a Unity container at construction: payroll controls, plus GL, JC, auto overtime, EQ, BL
 * distribution and CM entry settings. Each record has a typed getter that returns its view
 * directly, and GetApplicationSettings gathers all seven into one dictionary keyed by table name.
 * No state is kept beyond the repositories, so every call reads through them.
 */
using System;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings;
using VelreLor.AccountingSQLRepositories;
using Sage.SQL;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.ApplicationSettings
{
    public class PRApplicationSettingsSQLService : IPRApplicationSettingsSQLService
    {
	    /* Private Fields Start */
	    private readonly IPRSettingsSQLRepository _prSettingsSQLRepository;
	    private readonly IPRGLEntrySettingsSQLRepository _prGLEntrySettingsSQLRepository;
	    private readonly IPRJCEntrySettingsSQLRepository _prJCEntrySettingsSQLRepository;
	    private readonly IPRAutoOvertimeSettingsSQLRepository _prAutoOvertimeSettingsSQLRepository;
	    private readonly IPREQEntrySettingsSQLRepository _prEQEntrySettingsSQLRepository;
	    /// <summary>
	    /// This repository backs both the PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS dictionary entry and
	    /// GetBlDistributionControlsSettings.
	    /// </summary>
	    private readonly IPRBLDistSettingsSQLRepository _prBLDistSettingsSQLRepository;
	    private readonly IPRCMEntrySettingsSQLRepository _prCMEntrySettingsSQLRepository;
	    /* Private Fields End */		

	    public PRApplicationSettingsSQLService(IUnityContainer container)
	    {
		    // The null check comes before the seven Resolve calls. Each repository is resolved
		    // once and then shared by the dictionary and the typed getters.
		    if (container == null) 
			    throw new ArgumentNullException("container", "container cannot be null");


			// Initialize Repositories
		    _prSettingsSQLRepository = container.Resolve<IPRSettingsSQLRepository>();
		    _prGLEntrySettingsSQLRepository = container.Resolve<IPRGLEntrySettingsSQLRepository>();
		    _prJCEntrySettingsSQLRepository = container.Resolve<IPRJCEntrySettingsSQLRepository>();
		    _prAutoOvertimeSettingsSQLRepository = container.Resolve<IPRAutoOvertimeSettingsSQLRepository>();
		    _prEQEntrySettingsSQLRepository = container.Resolve<IPREQEntrySettingsSQLRepository>();
		    _prBLDistSettingsSQLRepository = container.Resolve<IPRBLDistSettingsSQLRepository>();
		    _prCMEntrySettingsSQLRepository = container.Resolve<IPRCMEntrySettingsSQLRepository>();
	    }
	    public Dictionary<string, GuidRecord> GetApplicationSettings()
	    {
		    // Each call queries all seven repositories in the listed order. The seven keys are
		    // distinct, which the collection initializer needs, since a repeated key would throw.
		    return new Dictionary<string, GuidRecord>
		    {
			    { "PRM_MASTER__PAYROLL_CONTROLS", _prSettingsSQLRepository.GetSettings() },
			    { "PRS_SYSTEM__GL_ENTRY_SETTINGS", _prGLEntrySettingsSQLRepository.GetSettings() },
			    { "PRS_SYSTEM__JC_ENTRY_SETTINGS", _prJCEntrySettingsSQLRepository.GetSettings() },
			    { "PRS_SYSTEM__AUTO_OVERTIME_SETTINGS", _prAutoOvertimeSettingsSQLRepository.GetSettings() },
			    { "PRS_SYSTEM__EQ_ENTRY_SETTINGS", _prEQEntrySettingsSQLRepository.GetSettings() },
			    { "PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS", _prBLDistSettingsSQLRepository.GetSettings() },
			    { "PRS_SYSTEM__CM_SETTINGS", _prCMEntrySettingsSQLRepository.GetSettings() },
		    };
	    }

	    /// <summary>
	    /// Each typed getter touches only its own repository, so a caller that needs one record
	    /// avoids the seven queries made by GetApplicationSettings.
	    /// </summary>
	    public PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW GetEqEntrySettingsSettings()
	    {
		    return _prEQEntrySettingsSQLRepository.GetSettings();
	    }

	    public PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW GetBlDistributionControlsSettings()
	    {
		    return _prBLDistSettingsSQLRepository.GetSettings();
	    }

	    public PRS_SYSTEM__CM_SETTINGS_VIEW GetPRSCmSettings()
	    {
		    return _prCMEntrySettingsSQLRepository.GetSettings();
	    }

	    public PRM_MASTER__PAYROLL_CONTROLS_VIEW GetPayrollControlsSettings()
	    {
		    return _prSettingsSQLRepository.GetSettings();
	    }

	    public PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW GetGlEntrySettingsSettings()
	    {
		    return _prGLEntrySettingsSQLRepository.GetSettings();
	    }

	    public PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW GetJcEntrySettingsSettings()
	    {
		    return _prJCEntrySettingsSQLRepository.GetSettings();
	    }

	    public PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW GetAutoOvertimeSettings()
	    {
		    return _prAutoOvertimeSettingsSQLRepository.GetSettings();
	    }
    }
}

/*
 * Exposes two BL settings records, general and print-time, each read by its own repository
 * resolved from a Unity container. Callers fetch either view alone, or both at once through
 * GetApplicationSettings, which keys each record by its table name.
 */
using System;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.ApplicationSettings
{
    public class BLApplicationSettingsSQLService : IBLApplicationSettingsSQLService
    {
	    /* Private Fields Start */
	    private readonly IBLSettingsSQLRepository _blSettingsSQLRepository;
	    private readonly IBLPrintSettingsSQLRepository _blPrintSettingsSQLRepository;
	    /* Private Fields End */		

	    public BLApplicationSettingsSQLService(IUnityContainer container)
	    {
		    if (container == null) 
			    throw new ArgumentNullException("container", "container cannot be null");


		    //  Initialize Repositories
		    _blSettingsSQLRepository = container.Resolve<IBLSettingsSQLRepository>();
		    // Both repositories are resolved eagerly in the constructor rather than on first use.
		    _blPrintSettingsSQLRepository = container.Resolve<IBLPrintSettingsSQLRepository>();
	    }


	    public BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW GetBLPrintTimeSettings()
	    {
		    return _blPrintSettingsSQLRepository.GetSettings();
	    }

	    public BLM_MASTER__BL_SETTINGS_VIEW GetSettings()
	    {
		    return _blSettingsSQLRepository.GetSettings();
	    }

	    public Dictionary<string, GuidRecord> GetApplicationSettings()
	    {
		    // Each call queries both repositories, print-time first. The two keys differ, so the
		    // collection initializer never adds a repeated key.
		    return new Dictionary<string, GuidRecord>
		    {
			    { "BLM_MASTER__BL_PRINT_TIME_SETTINGS", _blPrintSettingsSQLRepository.GetSettings() },
			    { "BLM_MASTER__BL_SETTINGS", _blSettingsSQLRepository.GetSettings() },
		    };
	    }

    }
}

/*
 * Exposes the CM settings record, read through a repository resolved once from a Unity container,
 * either as its typed view or wrapped in a one-entry dictionary under "CMM_MASTER__CM_SETTINGS".
 * The class holds no copy of the record, so each call goes back to the repository.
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
    public class CMApplicationSettingsSQLService : ICMApplicationSettingsSQLService
    {
	    /* Private Fields Start */
	    private readonly ICMSettingsSQLRepository _cmSettingsSQLRepository;
	    /* Private Fields End */		

	    public CMApplicationSettingsSQLService(IUnityContainer container)
	    {
		    // A null container fails at once with ArgumentNullException naming the container
		    // parameter.
		    if (container == null) 
			    throw new ArgumentNullException("container", "container cannot be null");


			// Initialize Repositories
		    _cmSettingsSQLRepository = container.Resolve<ICMSettingsSQLRepository>();
	    }
	    public Dictionary<string, GuidRecord> GetApplicationSettings()
	    {
		    return new Dictionary<string, GuidRecord> {{ "CMM_MASTER__CM_SETTINGS", _cmSettingsSQLRepository.GetSettings() } };
	    }

	    public CMM_MASTER__CM_SETTINGS_VIEW GetSettings()
	    {
		    return _cmSettingsSQLRepository.GetSettings();
	    }
    }
}

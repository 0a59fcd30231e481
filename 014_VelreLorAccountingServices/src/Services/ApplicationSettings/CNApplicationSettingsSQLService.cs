/*
 * Exposes the CN settings record, read through a repository resolved once from a Unity container,
 * either as its typed view or wrapped in a one-entry dictionary under "CNS_SETTINGS__CN_SETTINGS".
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
    public class CNApplicationSettingsSQLService : ICNApplicationSettingsSQLService
    {
	    /* Private Fields Start */
	    private readonly ICNSettingsSQLRepository _cnSettingsSQLRepository;
	    /* Private Fields End */		

	    public CNApplicationSettingsSQLService(IUnityContainer container)
	    {
		    // A null container fails at once with ArgumentNullException naming the container
		    // parameter.
		    if (container == null) 
			    throw new ArgumentNullException("container", "container cannot be null");


			// Initialize Repositories
		    _cnSettingsSQLRepository = container.Resolve<ICNSettingsSQLRepository>();
	    }
	    public Dictionary<string, GuidRecord> GetApplicationSettings()
	    {
		    return new Dictionary<string, GuidRecord> {{ "CNS_SETTINGS__CN_SETTINGS", _cnSettingsSQLRepository.GetSettings() } };
	    }

	    public CNS_SETTINGS__CN_SETTINGS_VIEW GetSettings()
	    {
		    return _cnSettingsSQLRepository.GetSettings();
	    }
    }
}

/*
 * Exposes the AR settings record, read through a repository resolved once from a Unity container,
 * either as its typed view or wrapped in a one-entry dictionary under "ARM_MASTER__AR_SETTINGS".
 * The class keeps no copy of the record, so every call goes back to the repository.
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
    public class ARApplicationSettingsSQLService : IARApplicationSettingsSQLService
    {
	    /* Private Fields Start */
	    private readonly IARSettingsSQLRepository _arSettingsSQLRepository;
	    /* Private Fields End */		

	    public ARApplicationSettingsSQLService(IUnityContainer container)
	    {
		    // A null container fails at once with ArgumentNullException, before any repository is
		    // resolved.
		    if (container == null) 
			    throw new ArgumentNullException("container", "container cannot be null");


			// Initialize Repositories
		    _arSettingsSQLRepository = container.Resolve<IARSettingsSQLRepository>();
	    }
	    public Dictionary<string, GuidRecord> GetApplicationSettings()
	    {
		    return new Dictionary<string, GuidRecord> {{ "ARM_MASTER__AR_SETTINGS", _arSettingsSQLRepository.GetSettings() } };
	    }

	    public ARM_MASTER__AR_SETTINGS_VIEW GetSettings()
	    {
		    return _arSettingsSQLRepository.GetSettings();
	    }
    }
}

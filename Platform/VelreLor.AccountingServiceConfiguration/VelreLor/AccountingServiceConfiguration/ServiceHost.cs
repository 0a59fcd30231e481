// Stands in for the web host of the accounting services: it builds the services container for the logon
// session's company as the desktop's setup windows do (connection, data folder, host flags, the modules whose
// data files are present) and the SQL server and connection of the company's replica, then registers the services
// through ServiceConfiguration.
using System.Collections.Generic;
using System.IO;
using Sage.Data.ELNETIA;
using Unity;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories;
using VelreLor.DatabaseConnection.Pervasive;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// Builds the container a host hands the services for one company.
    /// </summary>
    public static class ServiceHost
    {
        private static readonly string[] _moduleFiles =
        {
            "MASTER.JCM", "MASTER.APM", "MASTER.ARM", "MASTER.CMM", "SYSTEM.EQS", "SYSTEM.PRS", "TAX.PRX", "MASTER.TXM", "MASTER.GLM",
        };

        /// <summary>The container of the logon session's company and user.</summary>
        public static IUnityContainer CreateContainer(ELNETIASession session)
        {
            var connect = new PervasiveConnect { dataFolder = session.CompanyDataFolder };
            var modules = new Dictionary<string, bool>();
            foreach (string file in _moduleFiles)
            {
                modules[Path.GetExtension(file).TrimStart('.')] = connect.GetFileNum(file, 0) != 0;
            }

            IUnityContainer container = new UnityContainer();
            container.RegisterInstance<IPervasiveConnect>(connect);
            container.RegisterInstance<IVirtualDataFolder>(new DataFolder(session.CompanyDataFolder, CursorMode.Wait, session.UserName ?? string.Empty, session.Password ?? string.Empty));
            container.RegisterInstance("usingJobRLS", false);
            container.RegisterInstance("auditActive", true);
            container.RegisterInstance("blankSecurityIDValid", true);
            container.RegisterInstance<IDictionary<string, bool>>(modules);
            container.RegisterInstance<ISQLConnection>(new SQLConnection(session.CompanyDataFolder));
            container.RegisterInstance<IServer>(new Server());
            container.RegisterType<WeatherService.Interfaces.Services.IWeatherService, WeatherService.Services.WeatherService>();
            container.RegisterType<AccountingServices.PR.Interfaces.Services.IPRInterfaceTimeEntryService, AccountingServices.PR.Services.PRInterfaceTimeEntryService>();
            ServiceConfiguration.AccountingServices(container);
            return container;
        }
    }
}

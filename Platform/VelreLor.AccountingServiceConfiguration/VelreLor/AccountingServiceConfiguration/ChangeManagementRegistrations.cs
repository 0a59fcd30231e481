using LicenseServer;
using Sage.Data.ELNETIA;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Unity;
using VelreLor.AccountingCore.DataConnection;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Services;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// The registrations the change management services need beyond the convention: the replica database
    /// of the company, the mobile licence service, and the document contact service of each change order
    /// kind with the document type helper of that kind.
    /// </summary>
    internal static class ChangeManagementRegistrations
    {
        /// <summary>Registers them in the container.</summary>
        public static void Register(IUnityContainer container)
        {
            container.RegisterType<IServer, Server>();
            container.RegisterFactory<ISQLConnection>(c => new CompanySQLConnection(c.Resolve<IVirtualDataFolder>().Folder));
            container.RegisterFactory<IMobileLicenseService>(c => new MobileLicenseService(c.Resolve<IVirtualDataFolder>().Folder, new LicenseAdminService(c.Resolve<IVirtualDataFolder>().Folder, new LicenseServerClient())));
            WithDocumentType<IPJDChangeOrderFullService, PJDChangeOrderFullService, ChangeOrderDocumentTypeHelper>(container);
            WithDocumentType<IPJDCommitmentChangeOrderFullService, PJDCommitmentChangeOrderFullService, CommitmentChangeOrderDocumentTypeHelper>(container);
            WithDocumentType<IPJDCommitmentChangeOrderDetailService, PJDCommitmentChangeOrderDetailService, CommitmentChangeOrderDetailDocumentTypeHelper>(container);
        }

        // The service is built in a child container whose document type helper is the one of its kind.
        private static void WithDocumentType<TContract, TService, THelper>(IUnityContainer container)
            where TService : TContract
            where THelper : IDocumentTypeHelper
        {
            container.RegisterFactory<TContract>(c => c.CreateChildContainer().RegisterType<IDocumentTypeHelper, THelper>().Resolve<TService>());
        }
    }
}

using System.Linq;
using LicenseServer;
using Sage.Data.ELNETIA;
using Unity;
using Unity.Injection;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Services;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// The registrations the change management services need beyond the convention: the mobile licence
    /// service, and the change order services with the document contact service of their document type.
    /// </summary>
    internal static class ChangeManagementRegistrations
    {
        /// <summary>Registers them in the container.</summary>
        public static void Register(IUnityContainer container)
        {
            container.RegisterFactory<IMobileLicenseService>(c => new MobileLicenseService(c.Resolve<IVirtualDataFolder>().Folder, new LicenseAdminService(c.Resolve<IVirtualDataFolder>().Folder, new LicenseServerClient())));
            WithDocumentContacts<IPJDChangeOrderFullService, PJDChangeOrderFullService>(container, "ChangeOrder");
            WithDocumentContacts<IPJDCommitmentChangeOrderFullService, PJDCommitmentChangeOrderFullService>(container, "CommitmentChangeOrder");
            WithDocumentContacts<IPJDCommitmentChangeOrderDetailService, PJDCommitmentChangeOrderDetailService>(container, "CommitmentChangeOrderDetail");
        }

        // The service takes the document contact service registered under the name of its document type.
        private static void WithDocumentContacts<TContract, TService>(IUnityContainer container, string documentType)
            where TService : TContract
        {
            object[] parameters = typeof(TService).GetConstructors()[0].GetParameters()
                .Select(p => (object)(p.ParameterType == typeof(IPJDocumentContactService) ? new ResolvedParameter(p.ParameterType, documentType) : new ResolvedParameter(p.ParameterType)))
                .ToArray();
            container.RegisterType<TContract, TService>(new InjectionConstructor(parameters));
        }
    }
}

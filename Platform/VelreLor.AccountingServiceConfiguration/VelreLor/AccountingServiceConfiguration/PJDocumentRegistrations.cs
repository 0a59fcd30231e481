using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Unity;
using Unity.Injection;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// Registers the PJ document services whose constructors take one of several registrations of a contract:
    /// the RFI services take the RFI custom field store ("RCID"), the transmittal services the transmittal one
    /// ("TCID"), and the document contact service is registered once a document type, under the name of the
    /// type (its helper's name without "DocumentTypeHelper"); without a name it is the RFIs'.
    /// </summary>
    public static class PJDocumentRegistrations
    {
        /// <summary>The custom field stores by name, with their tables and key columns.</summary>
        public static readonly Dictionary<string, string[]> CustomFieldTables = new Dictionary<string, string[]>
        {
            { "RCID", new[] { "PJD_DOCUMENT_RFI_CUSTOM_FIELDS", "RCID" } },
            { "TCID", new[] { "PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS", "TCID" } },
        };

        /// <summary>Registers the custom field stores and the services that take them, and the document contact services.</summary>
        public static void Register(IUnityContainer container)
        {
            foreach (KeyValuePair<string, string[]> table in CustomFieldTables)
            {
                container.RegisterFactory<ICustomFieldsRepository>(table.Key, c => new CustomFieldsRepository(c.Resolve<IVirtualDataFolder>(), table.Value[0], table.Value.Skip(1).ToArray()));
            }

            RegisterWith(container, typeof(IPJRFIFullService), typeof(PJRFIFullService), typeof(ICustomFieldsRepository), "RCID", null);
            RegisterWith(container, typeof(IPJRFICustomFieldsService), typeof(PJRFICustomFieldsService), typeof(ICustomFieldsRepository), "RCID", null);
            RegisterWith(container, typeof(IPJTransmittalCustomFieldsService), typeof(PJTransmittalCustomFieldsService), typeof(ICustomFieldsRepository), "TCID", null);
            foreach (Type helper in typeof(PJDocumentContactService).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && typeof(IDocumentTypeHelper).IsAssignableFrom(t)))
            {
                RegisterWith(container, typeof(IPJDocumentContactService), typeof(PJDocumentContactService), typeof(IDocumentTypeHelper), helper.Name, helper.Name.Replace("DocumentTypeHelper", string.Empty));
            }

            RegisterWith(container, typeof(IPJDocumentContactService), typeof(PJDocumentContactService), typeof(IDocumentTypeHelper), "RFIDocumentTypeHelper", null);
        }

        // Registers the class under the contract with the dependency of the given type resolved by name.
        private static void RegisterWith(IUnityContainer container, Type contract, Type type, Type dependency, string dependencyName, string name)
        {
            object[] parameters = type.GetConstructors()[0].GetParameters()
                .Select(p => (object)(p.ParameterType == dependency ? new ResolvedParameter(p.ParameterType, dependencyName) : new ResolvedParameter(p.ParameterType)))
                .ToArray();
            container.RegisterType(contract, type, name, new InjectionConstructor(parameters));
        }
    }
}

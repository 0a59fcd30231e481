/*
 * Fills a Unity container with the accounting services, validators, mappers and repositories.
 * AccountingServices is the entry point, and each per-service method below simply calls it. A
 * private marker instance makes every call after the first on the same container return at once.
 * RegisterAssembly scans an assembly by reflection and maps each own contract to the classes
 * implementing it. RegisterValues then re-registers contracts whose constructors need values or
 * named dependencies; a later Unity registration with the same contract and name replaces the
 * earlier one, so it must run after the scan. The host must already have registered what these
 * constructors resolve, such as IVirtualDataFolder and the bool named "usingJobRLS".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity;
using Unity.Injection;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.GL;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Services;
using VelreLor.AccountingServices.Services.PJ;

namespace VelreLor.AccountingServiceConfiguration
{
    /// <summary>
    /// Registers the accounting services, their validators, mappers and repositories in a host's container.
    /// Every class of the services assembly and every repository or service class of the core is registered
    /// under each of its interfaces by its class name; an interface also gets the unnamed registration of the
    /// class named after it (or of its only class). The constructors that take values rather than services are
    /// pinned here, and the services that the code resolves by name get those names.
    /// </summary>
    public static class ServiceConfiguration
    {
        /// <summary>The audit tables of the setup services (<c>IAuditSetupService</c> and <c>IAuditSetupRepository</c> by name).</summary>
        public static readonly string[] AuditTables =
        {
            "JCM_MASTER_JOB", "JCM_MASTER_EXTRA", "JCM_MASTER_COST_CODE", "JCM_MASTER_CATEGORY",
            "JCM_MASTER_STANDARD_COST_CODE", "JCM_MASTER_STANDARD_CATEGORY",
        };

        /// <summary>The custom field tables by number (20 jobs, 21 extras, 22 cost codes, 23 categories, 3 AB companies, 7 AB persons) with their key columns.</summary>
        public static readonly Dictionary<string, string[]> CustomFieldTables = new Dictionary<string, string[]>
        {
            { "20", new[] { "JCM_MASTER_JOB_CUSTOM", "JUJOB" } },
            { "21", new[] { "JCM_MASTER_EXTRA_CUSTOM", "XUJOB", "XUEXTRA" } },
            { "22", new[] { "JCM_MASTER_COST_CODE_CUSTOM", "PUJOB", "PUEXTRA", "PUPHASE" } },
            { "23", new[] { "JCM_MASTER_CATEGORY_CUSTOM", "CUJOB", "CUEXTRA", "CUPHASE", "CUCAT" } },
            { "3", new[] { "ABM_MASTER_COMPANY_CUSTOM", "UDCCTID" } },
            { "7", new[] { "ABM_MASTER_PERSON_CUSTOM", "UDPCTID" } },
        };

        /// <summary>The field report tables (PJF_FIELDREPORTS_*) the field report logging services audit, by the kind their class names.</summary>
        public static readonly Dictionary<string, string> FieldReportAuditTables = new Dictionary<string, string>
        {
            { "Equipment", "EQUIPMENT" }, { "Event", "EVENT" }, { "Extra", "EXTRA" }, { "FieldReport", "FIELD_REPORT" },
            { "JournalEntry", "JOURNAL_ENTRY" }, { "Labor", "LABOR" }, { "Material", "MATERIAL" }, { "PayrollTime", "PAYROLL_TIME" },
            { "Subcontractor", "SUBCONTRACTOR" }, { "SubcontractorHrsWorked", "SUBCONTRACTOR_HRS_WORKED" }, { "Visitor", "VISITOR" },
            { "WeatherSiteConditions", "FR_WEATHER_SITE_CONDITIONS" }, { "WorkActivities", "WORK_ACTIVITIES" },
        };

        /// <summary>Registers every service, validator, mapper and repository (once per container).</summary>
        public static void AccountingServices(IUnityContainer container)
        {
            // The marker doubles as the "already configured" flag for this container, so calling
            // several of the wrappers below registers everything only once.
            if (container.IsRegistered<ServiceConfigurationMarker>())
            {
                return;
            }

            // The marker is registered before the other steps, so a nested call made while these
            // steps run returns at once.
            container.RegisterInstance(new ServiceConfigurationMarker());
            // Everything public and concrete in the services assembly except exception and
            // attribute types goes through the convention pass.
            RegisterAssembly(container, typeof(IJCCostCodeService).Assembly, t => !typeof(Exception).IsAssignableFrom(t) && !typeof(Attribute).IsAssignableFrom(t));
            // From the core assembly, only classes whose names end in Repository, Service or
            // Factory are taken.
            RegisterAssembly(container, typeof(IRepository<,>).Assembly, t => t.Name.EndsWith("Repository", StringComparison.Ordinal) || t.Name.EndsWith("Service", StringComparison.Ordinal) || t.Name.EndsWith("Factory", StringComparison.Ordinal));
            // Runs after both scans so its pinned constructors and named registrations replace the
            // convention's ones for the same contract and name.
            RegisterValues(container);
            ChangeManagementRegistrations.Register(container);
        }

        /// <summary>Registers the application status service.</summary>
        public static void ApplicationStatusService(this IUnityContainer container)
        {
            // Like every wrapper below, this only forwards to AccountingServices; the whole set is
            // registered whichever wrapper the host calls.
            AccountingServices(container);
        }

        /// <summary>Registers the AR service.</summary>
        public static void ARService(this IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the JC category setup service.</summary>
        public static void CategoryService(IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the JC cost code setup service.</summary>
        public static void CostCodeService(IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the custom description service.</summary>
        public static void CustomDescriptionService(this IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the JC extra setup service.</summary>
        public static void ExtraService(this IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the thread-safe formatting service.</summary>
        public static void FormattingThreadSafeService(this IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the GL service.</summary>
        public static void GLService(this IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the JC group cost code service.</summary>
        public static void JCGroupCostCodeService(IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the JC job setup service.</summary>
        public static void JCJobService(this IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the JC master service.</summary>
        public static void JCMasterService(this IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the JC standard category setup service.</summary>
        public static void StandardCategoryService(IUnityContainer container)
        {
            AccountingServices(container);
        }

        /// <summary>Registers the JC standard cost code setup service.</summary>
        public static void StandardCostCodeService(IUnityContainer container)
        {
            AccountingServices(container);
        }

        private static void RegisterAssembly(IUnityContainer container, Assembly assembly, Func<Type, bool> include)
        {
            Type[] types;
            try
            {
                // GetTypes throws ReflectionTypeLoadException when some types cannot be loaded.
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // The exception's Types array holds the types that did load and null for those
                // that failed, so the nulls are dropped and the rest are still registered.
                types = e.Types.Where(t => t != null).ToArray();
            }

            // Open generic classes are left out because they cannot be registered under a closed
            // contract this way; the generic validators are mapped by hand in RegisterValues.
            var classes = types.Where(t => t.IsClass && t.IsPublic && !t.IsAbstract && !t.ContainsGenericParameters && include(t)).ToList();
            var implementations = new Dictionary<Type, List<Type>>();
            foreach (Type type in classes)
            {
                // GetInterfaces also returns inherited interfaces, so a class is listed under each
                // own base contract as well.
                foreach (Type contract in type.GetInterfaces().Where(IsOwnContract))
                {
                    if (!implementations.ContainsKey(contract))
                    {
                        implementations.Add(contract, new List<Type>());
                    }

                    implementations[contract].Add(type);
                }
            }

            foreach (KeyValuePair<Type, List<Type>> contract in implementations)
            {
                foreach (Type type in contract.Value)
                {
                    // Every implementation can be resolved by name, for example IMetaDataService
                    // by "EQEquipmentMetaDataService" as RegisterValues does.
                    container.RegisterType(contract.Key, type, type.Name);
                }

                Type named = contract.Value.FirstOrDefault(t => contract.Key.Name == "I" + t.Name);
                // With two or more classes and no name match, the contract gets no unnamed
                // registration and can only be resolved by a class name.
                Type only = contract.Value.Count == 1 ? contract.Value[0] : null;
                if (named != null || only != null)
                {
                    container.RegisterType(contract.Key, named ?? only);
                }
            }
        }

        private static bool IsOwnContract(Type contract)
        {
            // A contract without a namespace counts as foreign here.
            string name = contract.Namespace ?? string.Empty;
            // IService and the IEntityBase interfaces are excluded, so those shared interfaces get
            // no registrations.
            return (name.StartsWith("VelreLor.", StringComparison.Ordinal) || name.StartsWith("Sage.Formatting", StringComparison.Ordinal))
                && contract.Name != "IService" && !contract.Name.StartsWith("IEntityBase", StringComparison.Ordinal);
        }

        // The constructors that take values, and the registrations the code resolves by name.
        private static void RegisterValues(IUnityContainer container)
        {
            foreach (string table in AuditTables)
            {
                // One audit service per table, registered under the table's name; it receives the
                // container and that table name.
                container.RegisterType<IAuditSetupService, AuditSetupService>(table, new InjectionConstructor(new ResolvedParameter<IUnityContainer>(), table));
                // C# gives each foreach iteration its own variable, so each factory keeps its own
                // table name.
                container.RegisterFactory<IAuditSetupRepository>(table, c => new AcctgInfrastructure.Repositories.AuditSetupRepository(table));
            }

            foreach (KeyValuePair<string, string[]> table in CustomFieldTables)
            {
                // The first entry is the table and the rest are its key columns; for example "22"
                // builds a repository on JCM_MASTER_COST_CODE_CUSTOM keyed by PUJOB, PUEXTRA and
                // PUPHASE.
                container.RegisterFactory<ICustomFieldsRepository>(table.Key, c => new CustomFieldsRepository(c.Resolve<IVirtualDataFolder>(), table.Value[0], table.Value.Skip(1).ToArray()));
            }

            // The parameters must follow the constructor's order. The job service takes the job
            // custom fields ("20"), the job audit service, and a bool resolved by the name
            // "usingJobRLS", which the host must register.
            container.RegisterType<IJCJobService, AccountingServices.JC.Job.JCJobService>(new InjectionConstructor(
                new ResolvedParameter<IJobListFieldsRepository>(), new ResolvedParameter<Accounting.IJCMasterRepository>(), new ResolvedParameter<IJobAllFieldsRepository>(),
                new ResolvedParameter<ICustomFieldsRepository>("20"), new ResolvedParameter<IJCJobSetupInitialListIndexRepository>(), new ResolvedParameter<Sage.Formatting.IFormattingService>(),
                new ResolvedParameter<IAuditSetupService>("JCM_MASTER_JOB"), new ResolvedParameter<AccountingServices.JC.Common.IJCCanDeleteCompliance>(), new ResolvedParameter<bool>("usingJobRLS")));
            // Each prefix gets a repository and a service registered under the prefix itself.
            foreach (string prefix in new[] { "PA", "PB", "PC" })
            {
                // As with the audit tables, each factory keeps its own prefix.
                container.RegisterFactory<IGLPrefixRepository>(prefix, c => new GLPrefixRepository(c.Resolve<IVirtualDataFolder>(), prefix));
                // The service is given its prefix and the repository registered under the same
                // prefix.
                container.RegisterType<IGLPrefixService, GLPrefixService>(prefix, new InjectionConstructor(prefix, new ResolvedParameter<IGLPrefixRepository>(prefix), new ResolvedParameter<AccountingCore.Interfaces.ServiceInterfaces.ICustomDescriptionService>()));
            }

            // The repository is built once, here, so the same instance is passed to every logging
            // service the container creates.
            container.RegisterType<AccountingServices.Interfaces.Service.Common.Logging.ILoggingService<AccountingCore.Entities.GLMBaseAccount>, AccountingServices.GL.Logging.GLBaseAccountLoggingService>(
                new InjectionConstructor(new AcctgInfrastructure.Repositories.AuditSetupRepository("GLM_MASTER_BASE_ACCOUNT")));
            container.RegisterType<IAttachmentSQLService, AttachmentSQLService>(new InjectionConstructor(new ResolvedParameter<IUnityContainer>(), false));
            container.RegisterType<IPJSectionedNumberService, PJSectionedNumberService>(new InjectionConstructor(12));
            PJDocumentRegistrations.Register(container);
            container.RegisterType<AccountingCore.Interfaces.ServiceInterfaces.INamedFileHelper, NamedFileHelper>();
            // Open generic contracts are mapped here because RegisterAssembly skips types with
            // generic parameters.
            container.RegisterType(typeof(AccountingServices.Interfaces.Validator.IPJFRObservationSQLServiceValidator<>), typeof(AccountingServices.Validator.PJFRObservationSQLServiceValidator<>));
            container.RegisterType(typeof(AccountingServices.Interfaces.Validator.IPJFRObservationPrefillSQLServiceValidator<>), typeof(AccountingServices.Validator.PJFRObservationPrefillSQLServiceValidator<>));
            // Every concrete class in the logging namespace whose name starts with PJFR is
            // registered, each with an audit repository on its own field report table.
            foreach (Type logging in typeof(PJFRFieldReportFullService).Assembly.GetTypes().Where(t => t.Namespace == "VelreLor.AccountingServices.Services.PJ.Logging" && !t.IsAbstract && t.Name.StartsWith("PJFR", StringComparison.Ordinal)))
            {
                // Strips the 4-character "PJFR" and the trailing "LoggingService":
                // PJFRLaborLoggingService gives Labor and the table PJF_FIELDREPORTS_LABOR. A
                // middle part that is not a key of FieldReportAuditTables makes the indexer throw
                // KeyNotFoundException.
                string table = "PJF_FIELDREPORTS_" + FieldReportAuditTables[logging.Name.Substring(4, logging.Name.Length - 4 - "LoggingService".Length)];
                // Registered unnamed under its first ILoggingService interface; First throws if
                // the class has none.
                container.RegisterType(logging.GetInterfaces().First(i => i.Name.StartsWith("ILoggingService", StringComparison.Ordinal)), logging, new InjectionConstructor(
                    new ResolvedParameter<AccountingServices.Interfaces.Services.Common.IMasterSQLMetaDataService>(), new AcctgInfrastructure.Repositories.AuditSetupRepository(table)));
            }

            // The metadata service is resolved by the class-name registration made in the
            // convention pass.
            container.RegisterType<AccountingServices.Interfaces.Service.EQ.Validator.IEQEquipmentServiceValidator, AccountingServices.Services.EQ.Validator.EQEquipmentServiceValidator>(new InjectionConstructor(
                new ResolvedParameter<IEQEquipmentRepository>(), new ResolvedParameter<AccountingServices.Interfaces.Service.Common.MetaData.IMetaDataService>("EQEquipmentMetaDataService")));
            // The factory's constructor takes the IVirtualDataFolder the host registers, and it
            // posts in that folder.
            container.RegisterType<AccountingCore.Interfaces.ServiceInterfaces.Factory.IJCPostingServiceFactory, Sage.Business.ELNETIA.JobCost.JCPostingServiceFactory>();
        }

        /// <summary>Marks a container whose services are registered.</summary>
        private sealed class ServiceConfigurationMarker
        {
        }
    }
}

/*
 * Opens a setup window for job cost codes, driven by file numbers and flags from the caller. It
 * records which of nine data files were given a nonzero number and points a Pervasive connection
 * at the session's company data folder with those numbers. It fills a Unity container with the
 * connection, flags and service registrations, then builds and initializes the view model from it.
 * A resource dictionary read from compiled BAML embedded in this assembly is merged into the
 * window before it is shown. Exceptions are shown in a message box and not rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Baml2006;
using System.Xaml;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Services;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.SetupInfrastructure.Services;
using VelreLor.AccountingCore.Services;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;
using Unity;
using VelreLor.SetupInfrastructure.Setup;
using System.Diagnostics;
using System.Windows.Interop;
using Sage.Business.Security;

namespace VelreLor.JC.CostCode
{
    [CLSCompliant(false)]
    public class JCCostCodeSetupWindowLauncher : IJCCostCodeSetupWindowLauncher
    {
        public void LaunchSetupWindow(int jcmFileNum, int apmFileNum, int armFileNum, int cmmFileNum, int eqsFileNum, int prsFileNum, int prxFileNum, int txmFileNum, int glmFileNum, bool auditActive, bool usingJobRLS, bool blankSecurityIDValid, IEndTaskNotifier endTaskNotifier)
        {
            try
            {
                // Zero means the file was not supplied, so glmFileNum 0 gives GLM false; the map
                // is registered as IDictionary<string, bool> below.
                var fileManagerTypes = new Dictionary<string, bool>
                {
                    { "JCM", jcmFileNum != 0 },
                    { "APM", apmFileNum != 0 },
                    { "ARM", armFileNum != 0 },
                    { "CMM", cmmFileNum != 0 },
                    { "EQS", eqsFileNum != 0 },
                    { "PRS", prsFileNum != 0 },
                    { "PRX", prxFileNum != 0 },
                    { "TXM", txmFileNum != 0 },
                    { "GLM", glmFileNum != 0 }
                };

                // The result of this first call is discarded; the folder comes from the second
                // call.
                ELNETIASessionFactory.GetELNETIASession();
                var folder = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder;
                var dbconnection = new PervasiveConnect
                {
                    dataFolder = folder
                };
                // Every number is passed on, zeros included, each with 0 as the third argument.
                dbconnection.SetFileNum("MASTER.JCM", jcmFileNum, 0);
                dbconnection.SetFileNum("MASTER.APM", apmFileNum, 0);
                dbconnection.SetFileNum("MASTER.ARM", armFileNum, 0);
                dbconnection.SetFileNum("MASTER.CMM", cmmFileNum, 0);
                dbconnection.SetFileNum("SYSTEM.EQS", eqsFileNum, 0);
                dbconnection.SetFileNum("SYSTEM.PRS", prsFileNum, 0);
                dbconnection.SetFileNum("TAX.PRX", prxFileNum, 0);
                dbconnection.SetFileNum("MASTER.TXM", txmFileNum, 0);
                dbconnection.SetFileNum("MASTER.GLM", glmFileNum, 0);
                // All registrations must happen before the view model is built, because it
                // receives this container.
                var container = new UnityContainer();

                container.RegisterInstance<IPervasiveConnect>(dbconnection);
                container.RegisterInstance<IVirtualDataFolder>(new DataFolder(folder, CursorMode.Wait, "", ""));
                // These bools are registered by name, so they resolve only with the same key, as
                // the Resolve call below does; an unnamed bool lookup would not find them.
                container.RegisterInstance("usingJobRLS", usingJobRLS);
                container.RegisterInstance("auditActive", auditActive);
                container.RegisterInstance("blankSecurityIDValid", blankSecurityIDValid);
                container.RegisterInstance<IDictionary<string, bool>>(fileManagerTypes);
                container.RegisterType<ISecuritySetup, SecuritySetup>();
                ServiceConfiguration.ApplicationStatusService(container);
                ServiceConfiguration.ARService(container);
                ServiceConfiguration.CostCodeService(container);
                container.RegisterInstance<ICountryCodeService>(new CountryCodeService());
                ServiceConfiguration.CustomDescriptionService(container);
                ServiceConfiguration.ExtraService(container);
                container.RegisterInstance<IInstalledApplicationsService>(new InstalledApplicationsService());
                ServiceConfiguration.JCGroupCostCodeService(container);
                ServiceConfiguration.JCJobService(container);
                ServiceConfiguration.StandardCostCodeService(container);
                ServiceConfiguration.JCMasterService(container);
                ServiceConfiguration.GLService(container);
                ServiceConfiguration.FormattingThreadSafeService(container);
                // The resolved value is discarded.
                container.Resolve<bool>("usingJobRLS");
                var vm = new JCCostCodeSetupViewModel(container);
                vm.InitializeModel();

                ResourceDictionary resources = null;

                var assy = Assembly.GetExecutingAssembly();
                // WPF compiles XAML pages into the "<assembly name>.g.resources" manifest
                // resource; if it is missing, resources stays null and nothing is merged.
                var rsrcStream = assy.GetManifestResourceStream(assy.GetName().Name + ".g.resources");
                if (rsrcStream != null)
                {
                    using (var rsrcReader = new ResourceReader(rsrcStream))
                    {
                        // Any entry whose key contains the template name matches, ignoring case,
                        // and only entries whose values are streams are read.
                        foreach (var bamlReader in rsrcReader.Cast<DictionaryEntry>().Select(entry => new
                        {
                            entry,
                            key = entry.Key as string ?? string.Empty
                        }).Where(c => c.key.IndexOf("JCCostCodeSetupTemplate.baml", StringComparison.OrdinalIgnoreCase) != -1).Select(c => c.entry.Value).OfType<Stream>().Select(bamlStream => new Baml2006Reader(bamlStream)))
                        {
                            // Replaying every BAML node into the object writer builds the object
                            // graph. Only the first match is used because of the break. If the
                            // result is not a ResourceDictionary, resources stays null.
                            using (var xamlWriter = new XamlObjectWriter(bamlReader.SchemaContext))
                            {
                                while (bamlReader.Read()) xamlWriter.WriteNode(bamlReader);

                                resources = xamlWriter.Result as ResourceDictionary;
                                break;
                            }
                        }
                    }
                }

                var window = new SetupWindow(vm, endTaskNotifier);
                // This makes the process's main window the native owner of this WPF window.
                new WindowInteropHelper(window).Owner = Process.GetCurrentProcess().MainWindowHandle;

                if (resources != null) window.Resources.MergedDictionaries.Add(resources);
                // Show is modeless and returns at once, so this method ends while the window stays
                // open.
                window.Show();
            }
            catch (Exception e)
            {
                // Only the message text is shown, and the caller sees a normal return.
                MessageBox.Show(e.Message);
            }
        }
    }
}

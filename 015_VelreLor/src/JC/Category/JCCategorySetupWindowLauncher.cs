/*
 * Builds and shows a category setup window from file numbers and flags passed in by the caller.
 * Each file number becomes a module-present flag, and the numbers themselves are set on a
 * Pervasive connection aimed at the company data folder. The connection, a data folder object, the
 * flags and a set of services go into a new Unity container, on which a view model is built and
 * initialized. A compiled template resource dictionary is loaded from the assembly's embedded
 * resources when one is found, and the window is shown owned by the process's main window. Any
 * exception ends in a message box rather than reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Baml2006;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Xaml;
using Unity;
using Sage.Business.Security;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.SetupInfrastructure.Setup;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.JC.Category
{
    [System.CLSCompliant(false)]
    public class JCCategorySetupWindowLauncher : IJCCategorySetupWindowLauncher
    {
        public void LaunchSetupWindow(int jcmFileNum, int apmFileNum, int armFileNum, int cmmFileNum,
            int eqsFileNum, int prsFileNum, int prxFileNum, int txmFileNum, int glmFileNum, bool auditActive, bool usingJobRLS, bool blankSecurityIDValid, IEndTaskNotifier endTaskNotifier)
        {
            try
            {
                // A file number of zero counts as the module being absent; for example, apmFileNum
                // 0 stores "APM" as false. This dictionary is registered below as
                // IDictionary<string, bool>.
                var moduleFileNums = new Dictionary<string, bool>();
                moduleFileNums["JCM"] = jcmFileNum != 0;
                moduleFileNums["APM"] = apmFileNum != 0;
                moduleFileNums["ARM"] = armFileNum != 0;
                moduleFileNums["CMM"] = cmmFileNum != 0;
                moduleFileNums["EQS"] = eqsFileNum != 0;
                moduleFileNums["PRS"] = prsFileNum != 0;
                moduleFileNums["PRX"] = prxFileNum != 0;
                moduleFileNums["TXM"] = txmFileNum != 0;
                moduleFileNums["GLM"] = glmFileNum != 0;

                ELNETIASessionFactory.GetELNETIASession();
                // The same folder feeds both the Pervasive connection and the DataFolder below, so
                // both use the same company data.
                string dataFolder = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder;

                var dbConnection = new PervasiveConnect
                {
                    dataFolder = dataFolder
                };

                // Every table gets its caller-supplied number, including zero for modules flagged
                // absent above.
                dbConnection.SetFileNum("MASTER.JCM", jcmFileNum);
                dbConnection.SetFileNum("MASTER.APM", apmFileNum);
                dbConnection.SetFileNum("MASTER.ARM", armFileNum);
                dbConnection.SetFileNum("MASTER.CMM", cmmFileNum);
                dbConnection.SetFileNum("SYSTEM.EQS", eqsFileNum);
                dbConnection.SetFileNum("SYSTEM.PRS", prsFileNum);
                dbConnection.SetFileNum("TAX.PRX", prxFileNum);
                dbConnection.SetFileNum("MASTER.TXM", txmFileNum);
                dbConnection.SetFileNum("MASTER.GLM", glmFileNum);

                // A fresh container is made on each launch, so registrations never carry over from
                // one window to the next.
                IUnityContainer unityContainer = new UnityContainer();
                unityContainer.RegisterInstance<IPervasiveConnect>(dbConnection);

                //Get a virtual data folder object
                IVirtualDataFolder dataFolderShare = new DataFolder(dataFolder, CursorMode.FirstBufferedCursor);
                unityContainer.RegisterInstance<IVirtualDataFolder>(dataFolderShare);

                // Three bools share one type, so they are told apart only by name, and consumers
                // must resolve them with these exact strings.
                unityContainer.RegisterInstance<bool>("usingJobRLS", usingJobRLS);
                unityContainer.RegisterInstance<bool>("auditActive", auditActive);
                unityContainer.RegisterInstance<bool>("blankSecurityIDValid", blankSecurityIDValid);
                unityContainer.RegisterInstance<IDictionary<string, bool>>(moduleFileNums);

                // Register each service
                ServiceConfiguration.ApplicationStatusService(unityContainer);
                ServiceConfiguration.ARService(unityContainer);
                ServiceConfiguration.CategoryService(unityContainer);
                ServiceConfiguration.CostCodeService(unityContainer);
                ServiceConfiguration.CustomDescriptionService(unityContainer);
                ServiceConfiguration.ExtraService(unityContainer);
                ServiceConfiguration.JCJobService(unityContainer);
                ServiceConfiguration.StandardCostCodeService(unityContainer);
                ServiceConfiguration.StandardCategoryService(unityContainer);
                ServiceConfiguration.JCMasterService(unityContainer);
                ServiceConfiguration.GLService(unityContainer);
                ServiceConfiguration.FormattingThreadSafeService(unityContainer);

                unityContainer.Resolve<bool>("usingJobRLS");
                // Registered as a type, not an instance, so Unity builds a SecuritySetup whenever
                // ISecuritySetup is resolved.
                unityContainer.RegisterType<ISecuritySetup, SecuritySetup>();

                var viewModel = new JCCategorySetupViewModel(unityContainer);
                // The model is initialized before the window exists, so its data is loaded before
                // any binding takes place.
                viewModel.InitializeModel();

                ResourceDictionary resourceDictionary = null;
                Assembly asm = Assembly.GetExecutingAssembly();
                // WPF stores compiled XAML under "<assembly name>.g.resources". When that stream
                // is null, the window is shown without the merged template.
                Stream resources = asm.GetManifestResourceStream(asm.GetName().Name + ".g.resources");
                if (resources != null)
                {
                    using (var reader = new ResourceReader(resources))
                    {
                        // Keys that are not strings become empty and never match. The key match
                        // ignores case, and only Stream values are read as BAML.
                        foreach (Baml2006Reader bamlReader in (from entry in reader.Cast<System.Collections.DictionaryEntry>()
                                                               select new { entry, key = entry.Key as string ?? String.Empty }
                                                              ).Where(x => (x.key.IndexOf("JCCategorySetupTemplate.baml", StringComparison.OrdinalIgnoreCase) != -1))
                                                               .Select(x => x.entry.Value)
                                                               .OfType<Stream>()
                                                               .Select(bamlStream => new Baml2006Reader(bamlStream)))
                        {
                            using (var writer = new XamlObjectWriter(bamlReader.SchemaContext))
                            {
                                // Every BAML node is replayed into the writer, which builds the
                                // object graph.
                                while (bamlReader.Read())
                                {
                                    writer.WriteNode(bamlReader);
                                }
                                // The result is null if the root is not a ResourceDictionary. The
                                // break stops after the first matching entry, so at most one
                                // dictionary is used.
                                resourceDictionary = writer.Result as ResourceDictionary;
                                break;
                            }
                        }
                    }
                }

                // Launch Setup Window
                var setupWindow = new SetupWindow(viewModel, endTaskNotifier);

                // The Win32 owner is set from the process's main window handle, which can belong
                // to a non-WPF window, and the setup window stays above that owner.
                var helper = new WindowInteropHelper(setupWindow);
                IntPtr intPtr = Process.GetCurrentProcess().MainWindowHandle;
                helper.Owner = intPtr;
                if (resourceDictionary != null) setupWindow.Resources.MergedDictionaries.Add(resourceDictionary);
                // Show is modeless and returns at once. The window holds the endTaskNotifier it
                // was given.
                setupWindow.Show();
            }
            catch (Exception e)
            {
                // Only the message text is shown, and the method then returns normally to its
                // caller.
                MessageBox.Show(e.Message);
            }
        }
    }
}

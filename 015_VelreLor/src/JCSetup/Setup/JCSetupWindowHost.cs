using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using Sage.Business.Security;
using Sage.Data.ELNETIA;
using Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.SetupInfrastructure.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// What the job, standard category and standard cost code launchers share with the other launchers: the
    /// session's container over the host's data files and flags, and the modeless window with its template.
    /// </summary>
    [CLSCompliant(false)]
    public static class JCSetupWindowHost
    {
        /// <summary>
        /// Builds the container of the logon session's company: the connection with the host's file numbers (by
        /// file name), the data folder, the host's flags by name, the modules whose data files are present, and the
        /// services.
        /// </summary>
        public static IUnityContainer CreateContainer(IDictionary<string, int> fileNums, bool auditActive, bool usingJobRLS, bool blankSecurityIDValid)
        {
            string dataFolder = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder;
            var connect = new PervasiveConnect { dataFolder = dataFolder };
            foreach (KeyValuePair<string, int> file in fileNums)
            {
                connect.SetFileNum(file.Key, file.Value, 0);
            }

            IUnityContainer container = new UnityContainer();
            container.RegisterInstance<IPervasiveConnect>(connect);
            container.RegisterInstance<IVirtualDataFolder>(new DataFolder(dataFolder, CursorMode.FirstBufferedCursor));
            container.RegisterInstance("usingJobRLS", usingJobRLS);
            container.RegisterInstance("auditActive", auditActive);
            container.RegisterInstance("blankSecurityIDValid", blankSecurityIDValid);
            container.RegisterInstance<IDictionary<string, bool>>(fileNums.ToDictionary(f => f.Key.Substring(f.Key.IndexOf('.') + 1), f => f.Value != 0));
            ServiceConfiguration.AccountingServices(container);
            container.RegisterType<ISecuritySetup, SecuritySetup>();
            return container;
        }

        /// <summary>
        /// Shows the setup view model's modeless window, owned by the host's main window, with the template (none for a null name); any
        /// failure is shown in a message box.
        /// </summary>
        public static void Show(SetupViewModel viewModel, string templateName, IEndTaskNotifier endTaskNotifier)
        {
            try
            {
                var setupWindow = new SetupWindow(viewModel, endTaskNotifier);
                new WindowInteropHelper(setupWindow).Owner = Process.GetCurrentProcess().MainWindowHandle;
                ResourceDictionary resources = templateName == null ? null : JCSetupLauncher.GetResourceDictionary(templateName);
                if (resources != null)
                {
                    setupWindow.Resources.MergedDictionaries.Add(resources);
                }

                setupWindow.Show();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}

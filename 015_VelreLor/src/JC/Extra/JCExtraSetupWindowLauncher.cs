/*
 * Builds and shows a non-modal setup window. Each module file number becomes both an on/off flag
 * and a Pervasive file registration. A Unity container is filled with the connection, data folder,
 * setup flags, ARM settings and common services, then handed to a view model. A resource
 * dictionary compiled into this assembly is merged into the window before it is shown. Any
 * exception along the way ends in a message box instead of being rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Baml2006;
using System.Windows.Interop;
using System.Xaml;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.SetupInfrastructure.Setup;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Interfaces;
using Sage.Data.ELNETIA.Transactional;
using System.Windows;
using Sage.Business.Security;


namespace VelreLor.JC.Extra
{
    /// <summary>
    /// Holds no state; each launch builds its own container, so nothing is shared between two setup
    /// windows.
    /// </summary>
    [System.CLSCompliant(false)]
    public class JCExtraSetupWindowLauncher : IJCExtraSetupWindowLauncher
    {
        #region Public Methods

        /// <summary>
        /// A file number of zero marks its module as inactive; every number feeds both the
        /// activation map and the matching SetFileNum call.
        /// </summary>
        public void LaunchSetupWindow( int jcmFileNum, int apmFileNum, int armFileNum, int cmmFileNum, int eqsFileNum,
            int prsFileNum, int prxFileNum, int txmFileNum, int glmFileNum, bool auditActive, bool usingJobRLS,
            bool blankSecurityIDValid, IEndTaskNotifier endTaskNotifier )
        {
            try
            {

                // Keys are the three-letter module codes; for example apmFileNum = 0 gives "APM" →
                // false, and any nonzero number gives true.
                var activationStatus = new Dictionary<string, bool>
                {
                    { "JCM", jcmFileNum != 0},
                    { "APM", apmFileNum != 0},
                    { "ARM", armFileNum != 0},
                    { "CMM", cmmFileNum != 0},
                    { "EQS", eqsFileNum != 0},
                    { "PRS", prsFileNum != 0},
                    { "PRX", prxFileNum != 0},
                    { "TXM", txmFileNum != 0},
                    { "GLM", glmFileNum != 0},
                };

                var cresession = ELNETIASessionFactory.GetELNETIASession();
                // The company data folder is shared by the Pervasive connection, the registered
                // DataFolder and the ARM settings repository below.
                var dataFolder = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder;

                var connect = new PervasiveConnect
                {
                    dataFolder = dataFolder
                };
                // Each file name is paired with its number, and 0 is passed as the third argument
                // for every file.
                connect.SetFileNum( "MASTER.JCM", jcmFileNum, 0 );
                connect.SetFileNum( "MASTER.APM", apmFileNum, 0 );
                connect.SetFileNum( "MASTER.ARM", armFileNum, 0 );
                connect.SetFileNum( "MASTER.CMM", cmmFileNum, 0 );
                connect.SetFileNum( "SYSTEM.EQS", eqsFileNum, 0 );
                connect.SetFileNum( "SYSTEM.PRS", prsFileNum, 0 );
                connect.SetFileNum( "TAX.PRX", prxFileNum, 0 );
                connect.SetFileNum( "MASTER.TXM", txmFileNum, 0 );
                connect.SetFileNum( "MASTER.GLM", glmFileNum, 0 );

                var container = new UnityContainer();

                // Register all required instances and types, so that 'Resolve' calls succeed
                container.RegisterInstance<IPervasiveConnect>( connect );

                // Register an instance of the virtual data folder in the private session
                container.RegisterInstance<IVirtualDataFolder>( new DataFolder( dataFolder, CursorMode.Normal, string.Empty, string.Empty ) );

                // Register the setup flags and the module activation status
                container.RegisterInstance( "usingJobRLS", usingJobRLS );
                // These bools are registered by name, so consumers must resolve them with the same
                // string, as the Resolve<bool>("usingJobRLS") check below does.
                container.RegisterInstance( "auditActive", auditActive );
                container.RegisterInstance( "blankSecurityIDValid", blankSecurityIDValid );
                // Registered under IDictionary<string, bool>, so code resolving that interface
                // gets the module map keyed by code.
                container.RegisterInstance<IDictionary<string, bool>>( activationStatus );

                container.RegisterType<ISecuritySetup, SecuritySetup>();

                // Register the common services
                container.ApplicationStatusService();
                // These container extensions run before the view model is built, so the resolves
                // that use the container find the services.
                container.ARService();
                container.CustomDescriptionService();
                container.ExtraService();
                container.JCJobService();
                container.JCMasterService();
                container.FormattingThreadSafeService();
                container.GLService();

                // Verify new value
                container.Resolve<bool>( "usingJobRLS" );

                // Register an instance of the ARMSettings file if ARM is active
                if ( armFileNum != 0 )
                {
                    // With ARM active, its settings are read through a repository session opened
                    // on the same data folder and ARM file number.
                    var armSettingsRepository = new ARMSettingsRepository();
                    armSettingsRepository.OpenSession( dataFolder, armFileNum );
                    ARMSettings armSettings = armSettingsRepository.GetSettings();
                    
                    container.RegisterInstance( armSettings );
                }
                else
                {
                    // Without ARM, a default-constructed ARMSettings is registered, so resolving
                    // ARMSettings still succeeds.
                    container.RegisterInstance( new ARMSettings() );
                }
 
                // Prepare for running setup
                var viewModel = new JCExtraSetupViewModel( container );
                
                // Initialization must follow every registration, because the view model draws on
                // the container given to it.
                viewModel.InitializeModel();
                // Load the XAML resources
                ResourceDictionary baseWindowResourceDictionary = null;
                
                Assembly assembly = Assembly.GetExecutingAssembly();
                Stream bamlStream;

                // WPF stores compiled XAML in the "<assembly>.g.resources" manifest resource. A
                // null stream skips the merge, and the window is shown with only its own
                // resources.
                bamlStream = assembly.GetManifestResourceStream( assembly.GetName().Name + ".g.resources" );
                if ( bamlStream != null )
                {
                    using ( var reader = new ResourceReader( bamlStream ) )
                    {
                        // Matches any key that contains the template name, ignoring case. Entries
                        // whose value is not a Stream are dropped, and each match is wrapped in a
                        // BAML reader.
                        foreach ( var bamlReader in reader.Cast<DictionaryEntry>()
                            .Select( entry => new { entry, key = entry.Key as string ?? string.Empty } )
                            .Where( @t =>
                                @t.key.IndexOf( "JCExtraSetupTemplate.baml", StringComparison.OrdinalIgnoreCase ) !=
                                -1 )
                            .Select( @t => @t.entry.Value )
                            .OfType<Stream>()
                            .Select( entryStream => new Baml2006Reader( entryStream ) ) )
                        {
                            using ( var writer = new XamlObjectWriter( bamlReader.SchemaContext ) )
                            {
                                // Replays every BAML node into the object writer, which builds the
                                // object graph the template describes.
                                while ( bamlReader.Read() )
                                {
                                    writer.WriteNode( bamlReader );
                                }

                                baseWindowResourceDictionary = writer.Result as ResourceDictionary;
                                // Stops after the first matching entry. If its root is not a
                                // ResourceDictionary, the `as` cast leaves the dictionary null.
                                break;
                            }
                        }
                    }
                }

                // Show setup wndow
                var setupWindow = new SetupWindow(viewModel, endTaskNotifier);
                // Making the process main window the owner keeps the setup window tied to the host
                // window.
                var windowInteropHelper = new WindowInteropHelper( setupWindow ) {Owner = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle};
                
                if ( baseWindowResourceDictionary != null )
                {
                    // Merging adds the template resources without discarding the window's own.
                    setupWindow.Resources.MergedDictionaries.Add( baseWindowResourceDictionary );
                }

                // Show is non-modal and returns at once; the end-task notifier goes to the window.
                setupWindow.Show();
            }
            catch ( Exception ex )
            {
                // Only the exception message reaches the user, and when this runs the window is
                // not shown.
                MessageBox.Show( ex.Message );
            }
        }

        #endregion
    }
}

/*
 * Runs one of the six JC setup windows for the company given with --company. It first looks up a
 * file number for each name in _files and builds the Unity container from them. It then builds and
 * initializes the matching view model only to print its title and page names, and this listing
 * works even where WPF is missing. Only after the WPF check passes does it call the matching
 * launcher with the same numbers and flags, and then block in the WPF dispatcher loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.JC.Category;
using VelreLor.JC.CostCode;
using VelreLor.JC.Extra;
using VelreLor.JC.Job;
using VelreLor.JC.StandardCategory;
using VelreLor.JC.StandardCostCode;
using VelreLor.JCSetup.Setup;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

namespace Start
{
    /// <summary>
    /// Part 015: the JC setup windows (WPF), opened as the desktop opens them.
    /// </summary>
    public static class JCSetupCommands
    {
        /// <summary>
        /// These are the names whose file numbers are looked up. They are also the keys that every
        /// launcher call below indexes, so a name used in a call but missing here would throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly string[] _files =
        {
            "MASTER.JCM", "MASTER.ABM", "MASTER.APM", "MASTER.ARM", "MASTER.CMM", "SYSTEM.EQS", "SYSTEM.PRS", "TAX.PRX", "MASTER.TXM", "MASTER.GLM", "MASTER.PJM",
        };

        /// <summary>
        /// Prints the setup window's title and pages (its view model over the company), then calls the window's
        /// launcher with the company's file numbers as the desktop does and runs the window until it closes. Where
        /// WPF cannot run (Mono has no PresentationFramework), it says so and exits 1.
        /// </summary>
        [Command("jc-setup", "job|cost-code|category|extra|standard-cost-code|standard-category")]
        public static int JCSetup(string[] args)
        {
            // Exactly one argument, the window kind, is accepted. An unknown kind is rejected
            // later by CreateViewModel.
            if (Program.CompanyFolder == null || args.Length != 1)
            {
                throw new ArgumentException("Usage: --company DIR jc-setup job|cost-code|category|extra|standard-cost-code|standard-category");
            }

            var connect = new PervasiveConnect { dataFolder = Program.CompanyFolder };
            // Each name maps to its file number from GetFileNum(name, 0). Because the names are
            // distinct, ToDictionary cannot hit a duplicate key.
            Dictionary<string, int> n = _files.ToDictionary(f => f, f => connect.GetFileNum(f, 0));
            // The three booleans here match the three passed to every launcher below, so change
            // them together.
            IUnityContainer container = JCSetupWindowHost.CreateContainer(n, true, false, true);
            // An unknown kind throws here, before any WPF check or launcher runs.
            SetupViewModel viewModel = CreateViewModel(args[0], container);
            Console.WriteLine(viewModel.Title + ": " + string.Join(", ", viewModel.PageViews.Select(p => p.Name)));

            // Type.GetType with an assembly-qualified name returns null instead of throwing when
            // the assembly cannot be loaded, so a null result is how a missing WPF is detected.
            Type dispatcher = Type.GetType("System.Windows.Threading.Dispatcher, WindowsBase, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35");
            if (Type.GetType("System.Windows.Window, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null || dispatcher == null)
            {
                Console.Error.WriteLine("jc-setup: the " + args[0] + " setup window is a WPF window, and WPF (PresentationFramework) cannot run here.");
                return 1;
            }

            // One notifier object is handed to whichever launcher runs. Its class adds no members
            // to IEndTaskNotifier.
            var notifier = new HostEndTaskNotifier();
            switch (args[0])
            {
                case "job":
                    new JCJobSetupWindowLauncher().LaunchSetupWindow(n["MASTER.JCM"], n["MASTER.ABM"], n["MASTER.APM"], n["MASTER.ARM"], n["MASTER.CMM"], n["SYSTEM.EQS"], n["SYSTEM.PRS"], n["TAX.PRX"], n["MASTER.TXM"], n["MASTER.GLM"], n["MASTER.PJM"], true, false, true, notifier);
                    break;
                case "cost-code":
                    new JCCostCodeSetupWindowLauncher().LaunchSetupWindow(n["MASTER.JCM"], n["MASTER.APM"], n["MASTER.ARM"], n["MASTER.CMM"], n["SYSTEM.EQS"], n["SYSTEM.PRS"], n["TAX.PRX"], n["MASTER.TXM"], n["MASTER.GLM"], true, false, true, notifier);
                    break;
                case "category":
                    new JCCategorySetupWindowLauncher().LaunchSetupWindow(n["MASTER.JCM"], n["MASTER.APM"], n["MASTER.ARM"], n["MASTER.CMM"], n["SYSTEM.EQS"], n["SYSTEM.PRS"], n["TAX.PRX"], n["MASTER.TXM"], n["MASTER.GLM"], true, false, true, notifier);
                    break;
                case "extra":
                    new JCExtraSetupWindowLauncher().LaunchSetupWindow(n["MASTER.JCM"], n["MASTER.APM"], n["MASTER.ARM"], n["MASTER.CMM"], n["SYSTEM.EQS"], n["SYSTEM.PRS"], n["TAX.PRX"], n["MASTER.TXM"], n["MASTER.GLM"], true, false, true, notifier);
                    break;
                case "standard-cost-code":
                    new JCStandardCostCodeSetupWindowLauncher().LaunchSetupWindow(n["MASTER.JCM"], n["MASTER.APM"], n["MASTER.ARM"], n["MASTER.CMM"], n["SYSTEM.EQS"], n["SYSTEM.PRS"], n["TAX.PRX"], n["MASTER.TXM"], n["MASTER.GLM"], true, false, true, notifier);
                    break;
                // CreateViewModel has already rejected every other unknown kind, so only
                // "standard-category" reaches this branch.
                default:
                    new JCStandardCategorySetupWindowLauncher().LaunchSetupWindow(n["MASTER.JCM"], n["MASTER.APM"], n["MASTER.ARM"], n["MASTER.CMM"], n["SYSTEM.EQS"], n["SYSTEM.PRS"], n["TAX.PRX"], n["MASTER.TXM"], n["MASTER.GLM"], true, false, true, notifier);
                    break;
            }

            // Dispatcher.Run is static, hence the null target. It blocks in the WPF message loop
            // on this STA thread, and 0 is returned only after it comes back.
            dispatcher.GetMethod("Run").Invoke(null, null);
            return 0;
        }

        /// <summary>
        /// The first four kinds construct their view model and call InitializeModel on it. The two
        /// standard kinds delegate to their launcher's own CreateViewModel. Any other kind throws
        /// ArgumentException, which Main unwraps from the reflection call and prints, exiting 1.
        /// </summary>
        private static SetupViewModel CreateViewModel(string kind, IUnityContainer container)
        {
            switch (kind)
            {
                case "job":
                    return Initialized(new JCJobSetupViewModel(container), vm => vm.InitializeModel());
                case "cost-code":
                    return Initialized(new JCCostCodeSetupViewModel(container), vm => vm.InitializeModel());
                case "category":
                    return Initialized(new JCCategorySetupViewModel(container), vm => vm.InitializeModel());
                case "extra":
                    return Initialized(new JCExtraSetupViewModel(container), vm => vm.InitializeModel());
                case "standard-cost-code":
                    return new JCStandardCostCodeSetupWindowLauncher().CreateViewModel(container);
                case "standard-category":
                    return new JCStandardCategorySetupWindowLauncher().CreateViewModel(container);
                default:
                    throw new ArgumentException("No setup window " + kind + " (job, cost-code, category, extra, standard-cost-code, standard-category).");
            }
        }

        /// <summary>
        /// This lets a view model be initialized inside a single return expression. T keeps the
        /// concrete type so the lambda can call InitializeModel, and the value converts to
        /// SetupViewModel on return.
        /// </summary>
        private static T Initialized<T>(T viewModel, Action<T> initialize)
        {
            initialize(viewModel);
            return viewModel;
        }

        /// <summary>The host's notice of a window's end: the start has nothing to do when one ends.</summary>
        private sealed class HostEndTaskNotifier : IEndTaskNotifier
        {
        }
    }
}

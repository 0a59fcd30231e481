using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PInvoke;
using Sage.ELNETIA.EstimatingInterface;
using Sage.EstUserAccountControl.Settings;
using Sage.Estimating.ProjectManagementInterfaceProxy;
using Sage.Messaging;

namespace Start
{
    /// <summary>Commands of parts 007 and 016 (the estimating interface and its proxy), as the PJ host calls them.</summary>
    internal static class EstimatingInterfaceCommands
    {
        /// <summary>The message the estimating callback posts to the PJ window (WM_USER + 13).</summary>
        private const uint ImportRequestedMessage = 1037;

        /// <summary>
        /// estimate versions | browse | select | create &lt;name&gt; | exists &lt;estimate&gt; | open &lt;estimate&gt; |
        /// start &lt;estimate&gt; [--new] [seconds] | import &lt;estimate&gt; &lt;job&gt; [--accept] | files &lt;folder&gt; [--accept]
        /// </summary>
        [Command("estimate", "versions | browse | select | create <name> | exists <estimate> | open <estimate> | start <estimate> [--new] [seconds] | import <estimate> <job> [--accept] | files <folder> [--accept]")]
        private static int Estimate(string[] args)
        {
            string job = args.Length > 0 ? args[0] : string.Empty;
            string argument = args.Length > 1 ? args[1] : string.Empty;
            bool accept = args.Contains("--accept");
            EstimatingInterface estimating = new EstimatingInterface();
            switch (job)
            {
                case "versions":
                    PJInterfaceProxy proxy = new PJInterfaceProxy();
                    foreach (KeyValuePair<string, string> version in proxy.ProgramFolders)
                    {
                        Console.WriteLine(version.Key + "\t" + version.Value);
                    }

                    Console.WriteLine("Estimating installed: " + estimating.IsEstimatingInstalled);
                    return 0;
                case "browse":
                    string browsed = string.Empty;
                    bool chosen = new EstimateBrowser().SelectEstimate(ref browsed);
                    Console.WriteLine(chosen ? browsed : "(none chosen)");
                    return chosen ? 0 : 1;
                case "select":
                    string selected;
                    bool picked = estimating.SelectEstimate(out selected);
                    Console.WriteLine(picked ? selected : "(none chosen)");
                    return picked ? 0 : 1;
                case "create":
                    string created = estimating.CreateEstimate(argument, args.Length > 2 ? args[2] : string.Empty, args.Length > 3 ? args[3] : string.Empty);
                    Console.WriteLine(created);
                    return string.IsNullOrEmpty(created) || created.StartsWith("ERROR:", StringComparison.Ordinal) ? 1 : 0;
                case "exists":
                    bool exists = estimating.EstimateExists(argument);
                    Console.WriteLine(exists);
                    return exists ? 0 : 1;
                case "open":
                    estimating.OpenEstimatingWindow(argument);
                    Console.WriteLine("Opened " + argument);
                    return 0;
                case "start":
                    return StartEstimatingWindow(argument, args.Contains("--new"), args.Skip(2).Where(a => a != "--new").Select(int.Parse).DefaultIfEmpty(120).First());
                case "import":
                    return Import(argument, args.Length > 2 ? args[2] : string.Empty, accept);
                case "files":
                    using (ListExistingFiles files = new ListExistingFiles(argument))
                    {
                        files.Show();
                        Application.DoEvents();
                        foreach (ListBox list in files.Controls.OfType<ListBox>())
                        {
                            foreach (object item in list.Items)
                            {
                                Console.WriteLine(item);
                            }
                        }

                        if (!accept)
                        {
                            Application.Run(files);
                        }
                    }

                    return 0;
                default:
                    throw new ArgumentException("estimate needs one of: versions, browse, select, create, exists, open, start, import, files.");
            }
        }

        /// <summary>
        /// Imports an estimate for a job as PJ does: the options dialog, the validation with its fix dialogs and the report;
        /// prints the posting XML. With --accept the options dialog is accepted as it opens and every later dialog is
        /// answered with its cancel (or No) button; without it the report stays open until it is closed.
        /// </summary>
        private static int Import(string estimate, string jcJobId, bool accept)
        {
            Timer answer = accept ? AnswerDialogs() : null;
            string pjXml = string.Empty;
            bool imported = new ImportPEEstimate().StartImportProcess(estimate, jcJobId, string.Empty, ref pjXml);
            Console.WriteLine(pjXml);
            Console.WriteLine("Import valid: " + imported);
            if (answer != null)
            {
                answer.Dispose();
            }

            Form report = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
            if (report != null)
            {
                Console.WriteLine(report.Text);
                if (!accept)
                {
                    Application.Run(report);
                }
            }

            return imported ? 0 : 1;
        }

        /// <summary>
        /// Starts the estimating window with an estimate for a PJ window of this program and waits (up to the seconds
        /// given) for the estimating program's callback, the message that asks PJ to import.
        /// </summary>
        private static int StartEstimatingWindow(string estimate, bool newEstimate, int seconds)
        {
            using (Form pjWindow = new Form { Text = "Project Management", ShowInTaskbar = false })
            {
                IntPtr owner = pjWindow.Handle;
                bool called = false;
                Action<IntPtr, uint, long, long> posted = (window, message, wParam, lParam) => called |= window == owner && message == ImportRequestedMessage;
                User32.MessagePosted += posted;
                // The desktop's message board routes messages to the installed programs' agents (the estimating
                // program lists its agent in MessageRoutes.xml of its installation folder).
                string installation = Path.GetDirectoryName(EstimatingSettings.Settings.GetSettingsByName("PEWin").GetFullPathExe());
                string routes = Path.Combine(installation, "MessageRoutes.xml");
                if (File.Exists(routes))
                {
                    SystemMessageBoardFactory.LocalMessageBoardChannel.RoutingCatalogPersist.LoadFrom(routes);
                }

                using (StartPEWin starter = new StartPEWin())
                {
                    starter.Start(estimate, newEstimate, owner, owner, Program.UserName, string.Empty);
                    Console.WriteLine("Estimating window started with " + estimate + "; waiting for its callback.");
                    DateTime end = DateTime.Now.AddSeconds(seconds);
                    while (!called && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                }

                User32.MessagePosted -= posted;
                Console.WriteLine(called ? "Callback received: PJ is asked to import the estimate." : "No callback from the estimating window.");
                return called ? 0 : 1;
            }
        }

        /// <summary>A timer that accepts the first modal dialog and answers each later one with Cancel, No or OK.</summary>
        private static Timer AnswerDialogs()
        {
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    IButtonControl button = answered.Count == 0 ? form.AcceptButton : form.CancelButton;
                    if (button == null)
                    {
                        List<Button> buttons = Descendants(form).OfType<Button>().ToList();
                        button = buttons.FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "No") ?? buttons.FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "OK") ?? buttons.FirstOrDefault();
                    }

                    answered.Add(form);
                    Console.WriteLine("[" + form.Text + "] " + (button as Control)?.Text);
                    if (button != null)
                    {
                        // Clicked after this tick, so that a dialog the click opens is answered by later ticks.
                        form.BeginInvoke((Action)button.PerformClick);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}

/*
 * Dispatches the aatrix subcommands to Setup, Run, the form reader, the file generator and the
 * registration classes of the Aatrix integration. Before dispatching, it sets Setup's task title
 * and the Aatrix Forms program folder and, when --company was given, the ELNETIA session's company
 * folder. Folder resolves a FEIN's directory for a form and registers it, and the folder, write
 * and launch subcommands all go through it. Write builds each record by reflection through a
 * per-tag map type and writes the same header and records to two files. Argument errors throw
 * ArgumentException with the usage text, which Main prints before exiting 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AatrixUtility;
using Sage.Data.ELNETIA;
using VelraZo.AatrixIntegration;

namespace Start
{
    /// <summary>Commands of part 017 (Aatrix Forms integration), as the payroll and 1099 tasks use it.</summary>
    internal static class AatrixIntegrationCommands
    {
        /// <summary>
        /// Every argument error in this class, from the dispatcher or Need, throws with this text.
        /// </summary>
        private const string Usage = "forms [federal|state ST|1099|state1099 ST|canada] | folder <fein> <form> | "
            + "write <fein> <form> <app> <key32> <year> <TAG:Field=value,...>... | "
            + "launch <fein> <form> <formName> <app> [Normal|History|Register] [All|Payroll|l099|HR] | update [check] | history <form> | "
            + "prefix <formatted GL account> | register <fein> | progress <records> | fein <ein> [us|canada|foreign]";

        /// <summary>aatrix: the forms catalogue, the per-FEIN folder, an AUF data file, the viewer, the update check, the FEIN history.</summary>
        [Command("aatrix", Usage)]
        private static int Aatrix(string[] args)
        {
            if (args.Length == 0)
            {
                throw new ArgumentException("aatrix " + Usage);
            }

            // The host's part: the task's title and where Aatrix Forms is installed (the program's folder, which
            // holds the AatrixForms.exe stand-in and its forms.txt). The desktop gives the company data folder
            // with a trailing separator, as Setup joins names to it.
            Setup.TaskTitle = "Aatrix Forms";
            // BaseDirectory normally ends with a separator, so trimming it hands Setup the folder
            // path without a trailing separator.
            Setup.SetRelativePathToAatrixApp(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory).TrimEnd(Path.DirectorySeparatorChar));
            if (Program.CompanyFolder != null)
            {
                // Trimming and then appending gives exactly one trailing separator, so "C:\Co" and
                // "C:\Co\" both become "C:\Co\". This overwrites the folder Main put in the
                // session.
                ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder = Program.CompanyFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }

            // Subcommand names are matched case-insensitively. Arguments beyond those a subcommand
            // reads are ignored.
            switch (args[0].ToLowerInvariant())
            {
                case "forms":
                    return Forms(args);
                case "folder":
                    // Need counts the subcommand word itself, so "folder <fein> <form>" needs 3.
                    Need(args, 3);
                    Console.WriteLine(Folder(args[1], args[2]));
                    return 0;
                case "write":
                    return Write(args);
                case "launch":
                    return Launch(args);
                case "update":
                    return Update(args);
                case "history":
                    Need(args, 2);
                    // Each history entry of the form is printed as its key and value separated by
                    // a tab.
                    foreach (KeyValuePair<string, string> entry in Setup.GetFedIDHistoryList(string.Empty, args[1]))
                    {
                        Console.WriteLine(entry.Key + "\t" + entry.Value);
                    }

                    return 0;
                case "register":
                    Need(args, 2);
                    return Register(args[1]);
                case "progress":
                    Need(args, 2);
                    // A non-numeric count throws FormatException from int.Parse, and Main reports
                    // it.
                    return Progress(int.Parse(args[1]));
                case "fein":
                    Need(args, 2);
                    // The country defaults to "us". Any value other than "canada" or "foreign" is
                    // treated as the United States rather than rejected.
                    return Fein(args[1], args.Length > 2 ? args[2].ToLowerInvariant() : "us");
                case "prefix":
                    Need(args, 2);
                    return Prefix(args[1]);
                default:
                    throw new ArgumentException("aatrix " + Usage);
            }
        }

        /// <summary>
        /// This only checks a minimum count; it never checks argument values.
        /// </summary>
        private static void Need(string[] args, int count)
        {
            if (args.Length < count)
            {
                throw new ArgumentException("aatrix " + Usage);
            }
        }

        private static int Forms(string[] args)
        {
            AatrixFormsReader reader = Setup.FormReader;
            // Any list name not matched below, not only "federal", falls through to the federal
            // payroll forms. A missing state is passed to the readers as an empty string.
            string list = args.Length > 1 ? args[1].ToLowerInvariant() : "federal";
            string state = args.Length > 2 ? args[2] : string.Empty;
            List<AatrixForm> forms = list == "state" ? reader.GetStatePayrollForms(state)
                : list == "1099" ? reader.GetFederal1099Forms()
                : list == "state1099" ? reader.GetState1099Forms(state)
                : list == "canada" ? reader.GetCanadianPayrollForms()
                : reader.GetFederalPayrollForms();
            foreach (AatrixForm form in forms)
            {
                Console.WriteLine(form.FormName + "\t" + form.DisplayName + "\t" + form.State + "\t" + form.FormType + "\t" + form.ReportingPeriod + "\t" + form.Description);
            }

            return 0;
        }

        /// <summary>The FEIN's folder under the company's Aatrix Forms folder for a form, made when missing.</summary>
        private static string Folder(string fein, string form)
        {
            // The directory is resolved from the form and the FEIN and then registered with
            // RegisterAatrix. A false result becomes an IOException, so write and launch stop
            // before touching the folder.
            string folder = Setup.GetOutputFileGUIDFedIDDirectory(string.Empty, form, fein);
            if (!Setup.RegisterAatrix(fein, string.Empty, folder))
            {
                throw new IOException("The Aatrix folder could not be made: " + folder);
            }

            return folder;
        }

        private static int Write(string[] args)
        {
            // The arguments are 1 fein, 2 form, 3 app, 4 key, 5 year, then records from 6 on. A
            // count of 7 therefore requires at least one record.
            Need(args, 7);
            string folder = Folder(args[1], args[2]);
            string dataFile = Setup.GetOutputFullFilePath(args[3], folder);
            int year = int.Parse(args[5]);
            // The generator covers the calendar year: year Y gives "01/01/Y" through "12/31/Y".
            // Here it supplies only the VER and DAT header values.
            AatrixFileGenerator generator = new AatrixFileGenerator(Program.CompanyFolder, dataFile, "01/01/" + year, "12/31/" + year, year, 0, 0, args[4]);
            // All records are built before either file is opened, so a bad record argument throws
            // before anything is written.
            List<string> records = args.Skip(6).Select(Record).ToList();
            // The file built with the key is at dataFile. The one built without it sits beside it
            // with the .auf extension, and both get the same header and records.
            AatrixUniversalFile encrypted = new AatrixUniversalFile(dataFile, args[4]);
            AatrixUniversalFile readable = new AatrixUniversalFile(Path.ChangeExtension(dataFile, ".auf"));
            foreach (AatrixUniversalFile file in new[] { encrypted, readable })
            {
                file.WriteAufHeader(generator.VER, generator.DAT);
                file.WriteAufRecord(records);
                file.CloseAufFile();
            }

            Console.WriteLine(dataFile);
            Console.WriteLine(Path.ChangeExtension(dataFile, ".auf"));
            return 0;
        }

        /// <summary>Assembles one record from <c>TAG:Field=value,...</c> through the tag's map (TAGMap.SetData(eField, value)).</summary>
        private static string Record(string text)
        {
            // "TAG" alone gives a record with no fields. "TAG:F1=a,F2=b" sets two fields. A value
            // cannot contain a comma, but it may contain "=", because only the first "=" splits
            // the pair.
            int colon = text.IndexOf(':');
            string tag = colon < 0 ? text : text.Substring(0, colon);
            // The tag is parsed case-insensitively, and an unknown tag throws ArgumentException.
            Assembler.eRecordType type = (Assembler.eRecordType)Enum.Parse(typeof(Assembler.eRecordType), tag, true);
            // The map type's name is the enum member's name plus "Map" in the Assemblers
            // namespace, so member X gives "VelraZo.AatrixIntegration.Assemblers.XMap". A missing
            // type throws because throwOnError is true.
            Type mapType = typeof(Assembler).Assembly.GetType("VelraZo.AatrixIntegration.Assemblers." + type + "Map", true);
            AssemblerMap map = (AssemblerMap)Activator.CreateInstance(mapType);
            // The first public SetData whose first parameter is an enum is used. That enum's
            // members are the field names a pair may give, matched case-insensitively.
            MethodInfo setData = mapType.GetMethods().First(m => m.Name == "SetData" && m.GetParameters()[0].ParameterType.IsEnum);
            Type fields = setData.GetParameters()[0].ParameterType;
            foreach (string pair in colon < 0 ? new string[0] : text.Substring(colon + 1).Split(','))
            {
                // A pair without "=" makes equals -1, and Substring(0, -1) then throws
                // ArgumentOutOfRangeException. So does the empty pair left by "TAG:".
                int equals = pair.IndexOf('=');
                setData.Invoke(map, new object[] { Enum.Parse(fields, pair.Substring(0, equals), true), pair.Substring(equals + 1) });
            }

            return Assembler.GenerateRecordFile(type, map);
        }

        private static int Launch(string[] args)
        {
            Need(args, 5);
            string folder = Folder(args[1], args[2]);
            // Mode and history filter are optional and parsed case-insensitively, defaulting to
            // Normal and All.
            eOperationMode mode = args.Length > 5 ? (eOperationMode)Enum.Parse(typeof(eOperationMode), args[5], true) : eOperationMode.Normal;
            eHistoryFilter filter = args.Length > 6 ? (eHistoryFilter)Enum.Parse(typeof(eHistoryFilter), args[6], true) : eHistoryFilter.All;
            // A failed launch exits 1 without printing a message.
            if (!Run.LaunchFormsViewer(args[1], args[3], args[4], folder, mode, filter))
            {
                return 1;
            }

            Console.WriteLine("Aatrix Forms started with " + Path.Combine(folder, Setup.ConfigFile));
            return 0;
        }

        /// <summary>Registers the FEIN with Aatrix Forms' registration library, as the payroll tasks check it.</summary>
        private static int Register(string fein)
        {
            // The FEIN is passed through Setup.TruncateToNineDigits before both checks use it.
            string ein = Setup.TruncateToNineDigits(fein);
            using (var registration = new Registration(Setup.pathToAatrixApp))
            {
                registration.Initialize(Setup.pathToAatrixApp, Setup.VENDOR_CODE);
                Console.WriteLine("valid registration code\t" + registration.HasValidRegCode(ein));
                // The HR category is checked for the current year and month.
                Console.WriteLine("HR category registered\t" + registration.IsCategoryRegistered(ein, Setup.VENDOR_CODE, CategoryEnum.HR, string.Empty, DateTime.Today.Year, DateTime.Today.Month));
            }

            return 0;
        }

        /// <summary>Shows the progress dialog of a report over a number of records, as a report run moves it.</summary>
        private static int Progress(int records)
        {
            using (var dialog = new VelraZo.AatrixQueryManager.ProgressIndicator("Aatrix Forms", "Record:") { TotalRecordCount = records })
            {
                dialog.Show();
                // The loop stops early once CancelReport is set. A count of 0 or less shows the
                // dialog and closes it without any steps.
                for (int i = 1; i <= records && !dialog.CancelReport; i++)
                {
                    dialog.RefreshProgress(i, i + " of " + records);
                    // Pumping WinForms messages here lets the dialog repaint and lets a cancel
                    // click set CancelReport before the next step.
                    System.Windows.Forms.Application.DoEvents();
                    Console.WriteLine(dialog.Text + "\t" + i + " of " + records);
                }
            }

            return 0;
        }

        /// <summary>Checks a payer's FEIN as a 1099 form does; creating the form first runs the online update check.</summary>
        private static int Fein(string ein, string country)
        {
            // "foreign" keeps the United States country code and differs only by the foreign flag
            // passed to Check.
            using (var form = new FeinForm(country == "canada" ? AatrixCountryCode.CANADA : AatrixCountryCode.UNITED_STATES))
            {
                string message = null;
                bool valid = form.Check(ein, country == "canada", country == "foreign", ref message);
                Console.WriteLine(valid ? "valid" : "invalid\t" + message);
                return valid ? 0 : 1;
            }
        }

        /// <summary>The 1099 task's form (Aatrix1099Form's FEIN rule is protected).</summary>
        private sealed class FeinForm : Aatrix1099Form
        {
            /// <summary>Creates the form for a country.</summary>
            public FeinForm(AatrixCountryCode country)
                : base(country)
            {
            }

            /// <summary>The form's FEIN rule.</summary>
            public bool Check(string ein, bool canada, bool foreign, ref string message)
            {
                // This exposes the protected ValidateFEIN. It fills message through ref, and the
                // caller prints the message only when the check fails.
                return ValidateFEIN(ein, canada, foreign, ref message);
            }
        }

        /// <summary>The 1099 payer data of a GL account: the company, its fiscal entity and that entity's prefix record.</summary>
        private static int Prefix(string account)
        {
            var retriever = new PrefixRetriever();
            Console.WriteLine("company\t" + retriever.GetCompanyName());
            Console.WriteLine("prefix sections\t" + retriever.GetNumberPrefixSections());
            // When the fiscal entity is the data folder, the account is not looked up at all.
            if (retriever.IsFiscalEntityAtDataFolder())
            {
                Console.WriteLine("fiscal entity\tthe data folder");
                return 0;
            }

            string prefixId;
            System.Data.DataRow row;
            retriever.GetAccountPrefixTableAndID(account, out prefixId, out row);
            // The row may be null, in which case a placeholder is printed instead of its
            // tab-joined items.
            Console.WriteLine("fiscal entity\t" + prefixId + "\t" + (row == null ? "(no prefix record)" : string.Join("\t", row.ItemArray)));
            return 0;
        }

        /// <summary>The 1099 task's retriever of GL data (AatrixDataRetriever has only a protected constructor).</summary>
        private sealed class PrefixRetriever : AatrixDataRetriever
        {
        }

        private static int Update(string[] args)
        {
            // "check" is compared case-sensitively, so any other second word runs the update path
            // instead.
            if (args.Length > 1 && args[1] == "check")
            {
                // The launcher's CheckForUpdates result is printed as it is returned.
                Console.WriteLine(new ProgramLauncher(Setup.pathToAatrixApp, Setup.VENDOR_CODE).CheckForUpdates());
                return 0;
            }

            // The message below is printed once UpdateAatrixIfNecessary returns.
            Setup.UpdateAatrixIfNecessary();
            Console.WriteLine("Aatrix Forms is up to date.");
            return 0;
        }
    }
}

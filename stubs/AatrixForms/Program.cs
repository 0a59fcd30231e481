// Stand-in for the third-party Aatrix Forms program (AatrixForms.exe). It answers the command lines part 017 gives:
//   /v <vendor> /update check          exit code: -1 failure, 0 no update, 1 mandatory update, 2 optional update
//   /v <vendor> /update                applies the pending update
//   /v <vendor> /cfg "<ini>" /key <k>  reads config.ini and the data file it names and reports what it would file
// A pending update is the file update.txt beside the program, its first line "mandatory" or "optional".
// The report goes to stdout and is appended to AatrixForms.log in the config file's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AatrixForms
{
    /// <summary>The program: parses the command line and runs the update check, the update or the viewer.</summary>
    public static class Program
    {
        private const int HeaderLength = 128;

        /// <summary>Runs one command line; returns the exit code.</summary>
        public static int Main(string[] args)
        {
            Dictionary<string, string> options = Parse(args);
            string vendor;
            if (!options.TryGetValue("/v", out vendor) || vendor.Length == 0)
            {
                Console.Error.WriteLine("AatrixForms: no vendor code (/v).");
                return -1;
            }

            string update;
            if (options.TryGetValue("/update", out update))
            {
                return update == "check" ? CheckForUpdates() : DoUpdate();
            }

            string config;
            if (options.TryGetValue("/cfg", out config))
            {
                return View(config, options.ContainsKey("/key") ? options["/key"] : string.Empty);
            }

            Console.Error.WriteLine("AatrixForms: nothing to do.");
            return -1;
        }

        private static Dictionary<string, string> Parse(string[] args)
        {
            // /v, /cfg and /key take the next argument (a path may start with "/"); /update takes "check" when it follows.
            Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Length; i++)
            {
                bool takesValue = args[i] != "/update" || (i + 1 < args.Length && args[i + 1] == "check");
                options[args[i]] = takesValue && i + 1 < args.Length ? args[++i] : string.Empty;
            }

            return options;
        }

        private static string UpdateFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.txt");

        private static int CheckForUpdates()
        {
            if (!File.Exists(UpdateFile))
            {
                return 0;
            }

            string kind = (File.ReadLines(UpdateFile).FirstOrDefault() ?? string.Empty).Trim().ToLowerInvariant();
            return kind == "mandatory" ? 1 : kind == "optional" ? 2 : -1;
        }

        private static int DoUpdate()
        {
            if (!File.Exists(UpdateFile))
            {
                Console.WriteLine("AatrixForms: no update to apply.");
                return 0;
            }

            File.Delete(UpdateFile);
            Console.WriteLine("AatrixForms: update applied.");
            return 0;
        }

        private static int View(string configPath, string key)
        {
            StringBuilder report = new StringBuilder();
            int exitCode = 0;
            try
            {
                Dictionary<string, string> config = ReadConfig(configPath);
                string mode = Value(config, "Mode");
                string company = Value(config, "Company");
                string companyDir = Value(config, "CompanyDir");
                report.AppendLine("AatrixForms " + DateTime.Now.ToString("s") + ": config " + configPath);
                report.AppendLine("  mode " + mode + ", company " + company + ", history filter " + Value(config, "HistoryFilter") + (key.Length == 0 ? ", no access key" : string.Empty));
                if (companyDir.Length == 0)
                {
                    report.AppendLine("  no company directory: trial mode");
                }

                if (mode == "Register")
                {
                    report.AppendLine("  registration refused: no registration service is reachable");
                }
                else if (mode == "History")
                {
                    foreach (string folder in new[] { "Drafts", "Histories" }.Select(f => Path.Combine(companyDir, f)).Where(Directory.Exists))
                    {
                        report.AppendLine("  " + Path.GetFileName(folder) + ": " + Directory.GetFiles(folder).Length + " file(s)");
                    }
                }
                else
                {
                    ReportDataFile(Value(config, "Form"), Value(config, "DataFile"), report);
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                report.AppendLine("AatrixForms: " + e.Message);
                exitCode = 1;
            }

            Console.Write(report);
            string folderOfConfig = Path.GetDirectoryName(Path.GetFullPath(configPath));
            if (Directory.Exists(folderOfConfig))
            {
                File.AppendAllText(Path.Combine(folderOfConfig, "AatrixForms.log"), report.ToString());
            }

            return exitCode;
        }

        private static void ReportDataFile(string form, string dataFile, StringBuilder report)
        {
            if (form.Length == 0 || dataFile.Length == 0)
            {
                throw new InvalidDataException("config.ini names no form or no data file.");
            }

            byte[] data = File.ReadAllBytes(dataFile);
            if (data.Length < HeaderLength || !Encoding.ASCII.GetString(data, 0, 32).TrimEnd().Equals("Aatrix AUF"))
            {
                throw new InvalidDataException(dataFile + " is not an Aatrix data file.");
            }

            string[] header = Enumerable.Range(0, 4).Select(i => Encoding.ASCII.GetString(data, i * 32, 32).TrimEnd()).ToArray();
            report.AppendLine("  would file form " + form + " from " + dataFile + " (AUF " + header[1] + ", " + header[2] + " / " + header[3] + ", " + (data.Length - HeaderLength) + " encrypted bytes)");
            string readable = Path.ChangeExtension(dataFile, ".auf");
            if (File.Exists(readable))
            {
                var records = File.ReadLines(readable).Where(l => l.Length > 0).GroupBy(l => l.Split('\t')[0]);
                report.AppendLine("  records: " + string.Join(", ", records.Select(g => g.Key + " x" + g.Count())));
            }
        }

        private static Dictionary<string, string> ReadConfig(string path)
        {
            Dictionary<string, string> config = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(path))
            {
                int equals = line.IndexOf('=');
                if (equals > 0)
                {
                    config[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }

            if (!config.ContainsKey("Mode") || !config.ContainsKey("Company"))
            {
                throw new InvalidDataException(path + " has no Mode or no Company.");
            }

            return config;
        }

        private static string Value(Dictionary<string, string> config, string name)
        {
            string value;
            return config.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}

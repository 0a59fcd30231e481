using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Start
{
    /// <summary>
    /// Marks a static method <c>int Name(string[] args)</c> as the command of one job.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandAttribute : Attribute
    {
        /// <summary>Creates the attribute with the command's name and its argument summary.</summary>
        public CommandAttribute(string name, string usage = "")
        {
            Name = name;
            Usage = usage;
        }

        /// <summary>The command's name on the command line.</summary>
        public string Name { get; }

        /// <summary>The arguments the command takes, for the usage text.</summary>
        public string Usage { get; }
    }

    /// <summary>
    /// The program's start: does the desktop's part (session, environment), then runs one command per job.
    /// Usage: Start.exe [--company DIR] [--user NAME] &lt;command&gt; [args]
    /// </summary>
    public static class Program
    {
        /// <summary>The company data folder given with --company (null when none was given).</summary>
        public static string CompanyFolder { get; private set; }

        /// <summary>The user given with --user.</summary>
        public static string UserName { get; private set; } = Environment.UserName;

        /// <summary>Runs the program; returns the exit code (1 on an error, with the message on stderr).</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            var commands = typeof(Program).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Select(m => new { Method = m, Command = m.GetCustomAttribute<CommandAttribute>() })
                .Where(c => c.Command != null)
                .ToDictionary(c => c.Command.Name, StringComparer.OrdinalIgnoreCase);
            try
            {
                var rest = new List<string>(args);
                while (rest.Count > 1 && rest[0].StartsWith("--", StringComparison.Ordinal))
                {
                    if (rest[0] == "--company")
                    {
                        CompanyFolder = Path.GetFullPath(rest[1]);
                    }
                    else if (rest[0] == "--user")
                    {
                        UserName = rest[1];
                    }
                    else
                    {
                        throw new ArgumentException("Unknown option " + rest[0]);
                    }

                    rest.RemoveRange(0, 2);
                }

                if (rest.Count == 0 || !commands.ContainsKey(rest[0]))
                {
                    Console.Error.WriteLine("Usage: Start.exe [--company DIR] [--user NAME] <command> [args]");
                    foreach (var c in commands.Values.OrderBy(c => c.Command.Name))
                    {
                        Console.Error.WriteLine("  " + c.Command.Name + " " + c.Command.Usage);
                    }

                    return 1;
                }

                PrepareEnvironment();
                if (CompanyFolder != null)
                {
                    // The desktop's logon: the company data folder and the user of the session.
                    Sage.Data.ELNETIA.ELNETIASessionFactory.SetELNETIASession(
                        new Sage.Data.ELNETIA.ELNETIASession { CompanyDataFolder = CompanyFolder, UserName = UserName });
                }

                var command = commands[rest[0]];
                return (int)command.Method.Invoke(null, new object[] { rest.Skip(1).ToArray() });
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }

                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>Sets what the desktop gives the parts: %TEMP% (often unset under Mono).</summary>
        private static void PrepareEnvironment()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TEMP")))
            {
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            }
        }
    }
}

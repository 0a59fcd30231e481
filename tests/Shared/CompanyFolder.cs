using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace Shared.Tests
{
    /// <summary>
    /// A company data folder of a test in the temp directory: made, logged on to, filled with rows and read back.
    /// One file linked into the test projects whose company builders use it.
    /// </summary>
    internal static class CompanyFolder
    {
        /// <summary>Makes a new folder in the temp directory, its name the prefix and a new id; returns its path.</summary>
        public static string Create(string prefix)
        {
            string folder = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Opens the folder as the logon session's company, for the user.</summary>
        public static void LogOn(string folder, string userName, string password)
        {
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = folder, UserName = userName, Password = password });
        }

        /// <summary>Adds rows (values in the given columns' order) to a table of the store and writes its data file.</summary>
        public static void AddRows(string folder, string tableName, string[] columns, params object[][] rows)
        {
            DataTable table = CompanyStore.Open(folder).GetTable(tableName, true);
            foreach (object[] values in rows)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = values[i];
                }

                table.Rows.Add(row);
            }

            CompanyStore.Open(folder).Save(table);
        }

        /// <summary>The stored rows of a table.</summary>
        public static DataRow[] Rows(string folder, string tableName)
        {
            DataTable table = CompanyStore.Open(folder).GetTable(tableName, false);
            return table == null ? new DataRow[0] : table.Select();
        }

        /// <summary>Puts security in force: the user in one role, granted the named tasks of the application.</summary>
        public static void Security(string folder, string userName, string application, string[] namedTasks)
        {
            var security = new DataSet("Security");
            DataTable users = security.Tables.Add("UserRole");
            users.Columns.Add("USERNAME");
            users.Columns.Add("ROLE");
            users.Rows.Add(userName, "Clerk");
            DataTable tasks = security.Tables.Add("RoleTask");
            tasks.Columns.Add("ROLE");
            tasks.Columns.Add("APP");
            tasks.Columns.Add("TASK");
            tasks.Columns.Add("TASKNAME");
            foreach (string task in namedTasks)
            {
                tasks.Rows.Add("Clerk", application, "0", task);
            }

            Directory.CreateDirectory(Path.Combine(folder, "Security"));
            security.WriteXml(Path.Combine(folder, "Security", "security.xml"));
        }
    }
}

using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace Platform.Tests
{
    /// <summary>
    /// A company data folder in a temp directory, opened as the logon session's company.
    /// </summary>
    internal sealed class Company
    {
        public Company()
        {
            Folder = Path.Combine(Path.GetTempPath(), "PlatformTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = Folder, UserName = "tester", Password = "secret" });
        }

        public string Folder { get; private set; }

        /// <summary>Adds rows (values in the given columns' order) to a table of the store and writes its data file.</summary>
        public void AddRows(string tableName, string[] columns, params object[][] rows)
        {
            DataTable table = CompanyStore.Open(Folder).GetTable(tableName, true);
            foreach (object[] values in rows)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = values[i];
                }

                table.Rows.Add(row);
            }

            CompanyStore.Open(Folder).Save(table);
        }
    }
}

using Shared.Tests;

namespace Platform.Tests
{
    /// <summary>
    /// A company data folder in a temp directory, opened as the logon session's company.
    /// </summary>
    internal sealed class Company
    {
        public Company()
        {
            Folder = CompanyFolder.Create("PlatformTests_");
            CompanyFolder.LogOn(Folder, "tester", "secret");
        }

        public string Folder { get; private set; }

        /// <summary>Adds rows (values in the given columns' order) to a table of the store and writes its data file.</summary>
        public void AddRows(string tableName, string[] columns, params object[][] rows)
        {
            CompanyFolder.AddRows(Folder, tableName, columns, rows);
        }
    }
}

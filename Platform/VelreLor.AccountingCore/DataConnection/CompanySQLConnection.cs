using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingCore.DataConnection
{
    /// <summary>
    /// The connection to the company's replica database: its name is the company data folder, which the
    /// replica views read.
    /// </summary>
    public class CompanySQLConnection : ISQLConnection
    {
        /// <summary>Connects to the replica of a company data folder.</summary>
        public CompanySQLConnection(string companyFolder)
        {
            Database = companyFolder;
        }

        /// <summary>The database (the company data folder).</summary>
        public string Database { get; }
    }
}

// Stand-in for the suite's data connection COM server (tsDataConnection, tsGoldDataConnection):
// it holds the company data folder that the business objects created through the suite manager work on.
namespace Interop.tsDataConnection
{
    /// <summary>A connection to a company's data.</summary>
    public interface IDataConnection
    {
        /// <summary>Connects to the company data folder.</summary>
        void Connect(string database);

        /// <summary>The company data folder connected to (null before Connect).</summary>
        string Database { get; }
    }
}

namespace Interop.tsGoldDataConnection
{
    /// <summary>The data connection co-class interface.</summary>
    public interface DataConnection : Interop.tsDataConnection.IDataConnection
    {
    }

    /// <summary>The data connection co-class.</summary>
    public class DataConnectionClass : DataConnection
    {
        /// <inheritdoc />
        public string Database { get; private set; }

        /// <inheritdoc />
        public void Connect(string database)
        {
            Database = database;
        }
    }
}

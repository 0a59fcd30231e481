// Stand-in for the Pervasive engine: the store of a company folder as the engine's bridge sees it.
using System.Data;

namespace Sage.Data.ELNETIA.Interfaces
{
    /// <summary>The tables of one company data folder.</summary>
    public interface IDataStore
    {
        /// <summary>The company data folder.</summary>
        string Folder { get; }

        /// <summary>The stored table of that name (names match ignoring case); created empty from the schema
        /// when <paramref name="create"/> is set, else null when no data file holds it.</summary>
        DataTable GetTable(string tableName, bool create);

        /// <summary>Writes the data file holding the table (at once, or on commit inside a transaction).</summary>
        void Save(DataTable table);
    }
}

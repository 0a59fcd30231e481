using System.Data;
using Sage.Data.ELNETIA.Provider;
using Shared.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests015
{
    /// <summary>
    /// A company folder of its own in the temp directory, logged on as the web host would, with the services
    /// container built from it.
    /// </summary>
    public sealed class Company : ServicesCompany
    {
        /// <summary>Makes the folder with an empty JC master file and builds the container.</summary>
        public Company()
            : base("015-")
        {
        }

        /// <summary>Sets a column of the one record of a settings table.</summary>
        public void Set(string tableName, string column, object value)
        {
            DataTable table = CompanyStore.Open(Folder).GetTable(tableName, true);
            if (table.Rows.Count == 0)
            {
                table.Rows.Add(table.NewRow());
            }

            table.Rows[0][column] = value;
            CompanyStore.Open(Folder).Save(table);
        }

        /// <summary>Puts security in force: the user in one role, granted the named tasks.</summary>
        public void Security(params string[] namedTasks)
        {
            CompanyFolder.Security(Folder, "alice", "JC", namedTasks);
        }
    }
}

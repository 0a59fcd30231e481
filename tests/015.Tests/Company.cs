using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Unity;
using VelreLor.AccountingServiceConfiguration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests015
{
    /// <summary>
    /// A company folder of its own in the temp directory, logged on as the web host would, with the services
    /// container built from it.
    /// </summary>
    public sealed class Company : IDisposable
    {
        /// <summary>Makes the folder with an empty JC master file and builds the container.</summary>
        public Company()
        {
            Folder = Path.Combine(Path.GetTempPath(), "015-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            CompanyStore.Open(Folder).CreateFile("master.jcm");
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = Folder, UserName = "alice" });
            Container = ServiceHost.CreateContainer(ELNETIASessionFactory.GetELNETIASession());
        }

        /// <summary>The company data folder.</summary>
        public string Folder { get; }

        /// <summary>The services container.</summary>
        public IUnityContainer Container { get; }

        /// <summary>A service from the container.</summary>
        public T Get<T>()
        {
            return Container.Resolve<T>();
        }

        /// <summary>The stored rows of a table.</summary>
        public DataRow[] Rows(string table)
        {
            DataTable stored = CompanyStore.Open(Folder).GetTable(table, false);
            return stored == null ? new DataRow[0] : stored.Select();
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
            var security = new DataSet("Security");
            DataTable users = security.Tables.Add("UserRole");
            users.Columns.Add("USERNAME");
            users.Columns.Add("ROLE");
            users.Rows.Add("alice", "Clerk");
            DataTable tasks = security.Tables.Add("RoleTask");
            tasks.Columns.Add("ROLE");
            tasks.Columns.Add("APP");
            tasks.Columns.Add("TASK");
            tasks.Columns.Add("TASKNAME");
            foreach (string task in namedTasks)
            {
                tasks.Rows.Add("Clerk", "JC", "0", task);
            }

            Directory.CreateDirectory(Path.Combine(Folder, "Security"));
            security.WriteXml(Path.Combine(Folder, "Security", "security.xml"));
        }

        /// <summary>Removes the folder.</summary>
        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}

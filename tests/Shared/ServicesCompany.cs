using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Unity;
using VelreLor.AccountingServiceConfiguration;

namespace Shared.Tests
{
    /// <summary>
    /// A company folder of its own in the temp directory with an empty JC master file, logged on as the web host
    /// would, with the services container built from it. One file linked into the test projects of the services.
    /// </summary>
    public abstract class ServicesCompany : IDisposable
    {
        /// <summary>Makes the folder (its name starting with the prefix) with an empty JC master file and builds the container.</summary>
        protected ServicesCompany(string prefix)
        {
            Folder = CompanyFolder.Create(prefix);
            CompanyStore.Open(Folder).CreateFile("master.jcm");
            CompanyFolder.LogOn(Folder, "alice", null);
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
            return CompanyFolder.Rows(Folder, table);
        }

        /// <summary>Removes the folder.</summary>
        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}

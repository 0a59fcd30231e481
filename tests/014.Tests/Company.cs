using Shared.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests014
{
    /// <summary>
    /// A company folder of its own in the temp directory, logged on as the web host would, with the services
    /// container built from it.
    /// </summary>
    public sealed class Company : ServicesCompany
    {
        /// <summary>Makes the folder with an empty JC master file and builds the container.</summary>
        public Company()
            : base("014-")
        {
        }

        /// <summary>Puts security in force: the user in one role, granted the named tasks.</summary>
        public void Security(params string[] namedTasks)
        {
            CompanyFolder.Security(Folder, "alice", "JC", namedTasks);
        }
    }
}

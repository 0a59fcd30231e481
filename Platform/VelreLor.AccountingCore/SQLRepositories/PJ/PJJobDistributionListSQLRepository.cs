using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Lists a job's distribution list: the members (ABM_MASTER_GROUP_MEMBER) of the address book group the job names
    /// as its distribution list (PJM_MASTER_JOB.JDSTLST).
    /// </summary>
    public class PJJobDistributionListSQLRepository : IPJJobDistributionListSQLRepository
    {
        private readonly string _companyFolder;

        /// <summary>Reads the host's data folder.</summary>
        public PJJobDistributionListSQLRepository(IVirtualDataFolder dataFolder)
        {
            _companyFolder = dataFolder.Folder;
        }

        /// <summary>The members of the distribution list of the job the request's index names, sorted as it asks.</summary>
        public DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO request)
        {
            System.Data.DataRow job = new PervasiveTable(_companyFolder, "PJM_MASTER_JOB", "JID").Find(request.JobIndex);
            string list = job != null && job.Table.Columns.Contains("JDSTLST") ? job["JDSTLST"] as string : null;
            var members = string.IsNullOrWhiteSpace(list) ? Enumerable.Empty<AddressBookDistributionListView>()
                : ReplicaView.Read<AddressBookDistributionListView>(_companyFolder).Where(m => PervasiveTable.SameValue(m.Group_Contact_ID, list));
            return new DistributionListContactReturn { Items = ReplicaPage.Of(members, request.SortField, request.SortDirection, 0, 0) };
        }
    }
}

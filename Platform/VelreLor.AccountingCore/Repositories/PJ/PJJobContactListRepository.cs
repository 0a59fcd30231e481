using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The contacts of the PJ jobs' contact lists, table PJM_MASTER_JOB_CONTACT_LIST.
    /// </summary>
    public class PJJobContactListRepository : PervasiveRepository<PJJobContactList, PJJobContactListKey>, IPJJobContactListRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJJobContactList), "PJM_MASTER_JOB_CONTACT_LIST")
            .Column("JCLJID", "PrimaryKey.Job_Index")
            .Column("JCLCNID", "PrimaryKey.Contact_ID")
            .Key("JCLJID", "Job_Index")
            .Key("JCLCNID", "Contact_ID")
            .Column("JCLID", "Contact_Sequence");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJJobContactListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The contact of a job's list, or null.</summary>
        public PJJobContactList GetByJobAndContact(double jobIndex, string contactId)
        {
            return Where(c => c.Job_Index.Equals(jobIndex) && PervasiveTable.SameValue(c.Contact_ID, contactId)).FirstOrDefault();
        }

        /// <summary>Gives a new list entry its blank texts and the next sequence of its job.</summary>
        public void Initialize(PJJobContactList entry)
        {
            Defaults.Initialize(entry);
            entry.Contact_Sequence = Where(c => c.Job_Index.Equals(entry.Job_Index)).Select(c => c.Contact_Sequence).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>Removes a contact from a job's list (by its key).</summary>
        public void Remove(object key)
        {
            base.Remove((PJJobContactListKey)key);
        }
    }
}

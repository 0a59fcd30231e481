// The replica views of the SQL database (Sage.SUDA.dbo) over the address book: one class per
// view, whose rows are read from the company store.

using Sage.SQL;

namespace Sage.SUDA.dbo
{
    /// <summary>
    /// An address book contact (replica of MASTER.ABM).
    /// </summary>
    public class ABM_MASTER__CONTACT_VIEW : GuidRecord<ABM_MASTER__CONTACT_VIEW, ABM_MASTER__CONTACT_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An address book company.
    /// </summary>
    public class AddressBookCompanyView : GuidRecord<AddressBookCompanyView, AddressBookCompanyView.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An address book person.
    /// </summary>
    public class AddressBookPersonView : GuidRecord<AddressBookPersonView, AddressBookPersonView.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An address book person with the company.
    /// </summary>
    public class AddressBookPersonCompanyView : GuidRecord<AddressBookPersonCompanyView, AddressBookPersonCompanyView.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An address book distribution list.
    /// </summary>
    public class AddressBookDistributionListView : GuidRecord<AddressBookDistributionListView, AddressBookDistributionListView.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A job contact found by the advanced search.
    /// </summary>
    public class JobContactAdvancedList : GuidRecord<JobContactAdvancedList, JobContactAdvancedList.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }
}

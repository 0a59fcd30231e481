// The replica views of the SQL database (Sage.SUDA.dbo) over the address book: one class per
// view, whose rows are read from the company store.

using Sage.SQL;

namespace Sage.SUDA.dbo
{
    /// <summary>
    /// An address book contact (replica of MASTER.ABM).
    /// </summary>
    [ReplicaTable("ABM_MASTER_CONTACT")]
    public class ABM_MASTER__CONTACT_VIEW : GuidRecord<ABM_MASTER__CONTACT_VIEW, ABM_MASTER__CONTACT_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The Contact ID column.
        /// </summary>
        [ReplicaColumn("CTID")]
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        [ReplicaColumn("CTNAME")]
        public string Contact_Name { get; set; }

        /// <summary>
        /// The Type column.
        /// </summary>
        [ReplicaColumn("CTTYPE")]
        public short? Type { get; set; }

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
    [ReplicaTable("ABM_MASTER_COMPANY")]
    public class AddressBookCompanyView : GuidRecord<AddressBookCompanyView, AddressBookCompanyView.IndexedSQLColumns>
    {
        /// <summary>
        /// The Contact ID column.
        /// </summary>
        [ReplicaColumn("CCTID")]
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Company Name column.
        /// </summary>
        [ReplicaColumn("CNAME")]
        public string Company_Name { get; set; }

        /// <summary>
        /// The Sort As column.
        /// </summary>
        [ReplicaColumn("CSORTAS")]
        public string Sort_As { get; set; }

        /// <summary>
        /// The Email Address column.
        /// </summary>
        [ReplicaColumn("CEMAIL")]
        public string Email_Address { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>Company Name.</summary>
            [ReplicaColumn("CNAME")]
            Company_Name,

            /// <summary>Sort As.</summary>
            [ReplicaColumn("CSORTAS")]
            Sort_As,
        }
    }

    /// <summary>
    /// An address book person.
    /// </summary>
    [ReplicaTable("ABM_MASTER_PERSON")]
    public class AddressBookPersonView : GuidRecord<AddressBookPersonView, AddressBookPersonView.IndexedSQLColumns>
    {
        /// <summary>
        /// The Contact ID column.
        /// </summary>
        [ReplicaColumn("PCTID")]
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Person Name column.
        /// </summary>
        [ReplicaColumn("PNAME")]
        public string Person_Name { get; set; }

        /// <summary>
        /// The Sort As column.
        /// </summary>
        [ReplicaColumn("PSORTAS")]
        public string Sort_As { get; set; }

        /// <summary>
        /// The Email Address column.
        /// </summary>
        [ReplicaColumn("PEMAIL")]
        public string Email_Address { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>Person Name.</summary>
            [ReplicaColumn("PNAME")]
            Person_Name,

            /// <summary>Sort As.</summary>
            [ReplicaColumn("PSORTAS")]
            Sort_As,
        }
    }

    /// <summary>
    /// An address book person with the company.
    /// </summary>
    [ReplicaTable("ABM_MASTER_PERSON")]
    public class AddressBookPersonCompanyView : GuidRecord<AddressBookPersonCompanyView, AddressBookPersonCompanyView.IndexedSQLColumns>
    {
        /// <summary>
        /// The Contact ID column.
        /// </summary>
        [ReplicaColumn("PCTID")]
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Person Name column.
        /// </summary>
        [ReplicaColumn("PNAME")]
        public string Person_Name { get; set; }

        /// <summary>
        /// The Sort As column.
        /// </summary>
        [ReplicaColumn("PSORTAS")]
        public string Sort_As { get; set; }

        /// <summary>
        /// The Email Address column.
        /// </summary>
        [ReplicaColumn("PEMAIL")]
        public string Email_Address { get; set; }

        /// <summary>
        /// The name of the company whose group holds the person.
        /// </summary>
        public string Company_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>Person Name.</summary>
            [ReplicaColumn("PNAME")]
            Person_Name,

            /// <summary>Sort As.</summary>
            [ReplicaColumn("PSORTAS")]
            Sort_As,
        }
    }

    /// <summary>
    /// An address book distribution list.
    /// </summary>
    [ReplicaTable("ABM_MASTER_GROUP_MEMBER")]
    public class AddressBookDistributionListView : GuidRecord<AddressBookDistributionListView, AddressBookDistributionListView.IndexedSQLColumns>
    {
        /// <summary>
        /// The Group Contact ID column.
        /// </summary>
        [ReplicaColumn("GMGCTID")]
        public string Group_Contact_ID { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        [ReplicaColumn("GMCTID")]
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        [ReplicaColumn("GMCTNAM")]
        public string Contact_Name { get; set; }

        /// <summary>
        /// The Type column.
        /// </summary>
        [ReplicaColumn("GMTYPE")]
        public short? Type { get; set; }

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
    [ReplicaTable("PJM_MASTER_JOB_CONTACT_LIST")]
    public class JobContactAdvancedList : GuidRecord<JobContactAdvancedList, JobContactAdvancedList.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job Index column.
        /// </summary>
        [ReplicaColumn("JCLJID")]
        public double? Job_Index { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        [ReplicaColumn("JCLCNID")]
        public string Contact_ID { get; set; }

        /// <summary>
        /// The name of the contact in the address book.
        /// </summary>
        public string Contact_Name { get; set; }

        /// <summary>
        /// The Title column.
        /// </summary>
        [ReplicaColumn("JCLTITL")]
        public string Title { get; set; }

        /// <summary>
        /// The Role column.
        /// </summary>
        [ReplicaColumn("JCLROLE")]
        public string Role { get; set; }

        /// <summary>
        /// The Phone column.
        /// </summary>
        [ReplicaColumn("JCLPHN")]
        public string Phone { get; set; }

        /// <summary>
        /// The Mobile Phone column.
        /// </summary>
        [ReplicaColumn("JCLMPHN")]
        public string Mobile_Phone { get; set; }

        /// <summary>
        /// The Fax column.
        /// </summary>
        [ReplicaColumn("JCLFAX")]
        public string Fax { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }
}

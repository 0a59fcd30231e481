using System;
using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the address book contacts (ABM_MASTER_CONTACT, ABM_MASTER_COMPANY, ABM_MASTER_PERSON; a company's persons are
    /// the members of its group in ABM_MASTER_GROUP_MEMBER) and the job contact lists (PJM_MASTER_JOB_CONTACT_LIST) from the
    /// company's store.
    /// </summary>
    public class AddressBookSQLRepository : IAddressBookSQLRepository
    {
        private readonly string _database;

        /// <summary>Reads the store of the connection's database.</summary>
        public AddressBookSQLRepository(ISQLConnection connection)
        {
            _database = connection.Database;
        }

        /// <summary>A page of the contacts on the job's contact list, each with its address book name.</summary>
        public JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO search)
        {
            Dictionary<string, string> names = Names();
            List<JobContactAdvancedList> contacts = ReplicaView.Read<JobContactAdvancedList>(_database).Where(c => c.Job_Index == search.JobIndex).ToList();
            contacts.ForEach(c => c.Contact_Name = Name(names, c.Contact_ID));
            return new JobContactAdvancedList.EnhancedList { list = ReplicaPage.Of(contacts, null, SortDirection.ASC, search.Skip, search.Take) };
        }

        /// <summary>The contact whose ID is <paramref name="contactId"/>, or null when the store has none.</summary>
        public ABM_MASTER__CONTACT_VIEW GetContactById(string contactId)
        {
            Guid id = Guid.Parse(contactId);
            Guid stored;
            return ReplicaView.Read<ABM_MASTER__CONTACT_VIEW>(_database).FirstOrDefault(c => Guid.TryParse(c.Contact_ID, out stored) && stored == id);
        }

        /// <summary>The companies, ordered by the search's column (else by sort name) and taken as it asks.</summary>
        public CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO search)
        {
            return new CompanyContactReturn { Items = Page(ReplicaView.Read<AddressBookCompanyView>(_database), search) };
        }

        /// <summary>The persons with the names of their companies, ordered by the search's column (else by sort name) and taken as it asks.</summary>
        public PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO search)
        {
            Dictionary<string, string> companies = ReplicaView.Read<AddressBookCompanyView>(_database).Where(c => c.Contact_ID != null)
                .GroupBy(c => c.Contact_ID.TrimEnd(), StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First().Company_Name, StringComparer.OrdinalIgnoreCase);
            List<AddressBookDistributionListView> members = ReplicaView.Read<AddressBookDistributionListView>(_database);
            List<AddressBookPersonCompanyView> persons = ReplicaView.Read<AddressBookPersonCompanyView>(_database);
            foreach (AddressBookPersonCompanyView person in persons)
            {
                AddressBookDistributionListView membership = members.FirstOrDefault(m => Same(m.Contact_ID, person.Contact_ID) && m.Group_Contact_ID != null && companies.ContainsKey(m.Group_Contact_ID.TrimEnd()));
                person.Company_Name = membership == null ? null : companies[membership.Group_Contact_ID.TrimEnd()];
            }

            return new PersonCompanyContactReturn { Items = Page(persons, search) };
        }

        /// <summary>The persons, ordered by the search's column (else by sort name) and taken as it asks.</summary>
        public PersonContactReturn SearchPersonContacts(AdvancedSearchDTO search)
        {
            return new PersonContactReturn { Items = Page(ReplicaView.Read<AddressBookPersonView>(_database), search) };
        }

        private static List<TView> Page<TView>(IEnumerable<TView> rows, AdvancedSearchDTO search)
        {
            return ReplicaPage.Of(rows, string.IsNullOrEmpty(search.SortBy) ? "Sort_As" : search.SortBy, SortDirection.ASC, 0, search.Take);
        }

        private Dictionary<string, string> Names()
        {
            return ReplicaView.Read<ABM_MASTER__CONTACT_VIEW>(_database).Where(c => c.Contact_ID != null)
                .GroupBy(c => c.Contact_ID.TrimEnd(), StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First().Contact_Name?.TrimEnd(), StringComparer.OrdinalIgnoreCase);
        }

        private static string Name(Dictionary<string, string> names, string contactId)
        {
            string name;
            return contactId != null && names.TryGetValue(contactId.TrimEnd(), out name) ? name : null;
        }

        private static bool Same(string stored, string value)
        {
            return stored != null && value != null && string.Equals(stored.TrimEnd(), value.TrimEnd(), StringComparison.OrdinalIgnoreCase);
        }
    }
}

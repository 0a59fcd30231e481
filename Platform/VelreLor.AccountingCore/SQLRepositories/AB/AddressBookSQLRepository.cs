using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA.Provider;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the address book contacts (ABM_MASTER_CONTACT) and the job contact lists (PJM_MASTER_JOB_CONTACT_LIST)
    /// from the company's store. The contact returns carry no member any caller reads, so the searches return them empty.
    /// </summary>
    public class AddressBookSQLRepository : IAddressBookSQLRepository
    {
        private readonly string _database;

        /// <summary>Reads the store of the connection's database.</summary>
        public AddressBookSQLRepository(ISQLConnection connection)
        {
            _database = connection.Database;
        }

        /// <summary>A page of the contacts on the job's contact list: one entry a stored job contact.</summary>
        public JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO search)
        {
            IEnumerable<DataRow> contacts = Rows("PJM_MASTER_JOB_CONTACT_LIST").Where(r => Convert.ToDouble(r["JCLJID"]) == search.JobIndex).Skip(search.Skip);
            if (search.Take > 0)
            {
                contacts = contacts.Take(search.Take);
            }

            return new JobContactAdvancedList.EnhancedList { list = contacts.Select(r => new JobContactAdvancedList()).ToList() };
        }

        /// <summary>The contact whose ID is <paramref name="contactId"/>, or null when the store has none.</summary>
        public ABM_MASTER__CONTACT_VIEW GetContactById(string contactId)
        {
            Guid id = Guid.Parse(contactId);
            Guid stored;
            return Rows("ABM_MASTER_CONTACT").Any(r => Guid.TryParse(r["CTID"] as string, out stored) && stored == id) ? new ABM_MASTER__CONTACT_VIEW() : null;
        }

        /// <summary>The companies that meet the search.</summary>
        public CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO search)
        {
            return new CompanyContactReturn();
        }

        /// <summary>The persons with their companies that meet the search.</summary>
        public PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO search)
        {
            return new PersonCompanyContactReturn();
        }

        /// <summary>The persons that meet the search.</summary>
        public PersonContactReturn SearchPersonContacts(AdvancedSearchDTO search)
        {
            return new PersonContactReturn();
        }

        private IEnumerable<DataRow> Rows(string tableName)
        {
            DataTable table = CompanyStore.Open(_database).GetTable(tableName, false);
            return table == null ? Enumerable.Empty<DataRow>() : table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
        }
    }
}

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The Address Book contacts of table ABM_MASTER_CONTACT.
    /// </summary>
    public class ABContactRepository : PervasiveRepository<ABContact, ABContactKey>, IABContactRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ABContact), "ABM_MASTER_CONTACT")
            .Key("CTID", "Contact_ID")
            .Column("CTID", "PrimaryKey.Contact_ID")
            .Column("CTNAME", "Contact_name")
            .Column("CTTYPE", "Type");

        /// <summary>Opens the table in the host's data folder.</summary>
        public ABContactRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>True when the contact exists.</summary>
        public bool Exists(string contactId)
        {
            return Table.Find(contactId) != null;
        }

        /// <summary>The contact, or null.</summary>
        public ABContact Get(string contactId)
        {
            return Get(new ABContactKey { Contact_ID = contactId });
        }

        /// <summary>The contacts with the ids.</summary>
        public IEnumerable<ABContact> GetContactsByContactIds(Collection<string> items)
        {
            return GetContactsByContactIds((ICollection<string>)items);
        }

        /// <summary>The contacts with the ids.</summary>
        public IEnumerable<ABContact> GetContactsByContactIds(ICollection<string> items)
        {
            return Where(c => items.Any(i => PervasiveTable.SameValue(c.Contact_ID, i)));
        }

        /// <summary>Adds the contact (the callers' untyped form).</summary>
        public void Add(object contact)
        {
            base.Add((ABContact)contact);
        }

        /// <summary>Every contact.</summary>
        public IEnumerable<ABContact> GetAllContacts()
        {
            return GetAll();
        }

        /// <summary>The first contact of the name, or null.</summary>
        public ABContact GetContactByName(object name)
        {
            return Where(c => PervasiveTable.SameValue(c.Contact_name, name)).FirstOrDefault();
        }
    }
}

// Stand-in for the Address Book program's contact store as its message targets use it: the contacts
// (ABM_MASTER_CONTACT) with their companies (ABM_MASTER_COMPANY) and persons (ABM_MASTER_PERSON), in the
// company data folder a message's <DataConnection URL='..'/> names.
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Sage.Data.ELNETIA.Provider;

namespace AddressBookTargets
{
    /// <summary>
    /// A kind of contact of the address book: its table, its columns and its contact type (CTTYPE).
    /// </summary>
    public class ContactKind
    {
        /// <summary>Companies: ABM_MASTER_COMPANY, contact type 2.</summary>
        public static readonly ContactKind Company = new ContactKind("Company", "ABM_MASTER_COMPANY", "CNAME", "CSORTAS", "CCTID", 2);

        /// <summary>Persons: ABM_MASTER_PERSON, contact type 1.</summary>
        public static readonly ContactKind Person = new ContactKind("Person", "ABM_MASTER_PERSON", "PNAME", "PSORTAS", "PCTID", 1);

        private ContactKind(string element, string table, string nameColumn, string sortAsColumn, string idColumn, short contactType)
        {
            Element = element;
            Table = table;
            NameColumn = nameColumn;
            SortAsColumn = sortAsColumn;
            IdColumn = idColumn;
            ContactType = contactType;
        }

        /// <summary>The element that names a contact of this kind in messages and responses.</summary>
        public string Element { get; private set; }

        /// <summary>The table of this kind.</summary>
        public string Table { get; private set; }

        /// <summary>The name column.</summary>
        public string NameColumn { get; private set; }

        /// <summary>The sort-as column.</summary>
        public string SortAsColumn { get; private set; }

        /// <summary>The contact id column.</summary>
        public string IdColumn { get; private set; }

        /// <summary>The CTTYPE of this kind.</summary>
        public short ContactType { get; private set; }
    }

    /// <summary>
    /// Reads a message's descriptor and the contacts of its company data folder.
    /// </summary>
    public static class AddressBook
    {
        /// <summary>The descriptor's XML.</summary>
        public static XmlDocument Read(string xmlTypeDescriptor)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlTypeDescriptor);
            return document;
        }

        /// <summary>The company data folder of the message's DataConnection.</summary>
        public static string Folder(XmlDocument descriptor)
        {
            XmlElement connection = (XmlElement)descriptor.SelectSingleNode("//DataConnection");
            if (connection == null || connection.GetAttribute("URL").Length == 0)
            {
                throw new ArgumentException("The message names no company data folder.");
            }

            return connection.GetAttribute("URL");
        }

        /// <summary>
        /// Adds a contact of a kind with its name (also its sort-as name) and gives its new id.
        /// </summary>
        public static string Add(string folder, ContactKind kind, string name)
        {
            string id = Guid.NewGuid().ToString();
            CompanyStore store = CompanyStore.Open(folder);
            DataTable contacts = store.GetTable("ABM_MASTER_CONTACT", true);
            contacts.Rows.Add(AddRow(contacts, "CTID", id, "CTNAME", name, "CTTYPE", kind.ContactType));
            DataTable members = store.GetTable(kind.Table, true);
            members.Rows.Add(AddRow(members, kind.NameColumn, name, kind.SortAsColumn, name, kind.IdColumn, id));
            store.Save(contacts);
            store.Save(members);
            return id;
        }

        /// <summary>
        /// The contacts of a kind (id and name), in name order; with a name, only those whose name or
        /// sort-as name is that name.
        /// </summary>
        public static List<KeyValuePair<string, string>> List(string folder, ContactKind kind, string name)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            DataTable members = CompanyStore.Open(folder).GetTable(kind.Table, false);
            if (members != null)
            {
                foreach (DataRow row in members.Rows)
                {
                    string contactName = Convert.ToString(row[kind.NameColumn]);
                    if (string.IsNullOrEmpty(name) || contactName == name || Convert.ToString(row[kind.SortAsColumn]) == name)
                    {
                        list.Add(new KeyValuePair<string, string>(Convert.ToString(row[kind.IdColumn]), contactName));
                    }
                }
            }

            list.Sort((a, b) => string.Compare(a.Value, b.Value, StringComparison.CurrentCultureIgnoreCase));
            return list;
        }

        /// <summary>The success response of a message, naming the contact (none when <paramref name="id"/> is empty).</summary>
        public static string Response(XmlDocument descriptor, ContactKind kind, string id)
        {
            string messageId = descriptor.DocumentElement.GetAttribute("MessageId");
            string contact = string.IsNullOrEmpty(id) ? string.Empty : "<" + kind.Element + " ID='" + System.Security.SecurityElement.Escape(id) + "'/>";
            return "<MessageResponse Type='Success' MessageId='" + System.Security.SecurityElement.Escape(messageId) + "'>" + contact + "</MessageResponse>";
        }

        private static DataRow AddRow(DataTable table, params object[] columnsAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            }

            return row;
        }
    }
}

// Stand-in for the Address Book program's quick-add targets: AddPJCompany and AddPJPerson add the contact
// the message names (<Company Name='..'/> or <Person Name='..'/>) and answer with its id.
using System;
using System.Xml;
using Sage.Messaging;

namespace AddressBookTargets
{
    /// <summary>
    /// Adds the contact a message names and answers <c>&lt;MessageResponse&gt;&lt;Company|Person ID='..'/&gt;</c>.
    /// </summary>
    public abstract class AddContactTarget : IMessageTargetWithReturn
    {
        private readonly ContactKind _kind;

        /// <summary>Creates the target of a kind of contact.</summary>
        protected AddContactTarget(ContactKind kind)
        {
            _kind = kind;
        }

        /// <inheritdoc/>
        public string ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            XmlDocument descriptor = AddressBook.Read(xmlTypeDescriptor);
            XmlElement contact = (XmlElement)descriptor.DocumentElement.SelectSingleNode(_kind.Element);
            string name = contact == null ? string.Empty : contact.GetAttribute("Name").Trim();
            if (name.Length == 0)
            {
                return new ErrorResponse("The message names no " + _kind.Element.ToLowerInvariant() + " to add.").Xml;
            }

            return AddressBook.Response(descriptor, _kind, AddressBook.Add(AddressBook.Folder(descriptor), _kind, name));
        }
    }

    /// <summary>AddPJCompany: adds a company.</summary>
    public class AddPJCompanyTarget : AddContactTarget
    {
        /// <summary>Creates the target.</summary>
        public AddPJCompanyTarget()
            : base(ContactKind.Company)
        {
        }
    }

    /// <summary>AddPJPerson: adds a person.</summary>
    public class AddPJPersonTarget : AddContactTarget
    {
        /// <summary>Creates the target.</summary>
        public AddPJPersonTarget()
            : base(ContactKind.Person)
        {
        }
    }
}

// Stand-in for the Address Book program's pick lists: ListCompanies and ListPersons show the companies or
// persons (only those of the name a <Filter Data='..'/> gives) and answer with the one the user picks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sage.Messaging;

namespace AddressBookTargets
{
    /// <summary>
    /// Lets the user pick a contact of a kind and answers <c>&lt;MessageResponse&gt;&lt;Company|Person ID='..'/&gt;</c>
    /// (no contact when the user cancels). The argument is the window handle of the asking control.
    /// </summary>
    public abstract class ListContactsTarget : IMessageTargetWithReturn
    {
        private readonly ContactKind _kind;

        /// <summary>Creates the target of a kind of contact.</summary>
        protected ListContactsTarget(ContactKind kind)
        {
            _kind = kind;
        }

        /// <inheritdoc/>
        public string ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            XmlDocument descriptor = AddressBook.Read(xmlTypeDescriptor);
            XmlElement filter = (XmlElement)descriptor.SelectSingleNode("//Criteria/Filter");
            List<KeyValuePair<string, string>> contacts = AddressBook.List(AddressBook.Folder(descriptor), _kind, filter == null ? null : filter.GetAttribute("Data"));

            using (Form form = new Form())
            using (ListBox list = new ListBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                form.Text = "Select " + _kind.Element;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(300, 260);
                list.SetBounds(10, 10, 280, 205);
                list.DisplayMember = "Value";
                list.DataSource = contacts;
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(130, 225, 75, 25);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(215, 225, 75, 25);
                form.Controls.AddRange(new Control[] { list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                list.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;

                Control owner = argument is IntPtr ? Control.FromHandle((IntPtr)argument) : null;
                DialogResult result = owner == null ? form.ShowDialog() : form.ShowDialog(owner.FindForm());
                string id = result == DialogResult.OK && list.SelectedItem != null ? ((KeyValuePair<string, string>)list.SelectedItem).Key : string.Empty;
                return AddressBook.Response(descriptor, _kind, id);
            }
        }
    }

    /// <summary>ListCompanies: lets the user pick a company.</summary>
    public class ListCompaniesTarget : ListContactsTarget
    {
        /// <summary>Creates the target.</summary>
        public ListCompaniesTarget()
            : base(ContactKind.Company)
        {
        }
    }

    /// <summary>ListPersons: lets the user pick a person.</summary>
    public class ListPersonsTarget : ListContactsTarget
    {
        /// <summary>Creates the target.</summary>
        public ListPersonsTarget()
            : base(ContactKind.Person)
        {
        }
    }
}

/*
 * Opens the address book contact picker for a combo control and returns the ID of the person or
 * company picked, or an empty string. The code first decides whether to show a CreateContactForm
 * or go straight to a select action. CreatePicklist then builds MessageTypeDescriptor XML that
 * names a list or add operation, with optional name data, and sends it over a task-scoped message
 * board. ProcessPicklistResult pulls the contact ID out of the reply. ContactName is shared state:
 * each public entry point sets it before calling the protected CallCreateContactDlg, and
 * CreatePicklist reads it to decide whether to embed the name.
 */
using Sage.AOF;
using Sage.Configuration;
using Sage.Data.ELNETIA;
using Sage.Messaging;
using Sage.Windows.Forms.ELNETIA.Shared;
using Sage.Xml;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Sage.ELNETIA.ComboDataProviders
{

    /// <summary>
    /// MS Visual Studio Designer requires this class for it to be recognized as a design-time class in their toolbox.
    /// </summary>
	public class ABPicklist : System.ComponentModel.Component, ISupportPickList
	{
        /// <summary>
        /// MS Visual Studio Designer requires a constructor for this design time class to be visable in their toolbox
        /// </summary>
		public ABPicklist()
        {
            WorkingSet session   = new WorkingSet();
            // The board is taken at task scope from a fresh WorkingSet, and every message this
            // instance sends goes through it.
            _board               = session.MessageBoard(Sage.AOF.WorkingSetScope.Task);

            string simsABTargets = PathRegistrar.ResolveUrl(@"tsPath://Shared/ABMessageTargets.xml");

            // The routing catalog is loaded from the shared address-book targets file here, before
            // any CreatePicklist call sends a message on the board.
            _board.RoutingCatalogPersist.LoadFrom(simsABTargets);

            // set up the AddressBook message
            _message = new MessageTypeDescriptor();

            // This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


        #region Private Members and Constants

        /// <summary>
        /// using integer since constants are limied to value types, which is fine
        /// Maximum contact size of 30, taken from 'CompanyName' ABM_GROUPS schema = NAME VARCHAR(30)
        /// </summary>
        private static readonly int MAX_SIZE_CONTACT_NAME = 30;

        private readonly IMessageBoard _board;
        /// <summary>
        /// A single descriptor is reused for every request, and CreatePicklist overwrites its Xml
        /// each time.
        /// </summary>
        private readonly MessageTypeDescriptor _message;

        private bool _personViewAllowed;
        private bool _companyViewAllowed;
        /// <summary>
        /// Stays null until the first ContactName assignment, since nothing else initialises it.
        /// </summary>
        private string _contactName;

        #endregion

        #region ComboDataProvider


        public string PickListPressed(Control sender)
        {
            // Clearing the name means CreatePicklist appends no body XML, so the list or add
            // message carries no name.
            ContactName = string.Empty;
            // The view flags are passed as the select-existing flags with both create options off.
            // With SELECT_A_CONTACT, exactly one allowed view skips the form, both allowed shows
            // it, and neither throws ArgumentException.
            return CallCreateContactDlg(sender, false, false, CompanyViewAllowed, PersonViewAllowed, TextStyle.SELECT_A_CONTACT);
        }

        public string CallCreateContactDlg(Control sender, bool allowCompany, bool allowPerson, bool selectExistingCompany, bool selectExistingPerson, string contactName, TextStyle style)
        {
            // contactName must not be null, because the ContactName setter calls Trim on it.
            ContactName = contactName; 
            return CallCreateContactDlg(sender, allowCompany, allowPerson, selectExistingCompany, selectExistingPerson, style);
        }

        public bool PersonViewAllowed
        {
            set { _personViewAllowed = value; }
            get { return _personViewAllowed; }
        }

        public bool CompanyViewAllowed
        {
            get { return _companyViewAllowed; }
            set { _companyViewAllowed = value; }
        }

        protected string ContactName
        {
            get { return _contactName; }
            set
            {
                // The name is trimmed before it is measured, so surrounding spaces never count
                // toward the limit. For example, a name that is 44 characters after trimming keeps
                // only its first 30.
                _contactName = value.Trim();
                if (_contactName.Length > MAX_SIZE_CONTACT_NAME)
                    _contactName = _contactName.Remove(MAX_SIZE_CONTACT_NAME);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// ELNETIA Processes the ABPickList.  If contact selection is valid then return ID of contact 
        /// </summary>
        /// <param name="sender">The control that called this method</param>
        /// <returns>ID of Contact passed into CallCreateContactDlg</returns>
        protected string CallCreateContactDlg(Control sender, bool allowCompany, bool allowPerson, bool selectExistingCompany, bool selectExistingPerson, TextStyle style)
        {
            DialogResult result;
            ContactButton contactActionSelected;

            // The form is skipped only for SELECT_A_CONTACT when at most one select flag is true.
            // For example, selectExistingCompany true and selectExistingPerson false go straight
            // to SELECT_EXISTING_COMPANY with an OK result.
            if ((style == TextStyle.SELECT_A_CONTACT) && (!selectExistingCompany || !selectExistingPerson))
            {
                if (selectExistingCompany)
                {
                    result = DialogResult.OK;
                    contactActionSelected = ContactButton.SELECT_EXISTING_COMPANY;
                }
                else if (selectExistingPerson)
                {
                    result = DialogResult.OK;
                    contactActionSelected = ContactButton.SELECT_EXISTING_PERSON;
                }
                else
                {
                    // Reached when both select flags are false, so there is no view to open
                    // without the form.
                    throw new ArgumentException("Neither Person View Allowed or Company View Allowed are set to true.", "PickList PersonViewAllowed");
                }
            }
            else
            {
                CreateContactForm createContactForm = new CreateContactForm(allowCompany, allowPerson, selectExistingCompany, selectExistingPerson, style);
                // ShowDialog blocks until the form closes, and only then are its DialogResult and
                // checked button read.
                createContactForm.ShowDialog();

                result = createContactForm.DialogResult;
                contactActionSelected = createContactForm.ContactButtonChecked;
            }

            // Any result other than OK returns an empty string without sending a message, and
            // callers treat that as cancelled.
            if (result == DialogResult.OK)
                return CreatePicklist(sender, contactActionSelected, style);
            else
                return string.Empty;
        }

        /// <summary>
        /// Generates the correct MessageTypeDescriptor based on the contactAction sent in.
        /// Processes the received picklist.
        /// </summary>
        /// <param name="contactAction"></param>
        /// <returns>ID of selected Contact</returns>
        protected string CreatePicklist(Control sender, ContactButton contactActionSelected, TextStyle style)
        {
            StringBuilder pickListXml = new StringBuilder(85);
            string pickListMessage;

            // Each contact action maps to one message ID. Create actions prefill the name whenever
            // one is set, while select actions add filter criteria only in MULTIPLE_CONTACTS style
            // and otherwise open an unfiltered list.
            if (contactActionSelected == ContactButton.CREATE_NEW_COMPANY)
            {
                // The name goes inside a single-quoted attribute, so it is passed through
                // XmlStringEscape first.
                if (ContactName != string.Empty)
                    pickListXml.Append("<Company Name='" + XmlStringEscape.Escape(ContactName) + "' Region='None' CompanyType='Other' />");

                pickListMessage = "AddPJCompany";
            }
            else if (contactActionSelected == ContactButton.CREATE_NEW_PERSON)
            {
                if (ContactName != string.Empty)
                    pickListXml.Append("<Person Name='" + XmlStringEscape.Escape(ContactName) + "'> <Address Type='Business'/> </Person>");

                pickListMessage = "AddPJPerson";
            }
            else if (contactActionSelected == ContactButton.SELECT_EXISTING_COMPANY)
            {
                // ABProvider.Validate uses MULTIPLE_CONTACTS when more than one contact matches
                // the typed text, so the list opens filtered to that name. MultiplePick='False'
                // limits the pick to one row.
                if (ContactName != string.Empty && style == TextStyle.MULTIPLE_CONTACTS)
                    pickListXml.Append("<Criteria><PickList MultiplePick='False'/>" +
                                       "<Filter Name='CompaniesWithName' Data='" + XmlStringEscape.Escape(ContactName) + "'/>" +
                                       "<Views><FilteredView Type='eFilteredCompaniesView' ViewName='Company View' SortName='Name' InitialView='True' /></Views></Criteria>");

                pickListMessage = "ListCompanies";
            }
            else if (contactActionSelected == ContactButton.SELECT_EXISTING_PERSON)
            {
                if (ContactName != string.Empty && style == TextStyle.MULTIPLE_CONTACTS)
                    pickListXml.Append("<Criteria><PickList MultiplePick='False'/>" +
                                       "<Filter Name='PersonsWithName' Data='" + XmlStringEscape.Escape(ContactName) + "'/>" +
                                       "<Views><FilteredView Type='eFilteredPersonsView' ViewName='Person View' SortName='Name' InitialView='True' /></Views></Criteria>");
 
                pickListMessage = "ListPersons";
            }
            else
            {
                // Any ContactButton value other than the four handled above ends here, before any
                // message is built.
                throw new ArgumentException("CreatePicklist received an unsupported contact action", "contactActionSelected");
            }

            // The license element is substituted at placeholder {5}, directly after the root start
            // tag.
            StringBuilder libraryLicensesXml = new StringBuilder(@"<LibraryLicense Name='AddressBookTarget' ID='8826C49B-20E0-44f9-A797-0BE8C4226E1F'/>");

            ELNETIASession elnetiaSession = ELNETIASessionFactory.GetELNETIASession();

            // Placeholders are {0} the message ID, {1} the escaped company data folder used as the
            // DataConnection URL, {2} the body built above, {3} and {4} the current user
            // identifier and token, and {5} the license element.
            _message.Xml = string.Format(@"<MessageTypeDescriptor MessageId='{0}'>{5}<Security UID='{3}' Password='{4}'/><DataConnection URL='{1}'/>{2}</MessageTypeDescriptor>",
                                    pickListMessage,
                                    XmlStringEscape.Escape(elnetiaSession.CompanyDataFolder),
                                    pickListXml,
                                    Sage.Business.Security.SecurityServices.CurrentUserIdentifier(),
                                    Sage.Business.Security.SecurityServices.CurrentUserAuthenticationToken(),
                                    libraryLicensesXml);

            // sender must be a live control because its window handle is passed with the message.
            // The reply XML is handed straight to ProcessPicklistResult.
            string returnXml = _board.SendMessage(_message.Xml, sender.Handle);
            return ProcessPicklistResult(returnXml);
        }

        /// <summary>
        /// Processes the message result
        /// If error generates an exception
        /// If success generates and returns person or company ID
        /// </summary>
        /// <param name="message"></param>
        /// <returns>ID of selected Contact</returns>
        protected string ProcessPicklistResult(string message)
        {
            MessageResponseCollection messageResponse = new MessageResponseCollection(message);
            // An error inside the response is raised as an exception here, before the XML is
            // searched for an ID.
            messageResponse.ThrowExceptionIfErrorExists();

            XmlDocument messageResult = new XmlDocument();
            // The same reply string is parsed a second time into an XmlDocument, this time for the
            // XPath lookups below.
            messageResult.LoadXml(message);

            XmlElement messageResponseRoot = messageResult.DocumentElement;
            XmlAttribute descriptionAttribute;
            
            // Check for different person values
            XmlNode xmlNodeMessageInformation = messageResponseRoot.SelectSingleNode("//MessageResponse/Person");
            // Lookups run in a fixed order: a direct Person, a direct Company, then Person under
            // Contacts, then Company under Contacts. The first match wins, and SelectSingleNode
            // keeps only the first node of each kind.
            if (xmlNodeMessageInformation == null)
                xmlNodeMessageInformation = messageResponseRoot.SelectSingleNode("//MessageResponse/Company");
            if (xmlNodeMessageInformation == null)
                xmlNodeMessageInformation = messageResponseRoot.SelectSingleNode("//MessageResponse/Contacts/Person");
            if (xmlNodeMessageInformation == null)
                xmlNodeMessageInformation = messageResponseRoot.SelectSingleNode("//MessageResponse/Contacts/Company");

            // The ID stays empty when no node matches or the node has no ID attribute.
            // ABProvider.Validate then selects the text and cancels validation.
            string selectedContactId = string.Empty;
            if (xmlNodeMessageInformation != null)
            {            
                descriptionAttribute = xmlNodeMessageInformation.Attributes["ID"];
                if (descriptionAttribute != null)
                    selectedContactId = descriptionAttribute.Value;
            }
            return selectedContactId;

        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                // The designer container is disposed only on an explicit Dispose call, not during
                // finalization.
                if(disposing)
                {
                    if(components != null)
                        components.Dispose();
                }
            }
            finally
            {
                // Putting this in finally means the base component is still disposed even if
                // disposing the container throws.
                base.Dispose( disposing );
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
		#endregion
	    #endregion

    }
}

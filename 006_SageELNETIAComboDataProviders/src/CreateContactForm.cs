using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// Create New Contact Form, Which ask user whether he/she wishes to create a new contact or select an existin
    /// if match with existing contact is unsuccessful
    /// </summary>
    public partial class CreateContactForm : Form
    {
        #region Private varibles
        /// <summary>
        /// These flags decide which radio buttons are shown, where they are placed, and which ones
        /// the ContactButtonChecked setter can check.
        /// </summary>
        private bool _allowCompany;
        private bool _allowPerson;
        private bool _allowSelectExistingCompany;
        private bool _allowSelectExistingPerson;
        // holds form's behaviour info, like title, label text, etc.
        private TextStyle _textStyle;
        private ContactButton _contactButton;
        private bool _contactButtonSet;
        #endregion

        /// <summary>
        /// Form Contructor
        /// </summary>
        public CreateContactForm() :
            this(true, true, false, false, TextStyle.CREATE_A_CONTACT)
        { 
            
        }
        /// <summary>
        /// Form Constructor
        /// </summary>
        /// <param name="allowCompany"> Indicates whether the form allows Company</param>
        /// <param name="allowPerson"> Indicates whether the form allows to create a person</param>
        /// <param name="allowSelectExistingCompany">Indicates whether the form allows to select existing company</param>
        /// <param name="allowSelectExistingPerson">Indicates whether the form allows to select existing person</param>
        /// <param name="style">provides Appropriate message for the user based on user's action</param>
        public CreateContactForm(bool allowCompany, bool allowPerson, bool allowSelectExistingCompany, bool allowSelectExistingPerson, TextStyle style)
        {
            InitializeComponent();

            _allowCompany = allowCompany;
            _allowPerson = allowPerson;
            _allowSelectExistingCompany = allowSelectExistingCompany;
            _allowSelectExistingPerson = allowSelectExistingPerson;
            _textStyle = style;

            // CenterParent takes effect when the form is shown modally over an owner.
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Radio button that is checked
        /// </summary>
        [Description("Radio button that is checked")]
        public ContactButton ContactButtonChecked
        {
            get
            {
                // The getter reads the radio buttons, not _contactButton. If none is checked, for
                // example when all four allow flags are false, it returns SELECT_EXISTING_PERSON.
                if (this.companyRadioButton.Checked)
                    return ContactButton.CREATE_NEW_COMPANY;
                else if (this.personRadioButton.Checked)
                    return ContactButton.CREATE_NEW_PERSON;
                else if (this.selectCompanyRadioButton.Checked)
                    return ContactButton.SELECT_EXISTING_COMPANY;
                else// return value is one of the above from 4, can't be NONE                   
                    return ContactButton.SELECT_EXISTING_PERSON;
            }
            // Load checks a default button whenever any allow flag is true. A value set before the
            // form is shown is applied again after that default when it loads.
            set
            {
                _contactButton = value;
                _contactButtonSet = true;
                switch (_contactButton)
                {
                    case ContactButton.CREATE_NEW_COMPANY:
                       // If that option is not allowed, Checked is set to false, so this setter
                       // can never select a disallowed button.
                       this.companyRadioButton.Checked = _allowCompany;
                        break;
                    case ContactButton.CREATE_NEW_PERSON:
                         this.personRadioButton.Checked = _allowPerson;
                        break;
                    case ContactButton.SELECT_EXISTING_COMPANY:
                         this.selectCompanyRadioButton.Checked = _allowSelectExistingCompany;
                        break;
                    case ContactButton.SELECT_EXISTING_PERSON:
                      this.selectPersonRadioButton.Checked = _allowSelectExistingPerson;
                        break;
                }
            }
            
        }

        /// <summary>
        /// Shows the text based on the message sent as an argument to the form
        /// after load the form shows only appropriate radio button that user is allowed to interact
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateContactForm_Load(object sender, EventArgs e)
        {
            // Any style other than the three named here gets the quick-add-not-allowed wording.
            if (_textStyle == TextStyle.CREATE_A_CONTACT)
            {
                this.Text = "Create a contact?";
                this.label1.Text = "You have entered a contact that does not match an existing contact.";
            }
            else if (_textStyle == TextStyle.MULTIPLE_CONTACTS)
            {
                this.Text = "Multiple contacts";
                this.label1.Text = "More than one contact exist with this name.";
            }
            else if (_textStyle == TextStyle.SELECT_A_CONTACT)
            {
                this.Text = "Select a contact?";
                // SELECT_A_CONTACT leaves the first label empty, so only the "Would you like to:"
                // line shows.
                this.label1.Text = "";
            }
            else
            {
                this.Text = "Select a contact?";
                this.label1.Text = "Quick-add is not allowed.";
            }
            companyRadioButton.Visible = _allowCompany;
            personRadioButton.Visible = _allowPerson;
            selectCompanyRadioButton.Visible = _allowSelectExistingCompany;
            selectPersonRadioButton.Visible = _allowSelectExistingPerson;

            // The preference order for the default choice matches the top-to-bottom order that
            // ResizeForm uses: select company, select person, create company, create person.
            ResizeForm();

            // try to set the most useful one checked
            if (_allowSelectExistingCompany)
                this.selectCompanyRadioButton.Checked = true;
            else if (_allowSelectExistingPerson)
                this.selectPersonRadioButton.Checked = true;
            else if (_allowCompany)
                this.companyRadioButton.Checked = true;
            else if (_allowPerson)
                this.personRadioButton.Checked = true;

            if (_contactButtonSet)
                ContactButtonChecked = _contactButton;
        }

        /// <summary>
        /// Resize the form based on the usser input
        /// </summary>
        private void ResizeForm()
        { 
            // Initial point where user can see the radio button options
            Point relocPoint = new Point(44, 53);

            // Only allowed buttons are moved, stacked 23 px apart from (44, 53). For example, two
            // allowed buttons land at Y 53 and 76, relocPoint.Y ends at 99, and Height becomes
            // 184.
            if (_allowSelectExistingCompany)
            {
                this.selectCompanyRadioButton.Location = relocPoint;
                // next radio Button is 23 pixels down from previous one
                relocPoint.Y += 23; ;
            }
            if (_allowSelectExistingPerson)
            {
                this.selectPersonRadioButton.Location = relocPoint;
                relocPoint.Y += 23; ;
            }
            if (_allowCompany)
            {
                this.companyRadioButton.Location = relocPoint;
                relocPoint.Y += 23; ;
            }
            if (_allowPerson)
            {
                this.personRadioButton.Location = relocPoint;
                relocPoint.Y += 23; ;
            }
            // The extra 85 px leaves room below the last button for OK and Cancel. They are
            // anchored bottom-right, so they follow the new bottom edge.
            this.Height = relocPoint.Y + 85;

            // set form's minimum size not able to resize
            Size minSize = new Size();
            minSize.Width = this.Width;
            minSize.Height = this.Height;

            // The minimum is the computed size, so the user cannot shrink the form to hide the
            // buttons, but can still enlarge it.
            this.MinimumSize = minSize;
        }


        private void OKbutton_Click(object sender, EventArgs e)
        {
           
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
           
        }

        private void helpButton_Click(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Tests the combo data providers against the rows of a Company, which each test constructs first.
 * Providers are set up through Init the way a designer sets them, between BeginInit and EndInit.
 * Lists are compared sorted with Values. Validation goes through each provider's Validate with a
 * combo and CancelEventArgs. Two nested subclasses reach protected members of the address book
 * provider and the pick list.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sage.ELNETIA.ComboDataProviders;
using Sage.Data.ELNETIA.Provider;
using Sage.Messaging;
using Sage.Windows.Forms.SyncfusionExtensions;
using Xunit;

namespace ComboDataProviders.Tests
{
    public class ComboDataProviderTests
    {
        /// <summary>
        /// Column order for the CTL_TS_SECTIONS rows added in the job-format test; each object
        /// array there follows it.
        /// </summary>
        private static readonly string[] SectionColumns = { "FLDCODE", "SECTION", "CNDESC", "CSTYPE", "CSLEN", "CNPUNCT", "CNTDEC", "CNTRJ", "CNTCAP" };

        [Fact]
        public void PickLists_GiveTheListsOfTheCompany()
        {
            // The Company instance is not kept; constructing it is enough for the providers to
            // find its rows.
            new Company();
            JobProvider jobs = Init(new JobProvider(), p => { p.ShowUnstarted = true; p.ShowInProgress = true; });
            ExtraProvider extras = Init(new ExtraProvider(), p => { p.ShowInProgress = true; p.JobNumber = "100"; });
            CostCodeProvider costCodes = Init(new CostCodeProvider(), p => { p.ShowInProgress = true; p.JobNumber = "100"; p.Extra = "A"; });
            CategoryProvider categories = Init(new CategoryProvider(), p => { p.ShowInProgress = true; p.JobNumber = "100"; p.Extra = "A"; p.CostCode = "01-100"; });
            ABProvider contacts = Init(new ABProvider(), p => { p.PickList = new ABPicklist { CompanyViewAllowed = true, PersonViewAllowed = true }; p.JobNumber = "100"; });
            PREmployeeProvider employees = new PREmployeeProvider();
            PRPayIDProvider payIds = Init(new PRPayIDProvider(), p => p.UsingCategories = true);

            // Expected arrays are in ordinal order, which is why "15" comes before "7".
            Assert.Equal(new[] { "100", "300" }, Values(jobs.GridDataSource, "JNUM"));
            Assert.Equal(new[] { "A", "B" }, Values(extras.GridDataSource, "EXTRA"));
            Assert.Equal(new[] { "01-100", "01-200" }, Values(costCodes.GridDataSource, "PHASE"));
            Assert.Equal(new[] { "L", "M" }, Values(categories.GridDataSource, "CAT"));
            Assert.Equal(new[] { "Acme Builders", "Pat Jones" }, Values(contacts.GridDataSource, "GMCTNAM"));
            Assert.Equal(new[] { "15", "7" }, Values(employees.GridDataSource, "EMPID"));
            Assert.Equal(new[] { "REG" }, Values(payIds.GridDataSource, "PPAYID"));
        }

        [Fact]
        public void ComboDropDown_ListsTheProvidersRows()
        {
            new Company();
            JobProvider jobs = Init(new JobProvider(), p => { p.ShowUnstarted = true; p.ShowInProgress = true; });
            ComboBoxExt combo = new ComboBoxExt { DataProvider = jobs };
            using (Form form = new Form())
            {
                form.Controls.Add(combo);
                form.Show();
                combo.ShowDropDown();

                // The grid is read while the drop-down is open, and its values are sorted so grid
                // row order does not matter.
                Assert.Equal(new[] { "100", "300" }, combo.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["JNUM"].Value.ToString()).OrderBy(v => v));
                combo.HideDropDown();
            }
        }

        [Fact]
        public void JobProvider_ListsTheClosedJobOnceClosedJobsAreShown()
        {
            new Company();
            JobProvider jobs = Init(new JobProvider(), p => p.ShowInProgress = true);
            // Job 200 is not found while closed jobs are hidden; setting ShowClosedOrCompleted
            // after EndInit is expected to add it to the list.
            Assert.False(jobs.FindExactValueMember("200"));

            jobs.ShowClosedOrCompleted = true;

            Assert.Equal(new[] { "100", "200" }, Values(jobs.GridDataSource, "JNUM"));
        }

        [Fact]
        public void JobProvider_SelectsTheJobTheTypedTextFormatsTo()
        {
            Company company = new Company();
            // The expected value "ABC-  12" is "abc" capitalised with "-" after it and "12" padded
            // on the left to four characters, which matches the lengths 3 and 4 in these two rows.
            company.Add("CTL_TS_SECTIONS", SectionColumns,
                new object[] { (ushort)16, "1", "", (byte)0, (byte)3, "-", (byte)0, false, true },
                new object[] { (ushort)16, "2", "", (byte)0, (byte)4, "", (byte)0, true, false });
            company.Add("PJM_MASTER_JOB", new[] { "JID", "JNUM", "JSTATUS", "JDUAL" }, new object[] { 9.0, "ABC-  12", (short)2, true });
            JobProvider jobs = Init(new JobProvider(), p => p.ShowInProgress = true);
            ComboBoxExt combo = new ComboBoxExt { DataProvider = jobs };
            combo.TextBox.Text = "abc12";
            CancelEventArgs e = new CancelEventArgs();

            // Validation is expected to format the typed "abc12", find the job with that number
            // and select it without cancelling.
            jobs.Validate(combo, e);

            Assert.False(e.Cancel);
            Assert.Equal("ABC-  12", combo.SelectedValue);
        }

        [Fact]
        public void JobProvider_TypedClosedJob_IsAskedAboutWithItsNumber()
        {
            Company company = new Company();
            DataTable settings = CompanyStore.Open(company.Folder).GetTable("JCM_MASTER_SETTINGS", false);
            // SPROHCJ is set false on the first settings row before the provider starts; the
            // expected prompt shows that a typed closed job is then asked about.
            settings.Rows[0]["SPROHCJ"] = false;
            CompanyStore.Open(company.Folder).Save(settings);
            JobProvider jobs = Init(new JobProvider(), p => p.ShowInProgress = true);
            ComboBoxExt combo = new ComboBoxExt { DataProvider = jobs };
            combo.TextBox.Text = "200";
            var messages = new System.Collections.Generic.List<string>();
            // Validate shows a modal message box that would block the test. The timer ticks on the
            // same thread inside its message loop, records the text of each visible modal form and
            // closes it with No.
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The message box's text (Mono's MessageBoxForm keeps it in msgbox_text); No closes it.
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(box =>
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.No;
                });
                timer.Start();
                jobs.Validate(combo, new CancelEventArgs());
            }

            // Exactly one message is expected, naming the typed job.
            Assert.Equal(new[] { "The job 200 is closed." }, messages);
        }

        [Fact]
        public void PREmployeeProvider_RejectsATerminatedEmployee_ButNotOneRehiredSince()
        {
            new Company();
            PREmployeeProvider employees = new PREmployeeProvider();
            ComboBoxExt combo = new ComboBoxExt { DataProvider = employees };
            CancelEventArgs terminated = new CancelEventArgs();
            CancelEventArgs rehired = new CancelEventArgs();

            combo.TextBox.Text = "12";
            // Per the test name, 12 is a terminated employee and 15 one rehired since; only the
            // first validation is expected to cancel.
            employees.Validate(combo, terminated);
            combo.TextBox.Text = "15";
            employees.Validate(combo, rehired);

            Assert.True(terminated.Cancel);
            Assert.False(rehired.Cancel);
        }

        [Fact]
        public void ABProvider_FindsNoUnknownContact_AndTheOnlyMatchOfAKnownOne()
        {
            new Company();
            TestABProvider contacts = Init(new TestABProvider(), p => { p.PickList = new ABPicklist { CompanyViewAllowed = true, PersonViewAllowed = true }; p.JobNumber = "100"; });
            string id;

            // No match gives 0 and an empty id rather than null; a "Last, First" name of one
            // contact gives 1 and that contact's id.
            Assert.Equal(0, contacts.Count("Nobody", out id));
            Assert.Equal(string.Empty, id);
            Assert.Equal(1, contacts.Count("Jones, Pat", out id));
            Assert.Equal(Company.PatId, id);
        }

        [Fact]
        public void ABProvider_TypedNameOfOneContactOutsideTheJob_JoinsTheJobList()
        {
            new Company();
            ABProvider contacts = Init(new ABProvider(), p => { p.PickList = new ABPicklist { CompanyViewAllowed = true, PersonViewAllowed = true }; p.JobNumber = "100"; });
            ComboBoxExt1 combo = new ComboBoxExt1 { DataProvider = contacts };
            // The typed name matches one contact outside job 100's list. Validation selects it,
            // keeps the text and adds the contact to GridDataSource.
            combo.TextBox.Text = "Zed Supply";
            CancelEventArgs e = new CancelEventArgs();

            contacts.Validate(combo, e);

            Assert.False(e.Cancel);
            Assert.Equal(Company.ZedId, combo.SelectedValue);
            Assert.Equal("Zed Supply", combo.TextBox.Text);
            Assert.Contains(Company.ZedId, Values(contacts.GridDataSource, "GMCTID"));
        }

        [Fact]
        public void QuickAdd_AddsTheCompanyToTheAddressBook_WithItsNameCutTo30Characters()
        {
            Company company = new Company();
            ABProvider contacts = Init(new ABProvider(), p => { p.PickList = new ABPicklist { CompanyViewAllowed = true, PersonViewAllowed = true }; p.JobNumber = "100"; });
            ComboBoxExt1 combo = new ComboBoxExt1 { DataProvider = contacts };

            // The name is trimmed and then cut to 30 characters: "Northern Concrete and Steel
            // Company" has 35, and its first 30 are "Northern Concrete and Steel Co".
            string id = new TestPicklist().QuickAdd(combo, "  Northern Concrete and Steel Company  ", ContactButton.CREATE_NEW_COMPANY);
            // Hands the new id back to the provider, which is expected to select it in the combo
            // and put the stored name in the text box.
            contacts.SetResultFromPickList(id, combo);

            // Read back by CTID; Single fails if the quick add wrote no row or more than one.
            DataRow added = CompanyStore.Open(company.Folder).GetTable("ABM_MASTER_CONTACT", false).Select("CTID = '" + id + "'").Single();
            Assert.Equal("Northern Concrete and Steel Co", added["CTNAME"]);
            // The type is stored as a short holding the Company value of JCLContactType.
            Assert.Equal((short)JCLContactType.Company, added["CTTYPE"]);
            Assert.Equal(id, combo.SelectedValue);
            Assert.Equal("Northern Concrete and Steel Co", combo.TextBox.Text);
        }

        [Fact]
        public void QuickAdd_WithoutAJob_SelectsTheNewContact()
        {
            new Company();
            ABProvider contacts = Init(new ABProvider(), p => p.PickList = new ABPicklist { CompanyViewAllowed = true, PersonViewAllowed = true });
            ComboBoxExt1 combo = new ComboBoxExt1 { DataProvider = contacts };

            // No JobNumber is set here; the new contact is still expected to be selected.
            string id = new TestPicklist().QuickAdd(combo, "Northern Concrete", ContactButton.CREATE_NEW_COMPANY);
            contacts.SetResultFromPickList(id, combo);

            Assert.Equal(id, combo.SelectedValue);
        }

        [Fact]
        public void QuickAdd_WithoutAName_IsAnsweredWithAnError()
        {
            new Company();

            // A name of spaces only is refused with MessageResponseException.
            Assert.Throws<MessageResponseException>(() => new TestPicklist().QuickAdd(new ComboBoxExt1(), "   ", ContactButton.CREATE_NEW_PERSON));
        }

        private static T Init<T>(T provider, System.Action<T> designerSets)
            where T : ISupportInitialize
        {
            // Properties set between BeginInit and EndInit reach the provider together, so any
            // work it defers to EndInit sees all of them.
            provider.BeginInit();
            designerSets(provider);
            provider.EndInit();
            return provider;
        }

        private static string[] Values(DataTable table, string column)
        {
            // Sorted with StringComparer.Ordinal, so "15" sorts before "7" and the expected arrays
            // must follow that order.
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(v => v, System.StringComparer.Ordinal).ToArray();
        }

        /// <summary>Reaches the provider's count of the contacts a typed name matches.</summary>
        private sealed class TestABProvider : ABProvider
        {
            public int Count(string name, out string id)
            {
                return GetCountOfContactInGCL(name, out id);
            }
        }

        /// <summary>Sends the quick add the create-contact question leads to, without the question.</summary>
        private sealed class TestPicklist : ABPicklist
        {
            public string QuickAdd(Control sender, string name, ContactButton button)
            {
                // Sets the name the quick add uses, then calls the protected CreatePicklist with
                // the chosen button and CREATE_A_CONTACT, returning the new contact's id.
                ContactName = name;
                return CreatePicklist(sender, button, TextStyle.CREATE_A_CONTACT);
            }
        }
    }
}

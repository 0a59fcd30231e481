/*
 * Builds a company folder whose GL master holds account sections, fiscal controls and ledger
 * settings, then checks the GL services against it. GLCompany writes the section layout, one
 * fiscal control row and one ledger setting row into the store. Every test starts from that
 * company inside a using block, so the company is disposed afterwards. The tests reach services
 * through the company's container and resolve the prefix service by the name "PA". They check what
 * the services read back, the key formats they enforce with their error messages, the audit log of
 * base accounts and the balance check on saved entries.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Sage.Logging;
using Unity;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingServices.GL.Model;
using VelreLor.AccountingServices.Interfaces.GL;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using Xunit;
using PrefixType = VelreLor.AcctgInfrastructure.Constants.GLMasterConstants.GLPrefixTypeEnum;

namespace Tests014.Common
{
    /// <summary>
    /// The GL services: fiscal controls, ledger settings, prefixes, accounts, base accounts with their audit, entries.
    /// </summary>
    public class GLTests
    {
        // Accounts of a two-digit prefix A and a four-digit base (XX-XXXX), fiscal controls of 2026 at prefix A.
        private static Company GLCompany()
        {
            // A new Company supplies the folder and the container. The master file and its tables
            // are written into that folder before any service reads them.
            var company = new Company();
            CompanyStore store = CompanyStore.Open(company.Folder);
            // The GL master file is created before its tables are filled, and the first test
            // builds a container from the host, which looks for this file.
            store.CreateFile("master.glm");
            DataTable sections = store.GetTable("CTL_TS_SECTIONS", true);
            // The section rows set the layout the tests rely on. Division takes 2 digits followed
            // by a "-" separator, Account takes 4 and the other sections take 0. This gives the
            // XX-XXXX account format, the XX prefix format and the XXXX base account format
            // asserted below.
            sections.Rows.Add(9, "1", "Division", 0, 2, "-", 0, false, false);
            sections.Rows.Add(9, "2", "Department", 0, 0, "", 0, false, false);
            sections.Rows.Add(9, "3", "Branch", 0, 0, "", 0, false, false);
            sections.Rows.Add(9, "4", "Account", 0, 4, "", 0, false, false);
            sections.Rows.Add(9, "5", "Suffix", 0, 0, "", 0, false, false);
            // Each table is saved back to the store once its rows are added.
            store.Save(sections);
            DataTable controls = store.GetTable("GLM_MASTER_FISCAL_CONTROLS", true);
            // One control row is written; FCLEVEL 1 and FCYEAR 2026 come back as
            // Fiscal_Entity_Level and Current_Fiscal_Year in the first test.
            DataRow control = controls.NewRow();
            control["FCLEVEL"] = 1;
            control["FCYEAR"] = 2026;
            controls.Rows.Add(control);
            store.Save(controls);
            DataTable ledger = store.GetTable("GLM_MASTER_LEDGER_SETTINGS", true);
            DataRow setting = ledger.NewRow();
            // This value is read back as the GL service's ActivitySummarizationType of 2.
            setting["LSACTSUM"] = 2;
            ledger.Rows.Add(setting);
            store.Save(ledger);
            // The caller owns the returned company and disposes it through its using block.
            return company;
        }

        [Fact]
        public void Prefixes_accounts_and_fiscal_controls_are_read_through_the_GL_service()
        {
            using (Company company = GLCompany())
            {
                // The host looks for the GL master file when it builds the container.
                IUnityContainer container = ServiceHost.CreateContainer(ELNETIASessionFactory.GetELNETIASession());
                // The prefix service is a named registration resolved by "PA". Prefix 01 is added
                // here so that the checks below find it on file, while 02 is never added.
                company.Container.Resolve<IGLPrefixService>("PA").Add(new GLPrefixModel { PrimaryKey = "01", Description = "North" });
                company.Get<IGLAccountService>().Add(new GLAccountModel { PrimaryKey = "01-1000", Title = "Cash" });
                company.Get<IGLBaseAccountService>().Add(new GLBaseAccountModel { PrimaryKey = "1000", Title = "Cash" });
                // The GL service is taken from the host-built container rather than from
                // company.Container.
                var gl = container.Resolve<IGLService>();

                // These three values trace back to GLCompany: FCLEVEL 1, FCYEAR 2026 and LSACTSUM
                // 2.
                Assert.Equal(1, gl.GLFiscalControls.Fiscal_Entity_Level);
                Assert.Equal(2026, gl.GLFiscalControls.Current_Fiscal_Year);
                Assert.Equal(2, gl.ActivitySummarizationType);
                Assert.Equal(1, gl.HighestPrefix);
                // The full prefix list pairs each key with its description; here it holds the
                // single pair ("01", "North").
                Assert.Equal(Tuple.Create("01", "North"), gl.GetAllGLFullPrefixListAsync().Result.Single());
                Assert.Equal(new[] { "01" }, company.Container.Resolve<IGLPrefixService>("PA").GetAllList().Keys);
                // Existence is checked per prefix type: 01 was added above and 02 never was.
                Assert.True(gl.GLAccountExists("01", PrefixType.A).Result);
                Assert.False(gl.GLAccountExists("02", PrefixType.A).Result);
                // An empty string means the account's sections are on file. For 02-1000 the result
                // names the section that is missing, Division.
                Assert.Equal(string.Empty, gl.ValidateAccountSectionsExist("01-1000"));
                Assert.Equal("Division", gl.ValidateAccountSectionsExist("02-1000"));
                Assert.Equal("Cash", company.Get<IGLAccountService>().Get("01-1000").Title);
                // The value 6 is the Division length of 2 plus the Account length of 4; the "-"
                // separator is not counted.
                Assert.Equal(6, company.Get<IGLSectionLengths>().AccountSectionLength);
            }
        }

        [Fact]
        public void An_account_of_too_few_digits_is_refused_with_the_accounts_format()
        {
            using (Company company = GLCompany())
            {
                // The key 01-10 carries only 2 of the 4 Account digits, so Add throws before
                // anything is written.
                var error = Assert.Throws<ArgumentException>(() => company.Get<IGLAccountService>().Add(new GLAccountModel { PrimaryKey = "01-10", Title = "Cash" }));

                Assert.Equal("Insufficient digits entered. The correct format is XX-XXXX.", error.Message);
                // The refused add leaves the account table empty.
                Assert.Empty(company.Rows("GLM_MASTER_ACCOUNT"));
            }
        }

        [Fact]
        public void An_unknown_account_is_answered_null()
        {
            using (Company company = GLCompany())
            {
                var accounts = company.Get<IGLAccountService>();

                // A key that is not on file gives null from both Get and GetUpdated, rather than
                // an exception.
                Assert.Null(accounts.Get("09-9999"));
                Assert.Null(accounts.GetUpdated(new GLAccountModel { PrimaryKey = "09-9999" }));
            }
        }

        [Fact]
        public void An_account_given_without_its_dash_is_removed()
        {
            using (Company company = GLCompany())
            {
                var accounts = company.Get<IGLAccountService>();
                accounts.Add(new GLAccountModel { PrimaryKey = "01-1000", Title = "Cash" });

                // The key is given as 011000, yet the row stored as 01-1000 is deleted, so removal
                // matches the key without its separator.
                accounts.Remove("011000");

                Assert.Empty(company.Rows("GLM_MASTER_ACCOUNT"));
            }
        }

        [Fact]
        public void A_prefix_not_on_file_has_an_undefined_fiscal_entity_level()
        {
            using (Company company = GLCompany())
            {
                // Prefix 02 was never added, so its fiscal entity level comes back Undefined.
                Assert.Equal(GLFiscalEntityLevelDataFolderOrSpecificPrefix.Undefined, company.Get<IGLService>().GetPrefixFiscalEntityLevel("02", 1));
            }
        }

        [Fact]
        public void An_unknown_prefix_or_base_account_is_answered_null()
        {
            using (Company company = GLCompany())
            {
                var prefixes = company.Container.Resolve<IGLPrefixService>("PA");

                // Lookup by key and lookup by model both return null for prefix 09, and base
                // account 9999 is likewise not found.
                Assert.Null(prefixes.Get("09"));
                Assert.Null(prefixes.GetUpdated(new GLPrefixModel { PrimaryKey = "09" }));
                Assert.Null(company.Get<IGLBaseAccountService>().Get("9999"));
            }
        }

        [Fact]
        public void Prefix_and_base_account_keys_give_their_layouts_format()
        {
            using (Company company = GLCompany())
            {
                // The format XX follows from the 2-digit Division section.
                Assert.Equal("XX", company.Container.Resolve<IGLPrefixService>("PA").GetKeyFieldInfo().ExampleFormat);
                // Exists checks the key's format before looking it up. An empty key fails with the
                // XXXX base format, which comes from the 4-digit Account section.
                var error = Assert.Throws<ArgumentException>(() => company.Get<IGLBaseAccountService>().Exists(string.Empty));

                Assert.Equal("Insufficient digits entered. The correct format is XXXX.", error.Message);
            }
        }

        [Fact]
        public void A_base_account_key_of_too_many_or_too_few_digits_is_refused()
        {
            using (Company company = GLCompany())
            {
                var accounts = company.Get<IGLBaseAccountService>();

                // A base key must have exactly 4 digits. The key 10000 is one digit over and 100
                // is one digit short, and each is refused with its own message.
                Assert.Equal("Too many digits entered. The correct format is XXXX.", Assert.Throws<ArgumentException>(() => accounts.Add(new GLBaseAccountModel { PrimaryKey = "10000", Title = "Cash" })).Message);
                Assert.Equal("Insufficient digits entered. The correct format is XXXX.", Assert.Throws<ArgumentException>(() => accounts.Add(new GLBaseAccountModel { PrimaryKey = "100", Title = "Cash" })).Message);
                // Neither refused add leaves a row behind.
                Assert.Empty(company.Rows("GLM_MASTER_BASE_ACCOUNT"));
            }
        }

        [Fact]
        public void A_base_account_added_changed_and_removed_is_audited()
        {
            using (Company company = GLCompany())
            {
                var accounts = company.Get<IGLBaseAccountService>();

                // Add, Update and Remove each write to the company's audit log, which is read back
                // below.
                accounts.Add(new GLBaseAccountModel { PrimaryKey = "1000", Title = "Cash" });
                accounts.Update(new GLBaseAccountModel { PrimaryKey = "1000", Title = "Cash in bank" });
                // Update replaces the title of the one existing row rather than adding a second
                // row.
                Assert.Equal("Cash in bank", accounts.GetAll().Single().Title);
                accounts.Remove("1000");

                string log = File.ReadAllText(LogEntry.GetLogFilePath(company.Folder));
                Assert.Contains("Base account 1000 was Added.", log);
                // The change is logged as old -> new, with the arrow's ">" escaped as &gt;.
                Assert.Contains("Cash -&gt; Cash in bank", log);
                Assert.Contains("Base account 1000 was Deleted.", log);
                Assert.Empty(company.Rows("GLM_MASTER_BASE_ACCOUNT"));
            }
        }

        [Fact]
        public void Entries_list_the_GL_journal_and_an_unbalanced_set_is_refused()
        {
            using (Company company = GLCompany())
            {
                // The entries are written straight to the transaction table, not through the
                // service, so GetAll has rows to list.
                CompanyStore store = CompanyStore.Open(company.Folder);
                DataTable entries = store.GetTable("GLT_CURRENT_TRANSACTION", true);
                // Two rows are written, a GL deposit and an AP invoice, and TAPP tells them apart.
                foreach (object[] values in new[] { new object[] { "01-1000", 100.0, "Deposit", 1, "GL" }, new object[] { "01-2000", 50.0, "Invoice", 2, "AP" } })
                {
                    DataRow row = entries.NewRow();
                    row["TACCOUNT"] = values[0];
                    row["TDEBIT"] = values[1];
                    row["TTRANSACTIONDESC"] = values[2];
                    row["TSEQUENCENUMBER"] = values[3];
                    row["TAPP"] = values[4];
                    entries.Rows.Add(row);
                }

                store.Save(entries);
                var service = company.Get<IGLEntriesService>();

                // Single passes only if the AP row is left out, so the service lists only entries
                // of the GL journal.
                GLEntryModel entry = service.GetAll().Single();
                // Credits are given as negative amounts, so this set sums to 100 + (-99.5) = 0.5.
                // Save throws, and its message states that difference to two decimals.
                var error = Assert.Throws<Exception>(() => service.Save(new[] { new GLEntryModel { Debit = 100 }, new GLEntryModel { Credit = -99.5 } }));

                Assert.Equal("Deposit", entry.Description);
                Assert.Equal("The totals are out of balance, off by 0.50", error.Message);
                // The amounts 100 and -100 sum to zero, so this Save must not throw.
                service.Save(new[] { new GLEntryModel { Debit = 100 }, new GLEntryModel { Credit = -100 } });
            }
        }
    }
}

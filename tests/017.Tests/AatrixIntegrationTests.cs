/*
 * Tests the payroll and 1099 forms integration against a new company folder in the temp directory
 * for each test instance. The constructor registers that folder as the session's company data
 * folder before any test runs, and Dispose deletes it afterwards. The tests cover the encrypted
 * data file, the update check, name parsing, the forms catalogue, the configuration file, record
 * assembly, per-FEIN output folders, FEIN validation and account prefix lookup. Setup reads the
 * folder from the session static, so the session must be set before any Setup call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using AatrixUtility;
using Sage.Data.ELNETIA;
using VelraZo.AatrixIntegration;
using VelraZo.AatrixIntegration.Assemblers;
using Xunit;

namespace VelraZo.AatrixIntegration.Tests
{
    /// <summary>
    /// Tests of part 017. Setup keeps its state in statics (the company folder comes from the session), so
    /// the tests run one after another in one class.
    /// </summary>
    public class AatrixIntegrationTests : IDisposable
    {
        /// <summary>
        /// The folder path ends in a directory separator; the prefix tests trim it off before
        /// opening the store.
        /// </summary>
        private readonly string _company;

        public AatrixIntegrationTests()
        {
            // A new Guid per instance gives every test its own folder, so output folders and
            // tables never carry over between tests.
            _company = Path.Combine(Path.GetTempPath(), "aatrix-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(_company);
            // Must come before any Setup call, because the output folder methods take the company
            // folder from this session.
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = _company, UserName = "tester" });
        }

        public void Dispose()
        {
            // Deletes recursively, so output folders and written tables go too.
            Directory.Delete(_company, true);
        }

        [Fact]
        public void WrittenDataFile_ReadsBackWithItsKey()
        {
            // Thirty-two ASCII characters give the 256-bit key the decryptor below is set up for.
            const string key = "0123456789abcdef0123456789ABCDEF";
            // Gets the folder for this form, task and FEIN, then the data file path inside it.
            string folder = Setup.GetOutputFileGUIDFedIDDirectory("W2", "Payroll", "12-3456789");
            string dataFile = Setup.GetOutputFullFilePath("W2", folder);
            var generator = new AatrixFileGenerator(_company, dataFile, "01/01/2026", "03/31/2026", 2026, 1, 0, key);
            var company = new CMPMap();
            company.SetData(eCMP.Name, "Acme Builders");
            var file = new AatrixUniversalFile(dataFile, key);
            // The header and each record go through the writer, and the file is read back only
            // after CloseAufFile.
            file.WriteAufHeader(generator.VER, generator.DAT);
            file.WriteAufRecord(Assembler.GenerateRecordFile(Assembler.eRecordType.CMP, company));
            file.CloseAufFile();

            byte[] data = File.ReadAllBytes(dataFile);
            // The first 32 bytes are a plain ASCII label padded to a fixed width, which TrimEnd
            // removes.
            Assert.Equal("Aatrix AUF", Encoding.ASCII.GetString(data, 0, 32).TrimEnd());
            // 128-bit blocks, a 256-bit key, CBC chaining and PKCS7 padding.
            var cipher = new RijndaelManaged { BlockSize = 128, KeySize = 256, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 };
            byte[] iv = { 0x41, 0x41, 0x54, 0x52, 0x49, 0x58, 0x20, 0x53, 0x4F, 0x46, 0x54, 0x57, 0x41, 0x52, 0x45, 0x00 };
            // Everything after the first 128 bytes is decrypted, so the encrypted body starts at
            // offset 128.
            byte[] plain = cipher.CreateDecryptor(Encoding.ASCII.GetBytes(key), iv).TransformFinalBlock(data, 128, data.Length - 128);
            // Empty entries are dropped, so a trailing line break does not count as a fourth line.
            string[] lines = Encoding.UTF8.GetString(plain).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("VER\t", lines[0]);
            // The DAT line is tab-separated and holds the generator's year and period, an empty
            // field, then the start and end dates.
            Assert.Equal("DAT\t2026\t1\t\t01/01/2026\t03/31/2026", lines[1]);
            Assert.StartsWith("CMP\tAcme Builders\t\t", lines[2]);
        }

        [Fact]
        public void UpdateCheck_WithoutTheProgram_FailsTheSameWayAgain()
        {
            // Nothing is installed in the new company folder, so the check cannot find the
            // program.
            var launcher = new ProgramLauncher(_company, "VENDOR");

            // Called twice to show that the second call fails with the same exception as the
            // first.
            Assert.Throws<FileNotFoundException>(() => launcher.CheckForUpdates());
            Assert.Throws<FileNotFoundException>(() => launcher.CheckForUpdates());
        }

        [Theory]
        [InlineData("Doe;John Q.", "John", "Doe")]
        [InlineData("Doe;John", "John", "Doe")]
        public void FirstAndLastNames_LeaveTheInitialOutOfTheLastName(string name, string first, string last)
        {
            string parsedFirst, parsedLast;

            // The input is "last;first" with an optional middle initial. For "Doe;John Q." the
            // initial is dropped, giving first "John" and last "Doe".
            Setup.ParseFirstAndLastNames(name, out parsedFirst, out parsedLast);

            Assert.Equal(first, parsedFirst);
            Assert.Equal(last, parsedLast);
        }

        [Fact]
        public void FormsCatalogue_SkipsABadLineAndAppliesTheListRules()
        {
            // Tab-separated lines whose fourth field is the form type; the "weekly" line has a
            // type the reader does not know.
            string forms = Path.Combine(_company, "forms.txt");
            File.WriteAllLines(forms, new[]
            {
                "941\tForm 941\tFE\tfederal\t01/15/2026\t0\t3\t2\t[Federal] Quarterly return",
                "W-4_FORM\tW-4\tFE\tfederal\t01/15/2026\t0\t1\t1\t[Federal] Withholding",
                "EEO-1\tEEO-1\tFE\thr\t01/15/2026\t0\t2\t1\t[Federal] Employer report",
                "ROE\tRecord of Employment\tFE\tfederal\t01/15/2026\t0\t1\t4\t[Canada] Record of employment",
                "BAD\tBad\tFE\tweekly\t01/15/2026\t0\t1\t1\t[Federal] Unknown type",
                "1099-NEC\t1099-NEC\tFE\t1099\t01/15/2026\t0\t2\t1\t[Federal] Nonemployee compensation",
            });
            var reader = new AatrixFormsReader();

            List<string> warnings = reader.ReadForms(forms);

            // The unknown type gives exactly one warning, and the other lines still load.
            Assert.Equal(new[] { "Did not recognize form type: weekly" }, warnings);
            List<AatrixForm> federal = reader.GetFederalPayrollForms();
            // The federal payroll list holds 941 and the W-4 form but not EEO-1 (type hr), ROE
            // (the Canadian list) or 1099-NEC (the 1099 list).
            Assert.Equal(new[] { "941", "W-4_FORM" }, federal.Select(f => f.FormName));
            Assert.Equal(FormType.BlankForm, federal[1].FormType);
            Assert.Equal(new[] { "1099-NEC" }, reader.GetFederal1099Forms().Select(f => f.FormName));
            Assert.Equal(new[] { "ROE" }, reader.GetCanadianPayrollForms().Select(f => f.FormName));
        }

        [Fact]
        public void ConfigurationFile_WritesItsLinesAndChecksTheFein()
        {
            string path = Path.Combine(_company, "cfg", "config.ini");
            // A dashed FEIN, normal mode and the 1099 history filter.
            var config = new ConfigurationFile(path, "12-3456789", eOperationMode.Normal)
            {
                AatrixForm = "941",
                DataFile = "941.aef",
                CompanyDirectory = _company,
                HistoryFilter = eHistoryFilter.l099,
            };

            Assert.True(config.WriteConfigurationFile());
            // The file begins with a [CONFIG] section, and the filter value is written as "1099".
            Assert.Equal(new[] { "[CONFIG]", "Mode=Normal", "Form=941", "DataFile=941.aef", "Company=12-3456789", "CompanyDir=" + _company, "HistoryFilter=1099" },
                File.ReadAllLines(path));
            // Eight digits, or letters among the digits, fail in the constructor. Nine digits
            // without the dash pass the constructor but are refused when the file is written.
            Assert.Throws<ArgumentOutOfRangeException>(() => new ConfigurationFile(path, "12-345678", eOperationMode.Normal));
            Assert.Throws<ArgumentOutOfRangeException>(() => new ConfigurationFile(path, "12-34567AB", eOperationMode.Normal));
            Assert.Throws<ArgumentOutOfRangeException>(() => new ConfigurationFile(path, "123456789", eOperationMode.Normal).WriteConfigurationFile());
        }

        [Fact]
        public void RecordAssembly_KeepsTheDefinitionOrderWithEmptyMissingFields()
        {
            // Only two fields are set, so every other field of the record stays empty.
            var recipient = new RCPMap();
            recipient.SetData(eRCP.CompanyName, "Smith Concrete");
            recipient.SetData(eRCP.RecipientTIN, "987654321");

            string[] fields = Assembler.GenerateRecordFile(Assembler.eRecordType.RCP, recipient).Split('\t');

            // The record type leads and the fields follow in definition order, so the unset field
            // between TIN and company name appears as an empty string instead of being skipped.
            Assert.Equal(new[] { "RCP", "987654321", "", "Smith Concrete" }, fields.Take(4));
            Assert.All(fields.Skip(4), f => Assert.Equal(string.Empty, f));
            // Empty maps still produce records that start with their type code.
            Assert.Equal("RIS", Assembler.GenerateRecordFile(Assembler.eRecordType.RIS, new RISMap()).Split('\t')[0]);
            Assert.Equal("RDS", Assembler.GenerateRecordFile(Assembler.eRecordType.RDS, new RDSMap()).Split('\t')[0]);
        }

        [Fact]
        public void FeinFolder_IsReusedForTheSameFeinWrittenEitherWay()
        {
            // The same FEIN with and without its dash, plus a different FEIN.
            string first = Setup.GetOutputFileGUIDFedIDDirectory("1099", "1099", "12-3456789");
            string again = Setup.GetOutputFileGUIDFedIDDirectory("1099", "1099", "123456789");
            string other = Setup.GetOutputFileGUIDFedIDDirectory("1099", "1099", "98-7654321");

            // The first call creates the folder together with its configuration file.
            Assert.True(File.Exists(Path.Combine(first, Setup.ConfigFile)));
            Assert.Equal(Path.GetFullPath(first), Path.GetFullPath(again));
            Assert.NotEqual(Path.GetFullPath(first), Path.GetFullPath(other));
            // Output folders sit under the company folder, in a forms folder named for the task.
            Assert.StartsWith(Path.GetFullPath(Path.Combine(_company, "Aatrix Forms", "1099")), Path.GetFullPath(first));
        }

        /// <summary>
        /// A US FEIN needs the dashed form. A Canadian number needs nine digits, two letters and
        /// four digits with no dash. The foreign flag refuses even a well-formed US FEIN.
        /// </summary>
        [Theory]
        [InlineData("12-3456789", false, false, true)]
        [InlineData("12-345678", false, false, false)]
        [InlineData("123456789RT0001", true, false, true)]
        [InlineData("123456789-RT0001", true, false, false)]
        [InlineData("123456789RT001", true, false, false)]
        [InlineData("12-3456789", false, true, false)]
        public void ValidateFein_UsCanadianAndForeign(string ein, bool canada, bool foreign, bool valid)
        {
            // The form's constructor runs the online update check; its FEIN rule needs none of it.
            var form = (FeinForm)FormatterServices.GetUninitializedObject(typeof(FeinForm));
            // The object was never constructed, so its finalizer is suppressed and never runs on
            // the uninitialized instance.
            GC.SuppressFinalize(form);
            string message = null;

            Assert.Equal(valid, form.Check(ein, canada, foreign, ref message));
            // The message is set exactly when the check fails.
            Assert.Equal(valid, message == null);
        }

        [Fact]
        public void AccountPrefix_IsFoundAtTheCompanysFiscalEntityLevel()
        {
            // The store is opened with the folder path without its trailing separator.
            string folder = _company.TrimEnd(Path.DirectorySeparatorChar);
            // Account format sections of lengths 3, 3, 0, 5 and 4, joined by dashes. The test
            // expects two prefix sections, so "800-100-51100-0010" has the prefix "800-100".
            AddRows(folder, "CTL_TS_SECTIONS", new[] { "FLDCODE", "SECTION", "CNDESC", "CSLEN", "CNPUNCT", "CNTRJ", "CNTCAP" },
                new object[] { 9, "1", "", 3, "-", false, false },
                new object[] { 9, "2", "", 3, "-", false, false },
                new object[] { 9, "3", "", 0, "", false, false },
                new object[] { 9, "4", "", 5, "-", false, false },
                new object[] { 9, "5", "", 4, "", false, false });
            // With this fiscal control row, the fiscal entity is expected not to sit at the data
            // folder level, which the lookup needs.
            AddRows(folder, "GLM_MASTER_FISCAL_CONTROLS", new[] { "FCLEVEL", "FCYEAR" }, new object[] { 2, 2026 });
            // Two prefix rows; the account's prefix "800-100" matches the second one.
            AddRows(folder, "GLM_MASTER_PREFIX_B", new[] { "PBPRFX", "PBDESC" }, new object[] { "800-000", "Acme East" }, new object[] { "800-100", "Acme West" });
            var retriever = new Retriever();

            string prefixId;
            System.Data.DataRow row;
            retriever.GetAccountPrefixTableAndID("800-100-51100-0010", out prefixId, out row);

            Assert.Equal(2, retriever.GetNumberPrefixSections());
            Assert.False(retriever.IsFiscalEntityAtDataFolder());
            Assert.Equal("PB", prefixId);
            Assert.Equal("Acme West", row["PBDESC"]);
            // A prefix with no row fails inside a reflective call, so the failure arrives wrapped
            // in TargetInvocationException.
            Assert.Throws<System.Reflection.TargetInvocationException>(() => retriever.GetAccountPrefixTableAndID("900-000-51100-0010", out prefixId, out row));
        }

        [Fact]
        public void AccountPrefix_IsRefusedWhenTheDataFolderIsTheFiscalEntity()
        {
            // This test writes no fiscal control rows, so the data folder is the fiscal entity and
            // the lookup is refused.
            var retriever = new Retriever();
            string prefixId;
            System.Data.DataRow row;

            Assert.True(retriever.IsFiscalEntityAtDataFolder());
            Exception refused = Assert.Throws<Exception>(() => retriever.GetAccountPrefixTableAndID("800-100-51100-0010", out prefixId, out row));
            Assert.Contains("data folder level", refused.Message);
        }

        /// <summary>
        /// Values are matched to columns by position, so each row array must have at least as many
        /// entries as there are columns.
        /// </summary>
        private static void AddRows(string folder, string tableName, string[] columns, params object[][] rows)
        {
            // The table is opened with its create flag, filled, then saved through a second Open
            // of the same folder.
            System.Data.DataTable table = Sage.Data.ELNETIA.Provider.CompanyStore.Open(folder).GetTable(tableName, true);
            foreach (object[] values in rows)
            {
                System.Data.DataRow row = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = values[i];
                }

                table.Rows.Add(row);
            }

            Sage.Data.ELNETIA.Provider.CompanyStore.Open(folder).Save(table);
        }

        /// <summary>The 1099 task's GL data retriever (its constructor is protected).</summary>
        private class Retriever : AatrixDataRetriever
        {
        }

        /// <summary>A 1099 form of the consumer's kind, opening the FEIN rule to the test.</summary>
        private class FeinForm : Aatrix1099Form
        {
            /// <summary>
            /// Forwards to the protected ValidateFEIN; the message comes back by ref.
            /// </summary>
            public bool Check(string ein, bool canada, bool foreign, ref string message)
            {
                return ValidateFEIN(ein, canada, foreign, ref message);
            }
        }
    }
}

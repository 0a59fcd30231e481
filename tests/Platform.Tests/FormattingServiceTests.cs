/*
 * Tests FormattingService against mask sections seeded into CTL_TS_SECTIONS of a fresh company,
 * each row giving a field code, section number, description, length, punctuation and two flags.
 * One test formats and unformats job numbers, one counts and reads cost code sections, and one
 * replaces bracketed tokens with the company's terms.
 */
using System.Data;
using Sage.Business.ELNETIA;
using Xunit;

namespace Platform.Tests
{
    public class FormattingServiceTests
    {
        private static readonly string[] SectionColumns = { "FLDCODE", "SECTION", "CNDESC", "CSLEN", "CNPUNCT", "CNTRJ", "CNTCAP" };

        [Fact]
        public void JobNumber_IsFormattedAndUnformattedWithTheCompanysMask()
        {
            Company company = new Company();
            company.AddRows("CTL_TS_SECTIONS", SectionColumns,
                new object[] { (ushort)16, "1", "Area", (byte)3, "-", false, true },
                new object[] { (ushort)16, "2", "Number", (byte)4, "", true, false });
            FormattingService formatter = new FormattingService();

            // Field 16 has a section of length 3 ending in "-" and one of length 4: "abc" becomes
            // "ABC", the dash follows, and "12" is padded on the left to "  12".
            Assert.Equal("ABC-  12", formatter.FormatText("PJM_MASTER_JOB", "JNUM", "abc12"));
            // Unformatting drops the punctuation but keeps the padding.
            Assert.Equal("ABC  12", formatter.UnformatText("PJM_MASTER_JOB", "JNUM", "abc-12"));
            // Text already in the masked form comes back unchanged.
            Assert.Equal("ABC-  12", formatter.FormatText("PJM_MASTER_JOB", "JNUM", "ABC-  12"));
            Assert.Equal("AB", formatter.FormatText(16, 0, "ab"));
            // "123456" is six characters, longer than the second section's length of 4, so
            // formatting must fail.
            Assert.Throws<DataException>(() => formatter.FormatText("PJM_MASTER_JOB", "JNUM", "abc-123456"));
        }

        [Fact]
        public void CostCodeSections_AreCountedAfterTheFirst_AndReadByNumber()
        {
            Company company = new Company();
            company.AddRows("CTL_TS_SECTIONS", SectionColumns,
                new object[] { (ushort)18, "1", "Group", (byte)4, "-", false, false },
                new object[] { (ushort)18, "2", "Item", (byte)5, "", false, false });
            // This test passes the folder and logon explicitly; the other tests use the
            // parameterless constructor after Company's logon.
            FormattingService formatter = new FormattingService(company.Folder, "tester", "secret");

            // Field 18 has two sections, yet the expected count is 1: sections are counted after
            // the first.
            Assert.Equal(1, formatter.GetSectionCount("JCM_MASTER_COST_CODE", "PHASE"));
            Assert.Equal("1000", formatter.GetSection("JCM_MASTER_COST_CODE", "PHASE", 1, "1000-19010"));
            Assert.Equal("19010", formatter.GetSection("JCM_MASTER_COST_CODE", "PHASE", 2, "1000-19010"));
            // Section numbers start at 1; asking past the last section gives an empty string, not
            // an error.
            Assert.Equal("", formatter.GetSection("JCM_MASTER_COST_CODE", "PHASE", 3, "1000-19010"));
            // A column with no mask has no sections.
            Assert.Equal(0, formatter.GetSectionCount("JCM_MASTER_JOB", "NAME"));
        }

        [Fact]
        public void ReplaceDescriptions_UsesTheCompanysTermsInTheFormsTheTokensAsk()
        {
            Company company = new Company();
            company.AddRows("CTL_TS_SECTIONS", SectionColumns, new object[] { (ushort)16, "0", "project", (byte)0, "", false, false });
            FormattingService formatter = new FormattingService();

            // [16I] gives "Project", [16L] gives "project", and [18P] gives "Cost Codes" with no
            // field 18 row seeded; an unknown code like [99] is left as written.
            Assert.Equal("Project is required for all Cost Codes of this project; [99] stays.",
                formatter.ReplaceDescriptions("[16I] is required for all [18P] of this [16L]; [99] stays."));
            Assert.Equal("categories", formatter.ReplaceDescriptions("[12LP]"));
        }
    }
}

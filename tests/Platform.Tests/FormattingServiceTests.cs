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

            Assert.Equal("ABC-  12", formatter.FormatText("PJM_MASTER_JOB", "JNUM", "abc12"));
            Assert.Equal("ABC  12", formatter.UnformatText("PJM_MASTER_JOB", "JNUM", "abc-12"));
            Assert.Equal("ABC-  12", formatter.FormatText("PJM_MASTER_JOB", "JNUM", "ABC-  12"));
            Assert.Equal("AB", formatter.FormatText(16, 0, "ab"));
            Assert.Throws<DataException>(() => formatter.FormatText("PJM_MASTER_JOB", "JNUM", "abc-123456"));
        }

        [Fact]
        public void ReplaceDescriptions_UsesTheCompanysTermsInTheFormsTheTokensAsk()
        {
            Company company = new Company();
            company.AddRows("CTL_TS_SECTIONS", SectionColumns, new object[] { (ushort)16, "0", "project", (byte)0, "", false, false });
            FormattingService formatter = new FormattingService();

            Assert.Equal("Project is required for all Cost Codes of this project; [99] stays.",
                formatter.ReplaceDescriptions("[16I] is required for all [18P] of this [16L]; [99] stays."));
            Assert.Equal("categories", formatter.ReplaceDescriptions("[12LP]"));
        }
    }
}

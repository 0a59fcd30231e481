/*
 * Checks estimate imports into job 100 of the estimating Company fixture, driven through the
 * ExportEstimateOptions form. Each test writes a small estimate file and opens the options form.
 * It then clicks the accept button and collects the posting XML, the validity flag, the titles of
 * answered dialogs, and the problem and resolution rows of any report that stays open. A
 * DialogAnswerer answers the modal dialogs raised during the import, in order. Answering Yes leads
 * to an interactive fix, while answering No leaves the problem to appear in the report.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Sage.ELNETIA.EstimatingInterface;
using Sage.Estimating.ProjectManagementInterface;
using Xunit;

namespace Estimating.Tests
{
    /// <summary>
    /// Imports of estimates into job 100 through the import options dialog, as PJ runs them (OK on the dialog).
    /// </summary>
    public class EstimateImportTests
    {
        public EstimateImportTests()
        {
            // xUnit creates a new instance for each test, so this re-registers the single
            // installed version before every test.
            EstimatingInstallation.RegisterOne();
        }

        [Fact]
        public void Import_AddsTheExtraAndTheCostCodeFromTheStandard_AndGivesThePostingXml()
        {
            // Each test builds its own Company, so rows written by one import are not seen by
            // another test.
            Company company = new Company();
            // The item has extra PH1, cost code 01-100, category L, unit CY, amount 500 and
            // takeoff quantity 10.
            string estimate = Estimate(Item("PH1", "01-100", "L", "CY", "500"));

            // No answers are given. Any dialog would therefore get its first button clicked and be
            // logged as "(not expected)", which the last assert rules out.
            Result result = Import(estimate);

            Assert.True(result.Valid);
            XElement item = XElement.Parse(result.Xml).Element("Items").Elements().Single();
            Assert.Equal("01-100", (string)item.Attribute("CostCode"));
            Assert.Equal("PH1", (string)item.Attribute("Extra"));
            // These expectations trace back to the item: quantity 10 comes from TakeoffQuantity,
            // cost 500 from Amount, and unit cost 500 / 10 = 50.
            Assert.Equal("10", (string)item.Attribute("LaborQty"));
            Assert.Equal("50", (string)item.Attribute("LaborUnitCost"));
            Assert.Equal("500", (string)item.Attribute("LaborCost"));
            // The fixture's job has no cost codes, so Single proves exactly one row was added. Its
            // 5010 is standard 01-100's SPCACCB, not its SPCACCA of 5000, which matches job 100's
            // group B.
            DataRow costCode = company.Rows("JCM_MASTER_COST_CODE").Single();
            Assert.Equal(new object[] { "100", "PH1", "01-100", "Concrete", "5010" }, new[] { "PJOB", "PEXTRA", "PHASE", "PDESC", "PCSTACC" }.Select(c => costCode[c]));
            // Unit CY comes from the item, and 6010 is standard category L's SCCACCB.
            DataRow category = company.Rows("JCM_MASTER_CATEGORY").Single();
            Assert.Equal(new object[] { "PH1", "01-100", "L", "CY", "6010" }, new[] { "CEXTRA", "CPHASE", "CAT", "CUDESC", "CCSTACC" }.Select(c => category[c]));
            Assert.Equal("PH1", company.Rows("JCM_MASTER_EXTRA").Single()["EXTRA"]);
            Assert.Empty(result.Dialogs);
        }

        [Fact]
        public void ExtraLongerThanTenCharacters_NotFixed_IsReported_AndNothingIsWritten()
        {
            Company company = new Company();
            // BUILDING-NORTH has 14 characters, which is over the ten named in the test.
            string estimate = Estimate(Item("BUILDING-NORTH", "01-100", "L", "CY", "500"));

            // No declines the fix, so the problem is left for the report.
            Result result = Import(estimate, DialogAnswerer.Click("No"));

            Assert.False(result.Valid);
            Assert.Contains("Custom Description is longer than allowed by SAGE standards", result.Problems);
            // Both tables start out empty, so these asserts show that the failed import wrote
            // nothing at all.
            Assert.Empty(company.Rows("JCM_MASTER_EXTRA"));
            Assert.Empty(company.Rows("JCM_MASTER_COST_CODE"));
        }

        [Fact]
        public void CostCodeInNeitherJobNorStandard_FixedInTheDialog_TakesTheValueEntered()
        {
            Company company = new Company();
            // 99-999 is in neither job 100 nor the standard cost codes.
            string estimate = Estimate(Item("PH1", "99-999", "L", "CY", "500"));

            // The answers must follow the order in which the dialogs open. Yes accepts the fix,
            // and Enter then types 01-100 into the next dialog and clicks OK.
            Result result = Import(estimate, DialogAnswerer.Click("Yes"), DialogAnswerer.Enter("01-100"));

            Assert.True(result.Valid);
            Assert.Equal("01-100", (string)XElement.Parse(result.Xml).Element("Items").Elements().Single().Attribute("CostCode"));
            Assert.Equal("01-100", company.Rows("JCM_MASTER_COST_CODE").Single()["PHASE"]);
        }

        [Fact]
        public void AddonWithBracesInItsDescription_Imports()
        {
            new Company();
            string estimate = Estimate(Item("PH1", "01-100", "L", "CY", "500"),
                "<Addon Number='1' Description='Permit {city}' CostBasis='' Amount='100' JobCostPhase='' JobCostCode='' JobCostCategory=''/>");

            Result result = Import(estimate);

            Assert.True(result.Valid);
            Assert.Equal("Permit {city}", (string)XElement.Parse(result.Xml).Element("Addons").Elements().Single().Attribute("Description"));
        }

        [Fact]
        public void CostCodeNotInTheCompanysFormat_IsReported()
        {
            Company company = new Company();
            // The mask has one section of length 6. Cost code 12, added to job 100 with an empty
            // extra, has only two characters, so it exists in the job yet is expected to fail the
            // format check.
            company.AddRows("CTL_TS_SECTIONS", new[] { "FLDCODE", "SECTION", "CNDESC", "CSLEN", "CNPUNCT", "CNTRJ", "CNTCAP" },
                new object[] { (ushort)18, "1", "Cost Code", (byte)6, "", true, false });
            company.AddRows("JCM_MASTER_COST_CODE", new[] { "PJOB", "PEXTRA", "PHASE" }, new object[] { "100", "", "12" });
            string estimate = Estimate(Item("", "12", "", "", "500"));

            Result result = Import(estimate, DialogAnswerer.Click("No"));

            Assert.False(result.Valid);
            Assert.Contains("The Cost Code and Category/Cost Code are not in the correct format for Estimating.", result.Problems);
        }

        [Fact]
        public void CostCodesOfATwoSectionMask_Import_AndOneLongerThanTheMaskIsReported()
        {
            Company company = new Company();
            // The mask is a 2-character section, a "-", then a 3-character section. 01-100 fits as
            // 2 + 3. 1-1000 has sections of 1 and 4, so it does not fit.
            company.AddRows("CTL_TS_SECTIONS", new[] { "FLDCODE", "SECTION", "CNDESC", "CSLEN", "CNPUNCT", "CNTRJ", "CNTCAP" },
                new object[] { (ushort)18, "1", "Division", (byte)2, "-", false, false },
                new object[] { (ushort)18, "2", "Item", (byte)3, "", false, false });

            // Both imports use the same company, so the second one runs after the first has
            // already written its rows.
            Assert.True(Import(Estimate(Item("PH1", "01-100", "L", "CY", "500"))).Valid);

            Result result = Import(Estimate(Item("PH1", "1-1000", "L", "CY", "500")), DialogAnswerer.Click("No"));

            Assert.False(result.Valid);
            Assert.Contains("The Cost Code and Category/Cost Code are not in the correct format for Estimating.", result.Problems);
        }

        [Fact]
        public void CategoryInNeitherJobNorStandard_IsReported()
        {
            Company company = new Company();
            // X is not a standard category (only L and M are), and job 100 has no categories.
            string estimate = Estimate(Item("PH1", "01-100", "X", "CY", "500"));

            Result result = Import(estimate, DialogAnswerer.Click("No"));

            Assert.False(result.Valid);
            Assert.Contains("The entered Category is not in the list of available Categories.", result.Problems);
            // Resolutions come from a different grid column than Problems, but from the same
            // report rows.
            Assert.Contains("Add the Category as a new Category, or enter a valid Category.", result.Resolutions);
        }

        [Fact]
        public void TakeoffUnitOtherThanTheJobCategorysUnit_IsReported()
        {
            Company company = new Company();
            // SF differs from CY, the standard's unit for 01-100. Single with an ordinal prefix
            // match requires exactly one such report row.
            string estimate = Estimate(Item("PH1", "01-100", "L", "SF", "500"));

            Result result = Import(estimate, DialogAnswerer.Click("No"));

            Assert.False(result.Valid);
            Assert.Single(result.Problems, p => p.StartsWith("Cost Code either is not Different IUoM", StringComparison.Ordinal));
        }

        [Fact]
        public void AuditLog_IsSavedUnderANameNotYetTaken()
        {
            string folder = Sage.Configuration.Paths.Estimating.LogfileFolderItem(string.Empty);
            // Taking a snapshot first means log files left by earlier runs don't count as new
            // ones.
            string[] before = Directory.GetFiles(folder, "EstimatingPJ_*.txt");

            new EstimatingPJAuditLog("first").SaveAudit();
            string first = Directory.GetFiles(folder, "EstimatingPJ_*.txt").Except(before).Single();
            new EstimatingPJAuditLog("second").SaveAudit();
            // Excluding the first file as well means the second save must have written under a new
            // name instead of reusing the first.
            string second = Directory.GetFiles(folder, "EstimatingPJ_*.txt").Except(before).Except(new[] { first }).Single();

            Assert.EndsWith(" - first ", File.ReadAllLines(first)[0]);
            Assert.EndsWith(" - second ", File.ReadAllLines(second)[0]);
        }

        private static string Item(string extra, string costCode, string category, string unit, string amount)
        {
            // Values are inserted as given between single quotes. Only the Labor category carries
            // the cost code, category and amount.
            return "<Item Phase='1' Item='10' Description='Footings' TakeoffQuantity='10' TakeoffUnit='" + unit + "' Extra='" + extra + "'>"
                + "<Category Code='L' Description='Labor' JobCostCode='" + costCode + "' JobCostCategory='" + category + "' UnitToJobCost='T' Amount='" + amount + "'/></Item>";
        }

        private static string Estimate(params string[] items)
        {
            // A GUID in the name gives each call its own estimate file.
            string path = Path.Combine(Path.GetTempPath(), "EstimatingTests_" + Guid.NewGuid().ToString("N") + ".est");
            File.WriteAllText(path, "<EstimateFile>" + string.Concat(items) + "</EstimateFile>");
            return path;
        }

        private static Result Import(string estimate, params Action<Form>[] answers)
        {
            // The sort levels are read from the estimate file and passed to the options form.
            string sortLevels = new PJInterface().GetEstimateSortLevels(estimate);
            Result result = new Result();
            // The answerer's timer starts before the click, so it is already running when modal
            // dialogs open inside PerformClick. Disposing it afterwards stops the timer.
            using (DialogAnswerer answerer = new DialogAnswerer(answers))
            using (ExportEstimateOptions options = new ExportEstimateOptions(estimate, "100", sortLevels))
            {
                // The whole import runs inside PerformClick. Its results are read before the using
                // block disposes the form.
                options.Show();
                options.AcceptButton.PerformClick();
                result.Xml = options.ItemsXml;
                result.Valid = options.ImportValid;
                result.Dialogs = answerer.Titles;
            }

            // The report is looked up by name among the open forms. If none is open, Problems and
            // Resolutions keep their empty defaults.
            Form report = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "RPT_ESTIMATE");
            if (report != null)
            {
                DataGridView grid = report.Controls.OfType<DataGridView>().Single();
                // Column 2 holds the problem and column 3 the resolution. Closing the report keeps
                // a later Import in the same test from finding it again.
                result.Problems = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();
                result.Resolutions = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).ToArray();
                report.Close();
            }

            return result;
        }

        private sealed class Result
        {
            public string Xml { get; set; }

            public bool Valid { get; set; }

            public System.Collections.Generic.List<string> Dialogs { get; set; }

            /// <summary>
            /// Defaults to an empty array so asserts like Empty or Contains work when no report
            /// appeared.
            /// </summary>
            public string[] Problems { get; set; } = new string[0];

            public string[] Resolutions { get; set; } = new string[0];
        }
    }
}

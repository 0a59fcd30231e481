/*
 * Tests the report service on design files written into the company folder, using text output so
 * the results can be compared line by line. GenerateSQLReportDirect takes the design, the output
 * path and the parameters. The text it writes names the design and the data folder, then each
 * parameter in turn. GetParameterList reads parameter lines from the design and fills each AskName
 * parameter's choices from the folder's files of the named type. A design path with no file behind
 * it is refused with SageReportException.
 */
using System.Collections.Generic;
using System.IO;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using Xunit;

namespace Tests014.Common
{
    /// <summary>
    /// The report service over the report engine: a design run with its data source, ranges and values.
    /// </summary>
    public class ReportServiceTests
    {
        [Fact]
        public void A_design_is_run_with_its_named_data_source_range_and_values()
        {
            using (var company = new Company())
            {
                string design = Path.Combine(company.Folder, "aging.rpt");
                string output = Path.Combine(company.Folder, "aging.txt");
                File.WriteAllText(design, "design");
                // Three parameter shapes: an AskName whose Value S1 becomes the table source, a
                // range with a start and an end, and a string with no value.
                var parameters = new List<ReportParameterDTO>
                {
                    new ReportParameterDTO { Name = "AR", ParameterType = "AskName", Value = "S1" },
                    new ReportParameterDTO { Name = "Customer", ParameterType = "range", RangeStartValue = "A", RangeEndValue = "M" },
                    new ReportParameterDTO { Name = "Title", ValueType = "string" },
                };

                company.Get<IReportService>().GenerateSQLReportDirect(company.Folder, design, output, parameters, "", "", ReportGenerationType.Text);

                // Traced: AskName AR with S1 prints "Table AR: S1.AR", the range prints "A to M",
                // and the unset Title prints nothing after its colon.
                Assert.Equal(new[] { "Report: " + design, "Data folder: " + company.Folder, "Table AR: S1.AR", "Customer: A to M", "Title: " }, File.ReadAllLines(output));
            }
        }

        [Fact]
        public void An_AskName_parameter_lists_the_named_files_of_its_type()
        {
            using (var company = new Company())
            {
                // Marks PRT as asked by name, so the design's AskName PRT line gets a choice list.
                company.Get<ICtlSettingsService>().Modify(new CtlFileLocations { PrimaryKey = new CtlFileLocationsKey { file_abbreviation = "PRT" }, file_abbreviation = "PRT", ask_name = true });
                File.WriteAllText(Path.Combine(company.Folder, "week2.prt"), string.Empty);
                // Written after week2 yet listed first, and that first entry also becomes the
                // default Value.
                File.WriteAllText(Path.Combine(company.Folder, "week1.prt"), string.Empty);
                string design = Path.Combine(company.Folder, "payroll.rpt");
                File.WriteAllLines(design, new[] { "parameter PRT AskName PRT", "parameter Employee range" });

                IList<ReportParameterDTO> parameters = company.Get<IReportService>().GetParameterList(company.Folder, design, "http://localhost:8080/print");

                Assert.Equal(new[] { "week1", "week2" }, parameters[0].List);
                Assert.Equal("week1", parameters[0].Value);
                Assert.Equal("Select a PRT data source", parameters[0].Prompt);
                Assert.False(parameters[0].Hidden);
                // The range parameter gets no prompt. Only the AskName parameter gets "Select a …
                // data source".
                Assert.Null(parameters[1].Prompt);
            }
        }

        [Fact]
        public void An_AskName_parameter_of_a_two_letter_type_is_prompted_with_it()
        {
            using (var company = new Company())
            {
                string design = Path.Combine(company.Folder, "aging.rpt");
                File.WriteAllLines(design, new[] { "parameter AR AskName AR" });

                IList<ReportParameterDTO> parameters = company.Get<IReportService>().GetParameterList(company.Folder, design, "http://localhost:8080/print");

                // The prompt uses the type unchanged, so AR gives "a AR" with no change to the
                // article.
                Assert.Equal("Select a AR data source", parameters[0].Prompt);
            }
        }

        [Fact]
        public void A_missing_design_is_refused()
        {
            using (var company = new Company())
            {
                string design = Path.Combine(company.Folder, "none.rpt");

                var error = Assert.Throws<SageReportException>(() => company.Get<IReportService>().GenerateSQLReportDirect(
                    company.Folder, design, Path.Combine(company.Folder, "out.txt"), new List<ReportParameterDTO>(), "", "", ReportGenerationType.Text));

                // The message holds the full design path and ends with a full stop.
                Assert.Equal("Cant load crystal design: " + design + ".", error.Message);
            }
        }
    }
}

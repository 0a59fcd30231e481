using System.Collections.Generic;
using System.IO;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Models;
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
                var parameters = new List<ReportParameterDTO>
                {
                    new ReportParameterDTO { Name = "AR", ParameterType = "AskName", Value = "S1" },
                    new ReportParameterDTO { Name = "Customer", ParameterType = "range", RangeStartValue = "A", RangeEndValue = "M" },
                    new ReportParameterDTO { Name = "Title", ValueType = "string" },
                };

                company.Get<IReportService>().GenerateSQLReportDirect(company.Folder, design, output, parameters, "", "", ReportGenerationType.Text);

                Assert.Equal(new[] { "Report: " + design, "Data folder: " + company.Folder, "Table AR: S1.AR", "Customer: A to M", "Title: " }, File.ReadAllLines(output));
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

                Assert.Equal("Cant load crystal design: " + design + ".", error.Message);
            }
        }
    }
}

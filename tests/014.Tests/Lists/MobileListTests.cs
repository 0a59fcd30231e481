/*
 * Reads lists through the mobile SQL services after writing rows straight into the company's data
 * files. Put takes the table name, then alternating column names and values, and uses the first
 * column named as the table's key. WithPJJob adds project job J-100 with index 7, which the
 * drawing, RFI and spec section tests select by JobIndex. A row on index 8 and a lookup of index 9
 * show that other indexes are kept apart or refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The mobile read services over the replica (lists of equipment, employees, pay IDs, vendors, spec sections,
    /// drawings, RFIs and commitments) through the container, on rows of the company's data files.
    /// </summary>
    public class MobileListTests
    {
        /// <summary>
        /// columnsAndValues needs an even length with a string at each even position; with an odd
        /// count, the i + 1 read runs past the end. The first name doubles as the key column, so
        /// callers list the key first.
        /// </summary>
        private static void Put(Company company, string table, params object[] columnsAndValues)
        {
            var values = new Dictionary<string, object>();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                values[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            }

            // For Put(c, "T", "A", 1, "B", 2), the loop stores A=1 and B=2 and the key column is
            // A.
            new PervasiveTable(company.Folder, table, (string)columnsAndValues[0]).Insert(values);
        }

        private static Company WithPJJob()
        {
            var company = new Company();
            Put(company, "PJM_MASTER_JOB", "JID", 7.0, "JNUM", "J-100", "JDESC", "Library");
            return company;
        }

        [Fact]
        public void Equipment_list_reads_the_equipment_file()
        {
            using (var company = new Company())
            {
                Put(company, "EQM_MASTER_EQUIPMENT", "EQUIP", "TR-2", "EDESC", "Truck");
                Put(company, "EQM_MASTER_EQUIPMENT", "EQUIP", "EX-1", "EDESC", "Excavator");

                // The equipment is inserted out of order and expected back sorted by id.
                Assert.Equal(new[] { "EX-1", "TR-2" }, company.Get<IEQEquipmentListSQLService>().GetList().Select(e => e.Equipment));
            }
        }

        [Fact]
        public void Employee_search_leaves_out_the_terminated_unless_rehired()
        {
            using (var company = new Company())
            {
                Put(company, "PRM_MASTER_EMPLOYEE", "EMPID", "E1", "ENAME", "Ann Lee");
                Put(company, "PRM_MASTER_EMPLOYEE", "EMPID", "E2", "ENAME", "Bob Lee", "ETERM", new DateTime(2025, 1, 1));
                // E2 is terminated, E3 is terminated and later rehired, and E4 does not match
                // 'lee', so only E1 and E3 should be returned.
                Put(company, "PRM_MASTER_EMPLOYEE", "EMPID", "E3", "ENAME", "Cy Lee", "ETERM", new DateTime(2025, 1, 1), "EREHIRE", new DateTime(2025, 6, 1));
                Put(company, "PRM_MASTER_EMPLOYEE", "EMPID", "E4", "ENAME", "Di Ray");

                var employees = company.Get<IPREmployeeSQLService>().GetListExcludingTerminatedEmployeesWithSearch("lee");

                // A lower-case search is expected to match capitalized names, so the search must
                // ignore case.
                Assert.Equal(new[] { "E1", "E3" }, employees.Select(e => e.Employee));
            }
        }

        [Fact]
        public void Field_reports_get_the_hourly_pay_ids()
        {
            using (var company = new Company())
            {
                Put(company, "PRS_SYSTEM_PAY", "PPAYID", "REG", "PDESC", "Regular", "PSAL", false);
                Put(company, "PRS_SYSTEM_PAY", "PPAYID", "SAL", "PDESC", "Salary", "PSAL", true);
                var payIds = company.Get<IPRPayIDSQLService>();

                Assert.Equal(new[] { "REG", "SAL" }, payIds.GetList().Select(p => p.Pay_ID));
                // Field reports are expected to get only the pay ids whose PSAL is false.
                Assert.Equal(new[] { "REG" }, payIds.GetListForFieldReports().Select(p => p.Pay_ID));
            }
        }

        [Fact]
        public void Vendors_are_listed_and_an_active_one_is_got()
        {
            using (var company = new Company())
            {
                Put(company, "APM_MASTER_VENDOR", "VVENDOR", "V100", "VNAME", "Acme Supply", "VTYPE", "Supplier", "VINACT", false);
                var vendors = company.Get<IAPVendorSQLService>();

                Assert.Equal("Acme Supply", vendors.GetList().Single().VendorName);
                // GetList exposes the name as VendorName, while GetVendor exposes it as Name.
                Assert.Equal("Acme Supply", vendors.GetVendor("V100").Name);
            }
        }

        [Fact]
        public void A_vendor_that_does_not_exist_or_is_inactive_or_a_credit_card_vendor_is_refused()
        {
            using (var company = new Company())
            {
                Put(company, "APM_MASTER_VENDOR", "VVENDOR", "V200", "VNAME", "Old Co", "VTYPE", "Supplier", "VINACT", true);
                Put(company, "APM_MASTER_VENDOR", "VVENDOR", "V300", "VNAME", "Card Co", "VTYPE", "Credit card Vendor", "VINACT", false);
                var vendors = company.Get<IAPVendorSQLService>();

                // Each refusal is a plain Exception. The first two messages are matched exactly,
                // the credit card one only by its words.
                Assert.Equal("Vendor NOPE does not exist.", Assert.Throws<Exception>(() => vendors.GetVendor("NOPE")).Message);
                Assert.Equal("Vendor V200 is inactive.", Assert.Throws<Exception>(() => vendors.GetVendor("V200")).Message);
                Assert.Contains("Credit Card", Assert.Throws<Exception>(() => vendors.GetVendor("V300")).Message);
            }
        }

        [Fact]
        public void Spec_sections_of_a_job_are_listed_in_order()
        {
            using (var company = WithPJJob())
            {
                // Sections of index 7 come back sorted by value; the row on index 8 is left out.
                Put(company, "PJM_MASTER_JOB_SPEC_SECTION", "JSVALUE", "05100", "JSID", 7.0, "JSDESC", "Steel");
                Put(company, "PJM_MASTER_JOB_SPEC_SECTION", "JSVALUE", "03300", "JSID", 7.0, "JSDESC", "Concrete");
                Put(company, "PJM_MASTER_JOB_SPEC_SECTION", "JSVALUE", "09900", "JSID", 8.0, "JSDESC", "Paint");

                var sections = company.Get<IPJSpecSectionSQLService>().GetList(new JobSpecSectionListDTO { JobIndex = 7 });

                Assert.Equal(new[] { "03300", "05100" }, sections.Select(s => s.SpecSection));
            }
        }

        [Fact]
        public void Drawing_log_pages_the_drawings_of_a_job_sorted_as_asked()
        {
            using (var company = WithPJJob())
            {
                Put(company, "PJD_DOCUMENT_DRAWING", "DRID", 1.0, "DRJOB", 7.0, "DRNUM", "A-101");
                Put(company, "PJD_DOCUMENT_DRAWING", "DRID", 2.0, "DRJOB", 7.0, "DRNUM", "A-102");
                Put(company, "PJD_DOCUMENT_DRAWING", "DRID", 3.0, "DRJOB", 7.0, "DRNUM", "A-103");

                // Sorted descending, the order is A-103, A-102, A-101, and Skip 1 with Take 1
                // leaves A-102. The job number is taken from the project job row with index 7.
                var page = company.Get<IPJDrawingLogSQLService>().GetList(new DrawingLogListDTO { JobIndex = 7, SortField = "DrawingNumber", SortDirection = SortDirection.DESC, Skip = 1, Take = 1 });

                PJD_DOCUMENT__DRAWING_Thin drawing = page.Single();
                Assert.Equal("A-102", drawing.Drawing_Number);
                Assert.Equal("J-100", drawing.Job);
            }
        }

        [Fact]
        public void RFIs_are_listed_answered_or_not_and_counted()
        {
            using (var company = WithPJJob())
            {
                Put(company, "PJD_DOCUMENT_RFI", "RID", 1.0, "RJOB", 7.0, "RNUM", "001", "RSRTNUM", "001");
                // Only 002 has an answer date; the list is expected in sort-number order, with its
                // status following that date.
                Put(company, "PJD_DOCUMENT_RFI", "RID", 2.0, "RJOB", 7.0, "RNUM", "002", "RSRTNUM", "002", "RANSDT", new DateTime(2026, 3, 1));
                var rfis = company.Get<IPJRFISQLService>();

                var list = rfis.GetRFIList(new RFIListDTO { JobIndex = 7 });

                Assert.Equal(new[] { "Unanswered", "Answered" }, list.Select(r => r.RFI_Status));
                Assert.Equal(2, rfis.GetRFICount(new PJRFICountDTO { JobIndex = 7 }));
            }
        }

        [Fact]
        public void A_sort_field_that_is_no_column_of_the_view_is_refused()
        {
            using (var company = WithPJJob())
            {
                // The error message is expected to name the unknown sort field.
                var error = Assert.Throws<ValidationException>(() => company.Get<IPJRFISQLService>().GetRFIList(new RFIListDTO { JobIndex = 7, SortField = "Bogus" }));

                Assert.Contains("Bogus", error.Message);
            }
        }

        [Fact]
        public void A_negative_page_of_the_drawing_log_is_refused()
        {
            using (var company = WithPJJob())
            {
                // A negative Skip is refused rather than read as the first page.
                var error = Assert.Throws<ValidationException>(() => company.Get<IPJDrawingLogSQLService>().GetList(new DrawingLogListDTO { JobIndex = 7, Skip = -1 }));

                Assert.Contains("Invalid: Skip", error.Message);
            }
        }

        [Fact]
        public void Counting_the_RFIs_of_a_missing_job_is_refused()
        {
            using (var company = WithPJJob())
            {
                // No project job has index 9, so the count is refused instead of returning zero.
                var error = Assert.Throws<ValidationException>(() => company.Get<IPJRFISQLService>().GetRFICount(new PJRFICountDTO { JobIndex = 9 }));

                Assert.Contains("Does not exist", error.Message);
            }
        }

        [Fact]
        public void Commitments_of_a_job_and_vendor_are_given_as_pairs()
        {
            using (var company = new Company())
            {
                Put(company, "JCM_MASTER_JOB", "JOB", "100", "JDESC", "Library");
                Put(company, "JCM_MASTER_COMMITMENT", "UCOMMIT", "C-2", "UJOB", "100", "UVENDOR", "V100", "UDESC", "Rebar");
                Put(company, "JCM_MASTER_COMMITMENT", "UCOMMIT", "C-1", "UJOB", "100", "UVENDOR", "V100", "UDESC", "Concrete");
                // C-3 belongs to another vendor. The two V100 commitments are expected as id and
                // description joined by a space, sorted by commitment id.
                Put(company, "JCM_MASTER_COMMITMENT", "UCOMMIT", "C-3", "UJOB", "100", "UVENDOR", "V900", "UDESC", "Glass");

                var pairs = company.Get<IJCMCommitmentListViewSQLService>().GetByJob("100", "V100");

                Assert.Equal(new[] { "C-1 Concrete", "C-2 Rebar" }, pairs.Select(p => p.Value));
            }
        }
    }
}

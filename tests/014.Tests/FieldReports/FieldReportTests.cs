/*
 * Exercises the field report services end to end against a FieldReportCompany, whose job, cost
 * code, equipment, employee and pay id the helpers rely on. Headers are added through
 * AddFieldReport, and observations are saved with the parent context read back from the store just
 * before each call. That matters because the equipment save refuses a stale DateTimeStamp and
 * finalize is sent the current one. Finalizing, sending to payroll and prefilling act across
 * reports, so several tests build two reports and check what passes between them. Others seed
 * tables directly with CompanyFolder.AddRows for rows the services only read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Logging;
using Shared.Tests;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.WeatherService.Entities.DTOs;
using Xunit;

namespace Tests014.FieldReports
{
    /// <summary>
    /// The field report jobs of part 014 through the container (one class: the tests share the logon session).
    /// </summary>
    public class FieldReportTests
    {
        /// <summary>
        /// Contact ID shared by the contact row and the labor entry in the labor prefill test, so
        /// the prefilled entry can be matched by it.
        /// </summary>
        private const string Pat = "5C7A0E1B-2D3F-4A5B-8C9D-0E1F2A3B4C5D";

        /// <summary>
        /// Saves equipment EX1 with true as the second argument. The parent context defaults to the
        /// one just read from the store; a caller passes its own only to send an altered one, as
        /// the stale stamp test does.
        /// </summary>
        private static PJFREquipmentFull AddEquipment(FieldReportCompany company, double fieldReportIndex, PJFRFieldReportParentContext parent = null)
        {
            return company.Get<IPJFREquipmentFullService>().Save(new PJFREquipmentSave
            {
                Equipment = new PJFREquipment { Equipment = "EX1", Description = "Excavator", Active_Hours = 6, Ownership_or_Rental = "Owned" },
                FieldReportParentContext = parent ?? company.Parent(fieldReportIndex),
            }, true);
        }

        /// <summary>
        /// Saves eight units of pay id REG on cost code 01-100 for the given employee; the employee
        /// record carries only its ID.
        /// </summary>
        private static PJFRPayrollTimeFull AddPayrollTime(FieldReportCompany company, double fieldReportIndex, string employee)
        {
            return company.Get<IPJFRPayrollTimeFullService>().Save(new PJFRPayrollTimeFull
            {
                PayrollTime = new PJFRPayrollTime { PR_Employee_ID = employee, Payroll_Pay_ID = "REG", Units_of_Work = 8, Cost_Code = "01-100", Payroll_Date = new DateTime(2026, 12, 1) },
                Employee = new PRMEmployee { Employee = employee },
                FieldReportParentContext = company.Parent(fieldReportIndex),
            }, true);
        }

        /// <summary>
        /// Saves a Footings work activity on cost code 01-100 with the given percent complete, the
        /// amount the finalize test expects in its JC batch.
        /// </summary>
        private static void AddWorkActivity(FieldReportCompany company, double fieldReportIndex, double percentComplete)
        {
            company.Get<IPJFRWorkActivitiesFullService>().Save(new PJFRWorkActivitiesSave
            {
                Entity = new PJFRWorkActivities { Description = "Footings", Extra = string.Empty, Cost_Code = "01-100", Percent_Complete = percentComplete },
                FieldReportParentContext = company.Parent(fieldReportIndex),
            }, true);
        }

        /// <summary>
        /// Reads the stamp fresh just before finalizing, so the request carries the stamp currently
        /// stored for the report.
        /// </summary>
        private static JCBatch Finalize(FieldReportCompany company, double fieldReportIndex)
        {
            return company.Get<IPJFRFieldReportFullService>().Finalize(new PJFFinalizeRequestDTO { Index = fieldReportIndex, DateTimeStamp = company.Parent(fieldReportIndex).DateTimeStamp });
        }

        [Fact]
        public void Field_report_header_is_added_read_listed_by_job_and_removed()
        {
            using (var company = new FieldReportCompany())
            {
                var service = company.Get<IPJFRFieldReportFullService>();
                PJFRFieldReportFull added = company.AddFieldReport("Day one");
                company.AddFieldReport("Day two");

                // Created_By is filled with the logged-on user although the header was saved
                // without it, and Job comes back joined from job 100.
                PJFRFieldReportFull read = service.Get(added.FieldReport.Field_Report_Index);
                Assert.Equal("Day one", read.FieldReport.Description);
                Assert.Equal("alice", read.FieldReport.Created_By);
                Assert.Equal("Main Street", read.Job.Description);
                // Both headers of job 100 come back in the order they were added.
                Assert.Equal(new[] { "Day one", "Day two" }, service.GetListByJob("100", null).Select(r => r.FieldReport.Description));

                // Removing the header read back leaves only the second report in the full list.
                service.Remove(read);
                Assert.Equal(new[] { "Day two" }, service.GetList(null).Select(r => r.FieldReport.Description));
            }
        }

        [Fact]
        public void Finalize_posts_the_changed_percent_complete_to_JC_and_refuses_unsent_payroll_time()
        {
            using (var company = new FieldReportCompany())
            {
                double withPayroll = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                // Payroll time not yet sent to payroll blocks finalizing: the message names
                // payroll and the report stays unfinalized.
                AddPayrollTime(company, withPayroll, "E1");
                var refused = Assert.Throws<ServiceValidationException>(() => Finalize(company, withPayroll));
                Assert.Contains("payroll", refused.Message, StringComparison.OrdinalIgnoreCase);
                Assert.False(company.Parent(withPayroll).Finalized);

                double frid = company.AddFieldReport("Day two").FieldReport.Field_Report_Index;
                AddWorkActivity(company, frid, 40);
                // A report with only a 40 percent work activity finalizes into a JC batch whose
                // amount is that 40. The batch is then posted separately through the work
                // activities transaction service, with the posting factory from the container.
                JCBatch batch = Finalize(company, frid);

                Assert.True(company.Parent(frid).Finalized);
                Assert.Equal(40.0, batch.Amount);
                JCPostResponseDTO posted = company.Get<IPJFRWorkActivitiesTransactionService>().PostBatch(batch, company.Get<VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory.IJCPostingServiceFactory>());
                Assert.Equal("Success", posted.PostStatus.ToString());
                // A successful post leaves a journal file at the path it reports.
                Assert.True(File.Exists(posted.JournalPath));
            }
        }

        [Fact]
        public void Finalize_needs_the_finalize_task_when_security_is_in_force()
        {
            using (var company = new FieldReportCompany())
            {
                double frid = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                // Turns security on with the field reports task only. Finalize then fails, and the
                // error lists the one task still missing under UserAuthTasks.
                company.Security("MP > Field Reports");

                var refused = Assert.Throws<ServiceValidationException>(() => Finalize(company, frid));
                Assert.Equal(new[] { "MP > Finalize Field Reports" }, (string[])refused.ErrorInfo["UserAuthTasks"]);
                Assert.False(company.Parent(frid).Finalized);

                // Granting the finalize task as well lets the same call finalize the report.
                company.Security("MP > Field Reports", "MP > Finalize Field Reports");
                Finalize(company, frid);
                Assert.True(company.Parent(frid).Finalized);
            }
        }

        [Fact]
        public void Visitor_written_by_the_field_reports_window_reads_back_its_person_visited_and_visiting_company()
        {
            using (var company = new FieldReportCompany())
            {
                double frid = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                CompanyFolder.AddRows(company.Folder, "ABM_MASTER_CONTACT", new[] { "CTID", "CTNAME", "CTTYPE" }, new object[] { PJCompany.Ann, "Ann Architect", (short)1 }, new object[] { PJCompany.Bob, "Bob Builder", (short)1 });
                // Visitor row 50 belongs to this report; the document contact rows below point
                // back to it through DDFRVID and to the report through DDFRID.
                CompanyFolder.AddRows(company.Folder, "PJF_FIELDREPORTS_VISITOR", new[] { "VSID", "VSFRID", "VSNAMES" }, new object[] { 50.0, frid, "Inspector" });
                // The rows 008's contact integrator writes: document type 21 (visitor), usages 25 (person visited) and 24 (visiting company).
                string[] columns = { "DID", "DCTYPE", "DSEQ", "DCID", "DDJOB", "DDTYPE", "DDFRID", "DDFRVID" };
                CompanyFolder.AddRows(company.Folder, "PJD_DOCUMENT_DOCUMENT_CONTACT", columns, new object[] { 50.0, (short)25, 1u, PJCompany.Ann, 1.0, (short)21, frid, 50.0 }, new object[] { 50.0, (short)24, 1u, PJCompany.Bob, 1.0, (short)21, frid, 50.0 });

                // The visitor is looked up by its index, and the names read back come from the
                // contact rows seeded above.
                PJFRVisitorFull visitor = company.Get<IPJFRVisitorFullService>().GetByVisitorIndex(50);

                Assert.Equal("Ann Architect", visitor.PersonVisited.ABContact.Contact_name);
                Assert.Equal("Bob Builder", visitor.VisitingCompany.ABContact.Contact_name);
            }
        }

        [Fact]
        public void Observation_is_saved_listed_counted_and_removed_with_the_entire_report()
        {
            using (var company = new FieldReportCompany())
            {
                double frid = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                PJFREquipmentFull saved = AddEquipment(company, frid);

                // The list is sorted by the Equipment field, and its total row count of one
                // matches the single equipment saved.
                PJFObservationList<PJFREquipmentFull> list = company.Get<IPJFREquipmentFullService>().GetListByFieldReport(new PJFObservationListDTO { frid = frid, SortField = "Equipment" });
                Assert.Equal(1, list.TotalRowCount);
                Assert.Equal("Excavator", list.List.Single().Equipment.Description);
                // The master service and the count service have to see the same single observation
                // as the equipment service.
                Assert.Equal(saved.Equipment.Equipment_Index, company.Get<IPJFRFieldReportMasterService>().GetEquipmentObservations(frid).List.Single().Equipment.Equipment_Index);
                Assert.Equal(1, company.Get<IPJFRObservationCountService>().GetEquipmentObservationCount(frid).Count);

                // Removing the entire report takes its index and the current stamp, and deletes
                // the equipment rows along with the header row.
                company.Get<IPJFRFieldReportMasterService>().RemoveEntireFieldReport(new PJFObservationDeleteDTO { ObservationIndex = frid, FieldReportDateTimeStamp = company.Parent(frid).DateTimeStamp });
                Assert.Empty(company.Rows("PJF_FIELDREPORTS_EQUIPMENT"));
                Assert.Empty(company.Rows("PJF_FIELDREPORTS_FIELD_REPORT"));
            }
        }

        [Fact]
        public void An_observation_saved_against_a_stale_field_report_stamp_is_refused()
        {
            using (var company = new FieldReportCompany())
            {
                double frid = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                PJFRFieldReportParentContext stale = company.Parent(frid);
                // Moving the stamp back five minutes makes it differ from the stored one, so the
                // save is refused and no equipment row is written.
                stale.DateTimeStamp = stale.DateTimeStamp.AddMinutes(-5);

                Assert.Throws<ServiceValidationException>(() => AddEquipment(company, frid, stale));
                Assert.Empty(company.Rows("PJF_FIELDREPORTS_EQUIPMENT"));
            }
        }

        [Fact]
        public void Labor_hours_and_material_units_are_checked_by_their_field_definitions()
        {
            using (var company = new FieldReportCompany())
            {
                // Adds CY to a custom list; the material save at the end uses CY as its unit and
                // passes only if it throws nothing.
                Shared.Tests.CompanyFolder.AddRows(company.Folder, "CTL_TS_CUSTOM_LIST", new[] { "FLDCODE", "CLID", "CLDESC" }, new object[] { (ushort)658, 1u, "CY" });
                double frid = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                // Each call saves a labor entry with only regular hours set, so the hours are the
                // value checked against its field definition.
                Func<double, PJFRLaborFull> labor = hours => company.Get<IPJFRLaborFullService>().Save(
                    new PJFRLaborFull { Labor = new PJFRLabor { Regular_Hours_Worked = hours }, FieldReportParentContext = company.Parent(frid) }, true);

                Assert.Equal(3.5, labor(3.5).Labor.Regular_Hours_Worked);
                // A negative value is refused as signed and a value too large is refused for its
                // format, while three and a half hours is stored as given.
                Assert.Contains("Signed value not allowed", Assert.Throws<ServiceValidationException>(() => labor(-2)).Message);
                Assert.Contains("Field required format not met", Assert.Throws<ServiceValidationException>(() => labor(123456)).Message);
                company.Get<IPJFRMaterialFullService>().Save(new PJFRMaterialFull
                {
                    Material = new PJFRMaterial { Description = "Gravel", Quantity = 2.5, Quantity_UOM = "CY" },
                    FieldReportParentContext = company.Parent(frid),
                }, true);
            }
        }

        [Fact]
        public void A_finalized_report_refuses_new_observations_from_the_mobile_client_and_audits_the_others()
        {
            using (var company = new FieldReportCompany())
            {
                double frid = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                // Once the report is finalized, the equipment helper's save is refused with a
                // message naming Finalized.
                Finalize(company, frid);
                var refused = Assert.Throws<ServiceValidationException>(() => AddEquipment(company, frid));
                Assert.Contains("Finalized", refused.Message);

                // The same save without the second argument is not refused, and the change is
                // logged under the equipment table name.
                company.Get<IPJFREquipmentFullService>().Save(new PJFREquipmentSave
                {
                    Equipment = new PJFREquipment { Equipment = "EX1", Description = "Excavator" },
                    FieldReportParentContext = company.Parent(frid),
                });

                string log = File.ReadAllText(LogEntry.GetLogFilePath(company.Folder));
                Assert.Contains("PJF_FIELDREPORTS_EQUIPMENT", log);
            }
        }

        [Fact]
        public void Payroll_time_is_sent_to_payroll_in_one_batch_and_refused_for_a_terminated_employee()
        {
            using (var company = new FieldReportCompany())
            {
                double frid = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                AddPayrollTime(company, frid, "E1");
                var send = company.Get<IPJFRSendToPayrollService>();
                // PreTransaction is called once, before the same service instance handles both
                // sends below.
                send.PreTransaction();

                // Sends the report's unsent payroll time within the given date range. The single
                // entry comes back marked as sent with batch 000001, and one new time entry row
                // for E1 appears.
                List<PJFRPayrollTimeFull> sent = send.SendToPayroll(frid, new DateTime(2026, 11, 30), new DateTime(2026, 12, 6)).ToList();

                Assert.True(sent.Single().PayrollTime.Sent_to_Payroll);
                Assert.Equal("000001", sent.Single().PayrollTime.App_of_Origin_Batch);
                Assert.Equal("E1", company.Rows("PRT_NEW_TIME_ENTRY").Single()["EMPID"]);

                double other = company.AddFieldReport("Day two").FieldReport.Field_Report_Index;
                AddPayrollTime(company, other, "E1");
                // Gives E1 a termination date earlier than the pay period. The send with a null
                // start date then throws, and the entry stays unsent.
                company.Get<VelreLor.AccountingCore.Interfaces.IPRMEmployeeRepository>().Update(new PRMEmployee { Employee = "E1", Employee_Name = "Pat Doe", Termination_Date = new DateTime(2026, 11, 1) });
                Assert.Throws<ValidationException>(() => send.SendToPayroll(other, null, new DateTime(2026, 12, 6)));
                Assert.False(company.Get<IPJFRPayrollTimeFullService>().GetListByFieldReport(new PJFObservationListDTO { frid = other }).List.Single().PayrollTime.Sent_to_Payroll);
            }
        }

        [Fact]
        public void Weather_is_prefilled_from_the_zip_codes_latest_reading_once_the_disclaimer_is_accepted()
        {
            using (var company = new FieldReportCompany())
            {
                var weather = company.Get<IPJFRWeatherObservationWeatherDataService>();
                var request = new WeatherRequestByZipDTO { Zipcode = "29401" };
                // Before readings and an accepted disclaimer exist in the company folder, the
                // prefill throws.
                Assert.Throws<ValidationException>(() => weather.GetPrefillWeatherDataByZipCode(request));

                var readings = new DataSet("Readings");
                DataTable reading = readings.Tables.Add("Reading");
                foreach (string column in new[] { "ZIPCODE", "CITYNAME", "STATE", "READINGTIME", "WEATHER", "TEMPERATURE_F", "PRECIPITATION_IN" })
                {
                    reading.Columns.Add(column);
                }

                // Two readings for the same zip code. The later one supplies the weather,
                // temperature and city, while precipitation is the sum of both: 0.10 plus 0.05
                // gives 0.15.
                reading.Rows.Add("29401", "Charleston", "SC", "2026-01-05T07:00:00", "Rain", "48", "0.10");
                reading.Rows.Add("29401", "Charleston", "SC", "2026-01-05T13:00:00", "Overcast", "55", "0.05");
                Directory.CreateDirectory(Path.Combine(company.Folder, "Weather"));
                readings.WriteXml(Path.Combine(company.Folder, "Weather", "readings.xml"));
                Directory.CreateDirectory(Path.Combine(company.Folder, "Mobile"));
                // Marks the disclaimer as accepted for the logged-on user, in the Mobile folder
                // the service reads.
                File.WriteAllText(Path.Combine(company.Folder, "Mobile", "weatherdisclaimer.xml"),
                    "<Disclaimers><WeatherDisclaimer><USERNAME>alice</USERNAME><ACCEPTED>true</ACCEPTED></WeatherDisclaimer></Disclaimers>");

                PJFRWeatherObservationPrefillWeatherDataDTO prefill = weather.GetPrefillWeatherDataByZipCode(request);

                Assert.Equal("Overcast", prefill.WeatherSiteConditions.FR_Weather);
                Assert.Equal(55.0, prefill.WeatherSiteConditions.Temperature);
                Assert.Equal(0.15, prefill.WeatherSiteConditions.Precipitation);
                Assert.Equal("Charleston", prefill.City);
            }
        }

        [Fact]
        public void Field_report_queries_find_the_previous_report_and_count_those_with_unsent_payroll_time()
        {
            using (var company = new FieldReportCompany())
            {
                double first = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                AddPayrollTime(company, first, "E1");
                // The second report of job 100 is dated a day later. The first is found as its
                // previous report, and the first itself has none.
                PJFRFieldReportFull second = company.Get<IPJFRFieldReportFullService>().Save(
                    new PJFRFieldReportSave { FieldReport = new PJFRFieldReport { Job = "100", Description = "Day two", Date = new DateTime(2026, 12, 2), FR_Type = "Daily" } }, true);
                var queries = company.Get<IPJFieldReportSQLService>();

                Assert.Equal(first, queries.GetPreviousFieldReport(second.FieldReport.Field_Report_Index).Field_Report_Index);
                Assert.Null(queries.GetPreviousFieldReport(first));
                // Only the first report has unsent payroll time, so the count for job 100 is one.
                // That report's payroll list joins in the employee name.
                Assert.Equal(1, queries.GetUnsentToPayrollFieldReportCount("100"));
                Assert.Equal("Pat Doe", company.Get<IPJFRPayrollSQLService>().GetList(new PJFRObservationListDTO { FRID = first, SortField = "Payroll_Index" }).list.Single().Employee_Name);
            }
        }

        [Fact]
        public void Field_reports_their_observations_and_jobs_are_listed_sorted_by_the_fields_asked()
        {
            using (var company = new FieldReportCompany())
            {
                company.Get<IPJFRFieldReportFullService>().Save(
                    new PJFRFieldReportSave { FieldReport = new PJFRFieldReport { Job = "100", Description = "Walkthrough", Date = new DateTime(2026, 12, 1), FR_Type = "Safety" } }, true);
                double daily = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                company.Get<VelreLor.AccountingCore.Interfaces.IPRMEmployeeRepository>().Add(new PRMEmployee { Employee = "E2", Employee_Name = "Ann Archer" });
                AddPayrollTime(company, daily, "E1");
                AddPayrollTime(company, daily, "E2");
                CompanyFolder.AddRows(company.Folder, "PJM_MASTER_JOB", new[] { "JID", "JNUM", "JSTATUS" }, new object[] { 2.0, "200", (short)3 }, new object[] { 3.0, "300", (short)2 });

                // Sorting by FRType puts Daily before Safety although the Safety report was added
                // first.
                FieldReportListDTO request = new FieldReportListDTO { Job = "100", SortField = "FRType", Status = ReportStatus.All, Columns = new[] { "Job", "FR_Type" } };
                Assert.Equal(new[] { "Daily", "Safety" }, company.Get<IPJFieldReportSQLService>().GetFieldReports(request).list.Select(r => r.FR_Type));
                // A Take of one keeps only the first row after sorting by employee name, so
                // descending returns E1's name and ascending returns E2's.
                var payroll = new PJFRObservationListDTO { FRID = daily, SortField = "Employee_Name", SortDirection = SortDirection.Descending, Take = 1 };
                Assert.Equal("Pat Doe", company.Get<IPJFRPayrollSQLService>().GetList(payroll).list.Single().Employee_Name);
                payroll.SortDirection = SortDirection.Ascending;
                Assert.Equal("Ann Archer", company.Get<IPJFRPayrollSQLService>().GetList(payroll).list.Single().Employee_Name);
                // Jobs 200 and 300 are seeded with statuses 3 and 2; sorting by Job_Status lists
                // job 100 first, then 300, then 200.
                var jobs = company.Get<VelreLor.AccountingServices.Interfaces.Services.IPJMJobSQLService>().Search(new JobSearchDTO { JobStatus = VelreLor.AccountingCore.DTO.Enum.PJJobStatus.All, SortField = "Job_Status" });
                Assert.Equal(new[] { "100", "300", "200" }, jobs.list.Select(j => j.Job));
            }
        }

        [Fact]
        public void Labor_is_prefilled_from_the_previous_report_of_the_same_type()
        {
            using (var company = new FieldReportCompany())
            {
                double daily = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                Shared.Tests.CompanyFolder.AddRows(company.Folder, "ABM_MASTER_CONTACT", new[] { "CTID", "CTNAME", "CTTYPE" }, new object[] { Pat, "Pat Doe", (short)2 });
                company.Get<IPJFRLaborFullService>().Save(new PJFRLaborFull { Employee = new PJContact { ABContact = new ABContact { Contact_ID = Pat } }, Labor = new PJFRLabor { Regular_Hours_Worked = 8 }, FieldReportParentContext = company.Parent(daily) }, true);
                Func<string, int, double> add = (type, day) => company.Get<IPJFRFieldReportFullService>().Save(
                    new PJFRFieldReportSave { FieldReport = new PJFRFieldReport { Job = "100", Date = new DateTime(2026, 12, day), FR_Type = type } }, true).FieldReport.Field_Report_Index;
                // A Safety report sits between the two Daily reports, yet the labor on the new
                // Daily report comes from the first Daily one.
                add("Safety", 2);
                double next = add("Daily", 3);

                // The prefill takes the index as an int, so the double index is cast.
                company.Get<IPJFRLaborPrefillService>().SavePrefillPrevious((int)next);

                // The single prefilled labor entry carries the same contact ID as the one saved on
                // the first report.
                Assert.Equal(Pat, company.Get<IPJFRLaborFullService>().GetListByFieldReport(new PJFObservationListDTO { frid = next }).List.Single().Employee.ABContact.Contact_ID);
            }
        }

        [Fact]
        public void Work_activities_are_prefilled_from_the_previous_report()
        {
            using (var company = new FieldReportCompany())
            {
                double first = company.AddFieldReport("Day one").FieldReport.Field_Report_Index;
                AddWorkActivity(company, first, 40);
                double second = company.Get<IPJFRFieldReportFullService>().Save(
                    new PJFRFieldReportSave { FieldReport = new PJFRFieldReport { Job = "100", Description = "Day two", Date = new DateTime(2026, 12, 2), FR_Type = "Daily" } }, true).FieldReport.Field_Report_Index;

                // Copies the first report's work activity onto the second; the description and
                // cost code read back match the activity saved at 40 percent.
                company.Get<IPJFRWorkActivitiesPrefillService>().SavePrefillPrevious((int)second, null);

                PJFRWorkActivitiesFull prefilled = company.Get<IPJFRWorkActivitiesFullService>().GetListByFieldReport(new PJFObservationListDTO { frid = second }).List.Single();
                Assert.Equal("Footings", prefilled.Entity.Description);
                Assert.Equal("01-100", prefilled.Entity.Cost_Code);
            }
        }
    }
}

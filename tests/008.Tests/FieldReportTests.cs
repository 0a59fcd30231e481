/*
 * Tests the field report data manager end to end, each test on a fresh Company. A report is made
 * with NewReport or saved with SavedReport, reopened through Open by its FRID, changed and saved,
 * and the result is checked in the store through Company.Table. Save(false) writes the report, and
 * Save(true) is used where FRFIN is set and the report posts to job cost. The other tests call the
 * section prefill, field reports, key factory and payroll services directly against the same
 * company.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.ELNETIA.Provider;
using Sage.ELNETIA.FieldReportsBusiness;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Xunit;

namespace FieldReports.Tests
{
    public class FieldReportTests
    {
        [Fact]
        public void New_PrefillsTheReportFromTheAgents_AndSaveWritesIt()
        {
            Company company = new Company();
            using (FieldReportDataManager manager = company.NewReport())
            {
                DataRow header = manager.ParentRow;
                // In an empty company the first report gets FRID 1.0, and the type is Daily
                // because that row of custom list field 585 has CLDEF true.
                Assert.Equal(1.0, header["FRID"]);
                Assert.Equal(DateTime.Today, header["FRDATE"]);
                Assert.Equal("Daily", header["FRTYPE"]);
                Assert.Equal(false, header["FRFIN"]);

                // FRJOB has to be set before saving; Save_RefusesAReportWithoutAJob shows the
                // refusal otherwise.
                header["FRJOB"] = "100";
                manager.Save(false);
            }

            // Single proves exactly one header row was written, and FRCRBY is the user the Company
            // logged on with.
            DataRow stored = Assert.Single(company.Table("PJF_FIELDREPORTS_FIELD_REPORT").Rows.Cast<DataRow>());
            Assert.Equal("100", stored["FRJOB"]);
            Assert.Equal("tester", stored["FRCRBY"]);
        }

        [Fact]
        public void Reload_ShowsTheSavedSections_WithTheirJobCostValues()
        {
            Company company = new Company();
            double id = company.SavedReport(40.0);

            using (FieldReportDataManager manager = company.Open(id))
            {
                // The report was saved with one activity row, so exactly one comes back on
                // reopening.
                DataRow activity = Assert.Single(manager.ParentRow.Table.DataSet.Tables["FieldReportWorkActivitiesAndProgress"].Rows.Cast<DataRow>());
                Assert.Equal(40.0, activity["WRPCTCP"]);
                // CurrentProductionUnitsInPlace is the job cost code's PPUIPLC of 10.0, not the
                // report's own 25.0 units, and FRJOBNAME is the PM job's JNAME.
                Assert.Equal(10.0, activity["CurrentProductionUnitsInPlace"]);
                Assert.Equal("Bridge", manager.ParentRow["FRJOBNAME"]);
            }
        }

        [Fact]
        public void Finalize_PostsTheProgressToJC_AndWritesTheAuditLog()
        {
            Company company = new Company();
            double id = company.SavedReport(60.0);

            using (FieldReportDataManager manager = company.Open(id))
            {
                // FRFIN set to true together with Save(true) is what posts the activity to job
                // cost.
                manager.ParentRow["FRFIN"] = true;
                manager.Save(true);
            }

            DataRow costCode = company.Table("JCM_MASTER_COST_CODE").Rows[0];
            // Cost code 1000 takes the report's 60.0 percent and its 25.0 production units,
            // replacing the 0.0 and 10.0 the Company stored.
            Assert.Equal(60.0, costCode["PPCTCP"]);
            Assert.Equal(25.0, costCode["PPUIPLC"]);
            // One activity row yields two rows in the current transaction table, and the log under
            // the company folder's Log directory names the report by its id.
            Assert.Equal(2, company.Table("JCT_CURRENT_TRANSACTION").Rows.Count);
            Assert.Contains("Begin Logging Field Report " + id, File.ReadAllText(Path.Combine(company.Folder, "Log", "log.xml")));
        }

        [Fact]
        public void Delete_RemovesTheReportAndItsSections()
        {
            Company company = new Company();
            double id = company.SavedReport(40.0);

            using (FieldReportDataManager manager = company.Open(id))
            {
                // Delete runs on a reopened, stored report; afterwards both the header table and
                // the work activity table still exist but hold no rows.
                manager.Delete();
            }

            Assert.Empty(company.Table("PJF_FIELDREPORTS_FIELD_REPORT").Rows);
            Assert.Empty(company.Table("PJF_FIELDREPORTS_WORK_ACTIVITIES").Rows);
        }

        [Fact]
        public void Prefill_CopiesTheSectionOfThePreviousReportOfTheJobAndType()
        {
            Company company = new Company();
            // Two Daily reports of job 100: the first with 40.0 percent, the second with 0.0, and
            // the second is the one opened and prefilled.
            company.SavedReport(40.0);
            double id = company.SavedReport(0.0);

            using (FieldReportDataManager manager = company.Open(id))
            {
                DataTable activities = manager.ParentRow.Table.DataSet.Tables["FieldReportWorkActivitiesAndProgress"];
                SectionPrefillService prefill = manager.sectionPrefillService;
                // Only WRCC and WRPCTCP are copied, and the parameters name job 100, type Daily
                // and the open report's id, so the 40.0 shows the copy came from the first report.
                prefill.SetPrefillColumns(activities.TableName, new[] { "WRCC", "WRPCTCP" });
                prefill.SetParameters("100", "Daily", id);
                // The view shows the activity rows whose WRFRID matches the header's FRID, in
                // their current state.
                SortableDataView view = new SortableDataView(manager.ParentRow, "FRID", activities.TableName, "WRFRID", null, DataViewRowState.CurrentRows);

                // The callback passed here returns true every time it is asked.
                Assert.True(prefill.PrefillSection(view, activities.TableName, manager.taskSession, () => true));

                // Filtering on Added skips the row loaded with the report, so exactly one row was
                // copied, and it carries the first report's 40.0.
                DataRow copied = Assert.Single(activities.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added));
                Assert.Equal(40.0, copied["WRPCTCP"]);
            }
        }

        [Fact]
        public void JobUsed_TellsWhetherAReportUsesTheJob()
        {
            Company company = new Company();
            company.SavedReport(40.0);

            // This company has only job 100, so no report can use 200.
            Assert.True(new FieldReportsServices().IsJobUsedOnFieldReport("100"));
            Assert.False(new FieldReportsServices().IsJobUsedOnFieldReport("200"));
        }

        [Fact]
        public void Save_RefusesAReportWithoutAJob()
        {
            using (FieldReportDataManager manager = new Company().NewReport())
            {
                // The refusal is an exception that names the column at fault.
                RowColumnException refused = Assert.Throws<RowColumnException>(() => manager.Save(false));
                Assert.Equal("FRJOB", refused.ColumnName);
            }
        }

        [Fact]
        public void Save_RefusesPayrollTimeWithoutAnEmployee()
        {
            Company company = new Company();
            using (FieldReportDataManager manager = company.NewReport())
            {
                manager.ParentRow["FRJOB"] = "100";
                // A payroll time row with a pay ID and a cost code but no employee.
                DataTable time = manager.ParentRow.Table.DataSet.Tables["FieldReportPayrollTime"];
                DataRow row = time.NewRow();
                row["PRFRID"] = manager.ParentRow["FRID"];
                row["PRTPID"] = "REG";
                row["PRCC"] = "1000";
                time.Rows.Add(row);

                FieldReportPayrollDataValidationException refused = Assert.Throws<FieldReportPayrollDataValidationException>(() => manager.Save(false));
                // The missing column comes back in the exception's Data under COLUMN, and the
                // store still gives no report table, so the refused save wrote nothing.
                Assert.Equal("PREMPID", refused.Data["COLUMN"]);
                Assert.Null(company.Table("PJF_FIELDREPORTS_FIELD_REPORT"));
            }
        }

        [Fact]
        public void Save_RefusesAContactThatIsNotInTheAddressBook()
        {
            Company company = new Company();
            using (FieldReportDataManager manager = company.NewReport())
            {
                manager.ParentRow["FRJOB"] = "100";
                // This company has no Address Book contacts, so any contact id is unknown here.
                manager.ParentRow["FRPREP"] = "99999999-2222-3333-4444-555555555555";

                FieldReportSaveException refused = Assert.Throws<FieldReportSaveException>(() => manager.Save(false));
                Assert.Contains("prepared by does not exist", refused.Message);
            }
        }

        [Fact]
        public void Save_AddsTheReportsContactsToTheJobContactList_WhenAsked()
        {
            Company company = new Company();
            const string contact = "11111111-2222-3333-4444-555555555555";
            company.AddRows("ABM_MASTER_CONTACT", new[] { "CTID", "CTNAME", "CTTYPE" }, new object[] { contact, "Pat Jones", (short)2 });
            using (FieldReportDataManager manager = company.NewReport())
            {
                manager.ParentRow["FRJOB"] = "100";
                manager.ParentRow["FRPREP"] = contact;
                // With NeedSaveContactsToJCL left unset, the save leaves the job contact list
                // table unwritten; only the second save, with it set, adds the contact.
                manager.Save(false);
                Assert.Null(company.Table("PJM_MASTER_JOB_CONTACT_LIST"));

                manager.NeedSaveContactsToJCL = true;
                manager.Save(false);
            }

            DataRow listed = Assert.Single(company.Table("PJM_MASTER_JOB_CONTACT_LIST").Rows.Cast<DataRow>());
            // JCLJID is the PM job's JID, 1.0 for job 100, not the job number.
            Assert.Equal(1.0, listed["JCLJID"]);
            Assert.Equal(contact, listed["JCLCNID"]);
        }

        [Fact]
        public void JobChange_AfterTheReportsContactWasCleared_IsSaved()
        {
            Company company = new Company();
            const string contact = "11111111-2222-3333-4444-555555555555";
            company.AddRows("ABM_MASTER_CONTACT", new[] { "CTID", "CTNAME", "CTTYPE" }, new object[] { contact, "Pat Jones", (short)2 });
            company.AddRows("PJM_MASTER_JOB", new[] { "JID", "JNUM", "JNAME", "JSTATUS", "JDUAL" }, new object[] { 2.0, "200", "Road", (short)2, true });
            company.AddRows("JCM_MASTER_JOB", new[] { "JOB", "JDESC", "JSTATUS", "JPCTCP", "JCERT" }, new object[] { "200", "Road", (short)2, 0.0, (short)2 });
            double id;
            using (FieldReportDataManager manager = company.NewReport())
            {
                manager.ParentRow["FRJOB"] = "100";
                manager.ParentRow["FRPREP"] = contact;
                manager.Save(false);
                id = (double)manager.ParentRow["FRID"];
            }

            using (FieldReportDataManager manager = company.Open(id))
            {
                // The contact is cleared before the job changes to 200, which exists in both PM
                // and JC.
                manager.ParentRow["FRPREP"] = "";
                manager.ParentRow["FRJOB"] = "200";
                manager.Save(false);
            }

            Assert.Equal("200", company.Table("PJF_FIELDREPORTS_FIELD_REPORT").Rows[0]["FRJOB"]);
            // The document contact table exists, yet no row is left for the cleared contact.
            Assert.Empty(company.Table("PJD_DOCUMENT_DOCUMENT_CONTACT").Rows);
        }

        [Fact]
        public void Save_OfAReportFinalizedBefore_IsRefusedUnlessItIsFinalizedAgain()
        {
            Company company = new Company();
            double id = company.SavedReport(40.0);
            using (FieldReportDataManager manager = company.Open(id))
            {
                // The report is finalized first, so its stored FRFIN is true.
                manager.ParentRow["FRFIN"] = true;
                manager.Save(true);
            }

            using (FieldReportDataManager manager = company.Open(id))
            {
                // Clearing FRFIN and saving without finalizing is refused, and the stored report
                // keeps FRFIN true.
                manager.ParentRow["FRFIN"] = false;

                Assert.Throws<FieldReportSaveNotAllowedException>(() => manager.Save(false));
                Assert.Equal(true, company.Table("PJF_FIELDREPORTS_FIELD_REPORT").Rows[0]["FRFIN"]);
            }
        }

        [Fact]
        public void KeyFactory_GivesTheNextIdOfTheName()
        {
            Company company = new Company();
            // The key factory row holds the last id given out for a name: 41 for Document.
            company.AddRows("PJM_MASTER_KEY_FACTORY", new[] { "KFNAME", "KFID" }, new object[] { "Document", 41.0 });

            // Each call gets its own WorkingSet. Document yields 41 + 1 = 42, a name with no row
            // starts at 1.0, and the stored KFID moves to 42.
            double first = new KeyFactoryService().GetNextId("Document", new WorkingSet());
            double other = new KeyFactoryService().GetNextId("Other", new WorkingSet());

            Assert.Equal(42.0, first);
            Assert.Equal(1.0, other);
            Assert.Equal(42.0, company.Table("PJM_MASTER_KEY_FACTORY").Select("KFNAME = 'Document'")[0]["KFID"]);
        }
        [Fact]
        public void SendPayroll_WritesThePRTimeInABatch_AndMarksTheRowsSent()
        {
            Company company = new Company();
            using (FieldReportDataManager manager = company.NewReport())
            {
                // A complete time row: employee E1, pay ID REG and cost code 1000 all exist in the
                // Company, with 8 units.
                manager.ParentRow["FRJOB"] = "100";
                DataTable time = manager.ParentRow.Table.DataSet.Tables["FieldReportPayrollTime"];
                DataRow row = time.NewRow();
                row["PRFRID"] = manager.ParentRow["FRID"];
                row["PREMPID"] = "E1";
                row["PRTPID"] = "REG";
                row["PRCC"] = "1000";
                row["PRUNITS"] = 8.0;
                time.Rows.Add(row);
                PayrollService payroll = new PayrollService();
                // Validation runs before the send and throws on an incomplete row, as
                // SendPayroll_RefusesTimeWithoutAPayID shows.
                payroll.ValidatePRDataBeforeSendingTransactions(manager);

                payroll.SendTransactionsToPayroll(manager, DateTime.MinValue, DateTime.Today);
                try
                {
                    payroll.CleanUp();
                }
                catch (ArgumentException)
                {
                    // The batch is closed before the clean-up releases the PR objects as COM objects; here the
                    // suite manager and transaction manager are not COM objects, so the release refuses them.
                }

                // The row is marked sent with its batch number "1", one more than the SLSTBAT of
                // "0" the Company stored; the PR time table then holds the one row, and the batch
                // header is closed.
                Assert.Equal(true, row["PRSENT"]);
                Assert.Equal("1", row["PRTOBAT"]);
            }

            DataRow sent = Assert.Single(company.Table("PRT_NEW_TIME").Rows.Cast<DataRow>());
            Assert.Equal("E1", sent["TEMPID"]);
            Assert.Equal(8.0, sent["TUNITS"]);
            Assert.Equal(true, company.Table("PRX_BATCH_HEADER").Rows[0]["XCLOSED"]);
            Assert.Equal("1", company.Table("PJM_MASTER_PROCESSING_CONTROLS").Rows[0]["SLSTBAT"]);
        }

        [Fact]
        public void PayrollTime_WithAPayIDNotOnFile_LeavesTheCategoryUnset()
        {
            Company company = new Company();
            DataTable settings = company.Table("JCM_MASTER_SETTINGS");
            // CCATUSG is turned on and saved through the store before the report is made, so that
            // the pay ID fills the category.
            settings.Rows[0]["CCATUSG"] = (byte)1;
            CompanyStore.Open(company.Folder).Save(settings);
            using (FieldReportDataManager manager = company.NewReport())
            {
                DataTable time = manager.ParentRow.Table.DataSet.Tables["FieldReportPayrollTime"];
                DataRow row = time.NewRow();
                time.Rows.Add(row);

                // OT is not a pay ID in PRS_SYSTEM_PAY, so PRCAT stays an empty string; REG then
                // brings its PCAT of L.
                row["PRTPID"] = "OT";
                Assert.Equal("", row["PRCAT"]);
                row["PRTPID"] = "REG";
                Assert.Equal("L", row["PRCAT"]);
            }
        }

        [Fact]
        public void WeatherTemperature_Cleared_IsAccepted()
        {
            using (FieldReportDataManager manager = new Company().NewReport())
            {
                DataTable weather = manager.ParentRow.Table.DataSet.Tables["FieldReportWeatherSiteCondition"];
                DataRow row = weather.NewRow();
                row["WTFRID"] = manager.ParentRow["FRID"];
                weather.Rows.Add(row);

                // Temperature and precipitation can both be cleared to DBNull on a new row without
                // the row refusing the change.
                row["WTTMP"] = DBNull.Value;
                row["WTPRCPT"] = DBNull.Value;
                Assert.True(row.IsNull("WTTMP"));
            }
        }

        [Fact]
        public void SendPayroll_RefusesTimeWithoutAPayID()
        {
            Company company = new Company();
            using (FieldReportDataManager manager = company.NewReport())
            {
                DataTable time = manager.ParentRow.Table.DataSet.Tables["FieldReportPayrollTime"];
                DataRow row = time.NewRow();
                // The row has an employee and units but no pay ID, job or report id, and the
                // validation names PRTPID.
                row["PREMPID"] = "E1";
                row["PRUNITS"] = 8.0;
                time.Rows.Add(row);

                FieldReportPayrollDataValidationException refused = Assert.Throws<FieldReportPayrollDataValidationException>(() => new PayrollService().ValidatePRDataBeforeSendingTransactions(manager));
                Assert.Equal("PRTPID", refused.Data["COLUMN"]);
            }
        }
    }
}

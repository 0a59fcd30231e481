/*
 * Drives the job cost services, resolved from a throwaway company, through set-up, entry and
 * posting, and then checks the rows left in the company's tables. Each test builds its company
 * with Job(), which adds job 100, its extra A, and the standard cost code 01-100 with categories L
 * and M. Most tests then call CostCode to copy that standard onto the job before entering
 * anything. A transaction is entered into a batch made by the batch service and reaches
 * JCT_CURRENT_TRANSACTION only once PostJCBatch runs, so the batch tests keep the order: create
 * batch, add transaction, post.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA.Provider;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The JC transaction jobs through the container: cost codes from standards, transactions and batches,
    /// posting, change management, percent complete, commitments; and the checks they rest on.
    /// </summary>
    public class JCTransactionTests
    {
        /// <summary>
        /// The job has no cost code yet. CreateCostCode takes job and extra by ref and is expected
        /// to copy the description and both categories from the standard, leaving one cost code row
        /// and two category rows.
        /// </summary>
        [Fact]
        public void A_cost_code_missing_on_the_job_is_created_from_its_standard_with_its_categories()
        {
            using (var company = Job())
            {
                // Passed by ref below, so they must be locals; their values after the call are not
                // checked.
                string job = "100";
                string extra = "A";

                var created = company.Get<IJCCostCodeService>().CreateCostCode(ref job, ref extra, "01-100", company.Get<ITaskSecurityService>());

                Assert.Equal("Site work", created.Description);
                Assert.Single(company.Rows("JCM_MASTER_COST_CODE"));
                // Sorting first makes the comparison independent of the order in which the
                // category rows come back.
                Assert.Equal(new[] { "L", "M" }, company.Rows("JCM_MASTER_CATEGORY").Select(r => r["CAT"]).OrderBy(c => c));
            }
        }

        [Fact]
        public void A_cost_code_in_no_standard_is_refused_in_the_companys_term()
        {
            using (var company = Job())
            {
                // Adds a terminology row whose description is 'Phase'; the error message below is
                // expected to use that word for the cost code.
                Shared.Tests.CompanyFolder.AddRows(company.Folder, "CTL_TS_SECTIONS", new[] { "FLDCODE", "SECTION", "CNDESC" }, new object[] { (ushort)18, "0", "Phase" });
                string job = "100";
                string extra = "A";

                // 09-999 is not in the standard table set up by Job(), so creation must fail with
                // a DataException.
                var error = Assert.Throws<DataException>(() => company.Get<IJCCostCodeService>().CreateCostCode(ref job, ref extra, "09-999", company.Get<ITaskSecurityService>()));

                Assert.StartsWith("Phase '09-999' is not in the Standard Phase table.", error.Message);
            }
        }

        [Fact]
        public void A_transaction_is_entered_in_a_batch_and_posted_with_a_journal()
        {
            using (var company = Job())
            {
                // The cost code must exist on the job before a transaction can be entered against
                // it.
                CostCode(company);
                var batches = company.Get<IJCTBatchService>();
                JCBatch batch = batches.CreateBatchForJCTransaction();
                company.Get<IJCTransactionService>().CreateJCTransaction(Estimate("100", 250.5), batch);
                // Records a count of one and a total of 250.5, matching the single transaction
                // added above; the batch is passed by ref so the service can update it.
                batches.UpdateBatchTotals(ref batch, 1, 250.5);

                string error;
                string journal;
                // PostJCBatch reports through its return status and two out values: an error text,
                // expected empty on success, and the path of the journal file, which must exist
                // afterwards.
                JCPostStatus status = batches.PostJCBatch(batch.PrimaryKey, company.Get<IJCPostingServiceFactory>(), out error, out journal);

                Assert.Equal(JCPostStatus.Success, status);
                Assert.Equal(string.Empty, error);
                Assert.True(File.Exists(journal));
                // Single also proves that exactly one current transaction exists after posting.
                DataRow posted = company.Rows("JCT_CURRENT_TRANSACTION").Single();
                Assert.Equal(250.5, posted["TAMOUNT"]);
                // Posting is expected to clear the batch out of the new-batch table.
                Assert.Empty(company.Rows("JCT_NEW_BATCH"));
            }
        }

        [Fact]
        public void Change_management_activity_becomes_a_posted_transaction()
        {
            using (var company = Job())
            {
                CostCode(company);
                // The activity type is cast from the number 3; the posted row's TRANTYP is
                // expected to hold the same number, and ChangeMgmtRef1 is expected in TREF1.
                var activity = new ChgMgmtActivity { ActivityType = (ChgMgmtActivity.ActivityTypeEnum)3, Job = "100", Extra = "A", CostCode = "01-100", Category = "M", Description = "CO 1", Amount = 99, ChangeMgmtRef1 = "CO-1", ChangeMgmtURL = "http://localhost/co1", TransactionDate = new DateTime(2026, 12, 2) };
                // PostActivity is set so that this one ProcessChangeManagement call is expected to
                // leave a posted current transaction, with no batch made by the test.
                var change = new ChangeManagement { ChgMgmtActivities = new[] { activity }, PostActivity = true, NewJCTRawName = "new", CurrentJCTRawName = "current" };

                JCPostStatus status = company.Get<IChgMgmtService>().ProcessChangeManagement(change, company.Get<IJCPostingServiceFactory>());

                Assert.Equal(JCPostStatus.Success, status);
                DataRow posted = company.Rows("JCT_CURRENT_TRANSACTION").Single();
                Assert.Equal((short)3, posted["TRANTYP"]);
                Assert.Equal("CO-1", posted["TREF1"]);
            }
        }

        [Fact]
        public void Posted_percent_complete_is_read_back_for_the_category()
        {
            using (var company = Job())
            {
                CostCode(company);
                var batches = company.Get<IJCTBatchService>();
                JCBatch batch = batches.CreateBatchForJCTransaction();
                // Starting sequence, handed by ref to the percent-complete call.
                uint sequence = 0;
                var activity = new PJFRWorkActivities { Extra = "A", Cost_Code = "01-100", Category = "M", Description = "Forms", Percent_Complete = 40 };

                // Turns the activity's 40 percent into a transaction for job 100 in the given
                // batch.
                company.Get<IJCTransactionService>().CreateJCTransactionForPJFRPercentComplete(activity, "100", DateTime.Today, batch, 1, ref sequence);
                string error;
                string journal;
                // The post status is not asserted here; the read-back below is what shows the
                // posting took effect.
                batches.PostJCBatch(batch.PrimaryKey, company.Get<IJCPostingServiceFactory>(), out error, out journal);

                // Reading 40 back for job 100, extra A, cost code 01-100 and category M shows the
                // percent reached the posted data.
                Assert.Equal(40, company.Get<IJCPercentCompleteAndProductionUnitsInPlaceService>().GetPercentComplete("100", "A", "01-100", "M"));
            }
        }

        [Fact]
        public void Commitment_item_numbers_follow_the_last_item_and_the_items_are_listed()
        {
            using (var company = Job())
            {
                CompanyStore store = CompanyStore.Open(company.Folder);
                DataTable commitments = store.GetTable("JCM_MASTER_COMMITMENT", true);
                // Positional values fill the table's first columns in order.
                commitments.Rows.Add("C-1", "100", "V-1");
                store.Save(commitments);
                DataTable items = store.GetTable("JCM_MASTER_COMMITMENT_ITEM", true);
                // Adds a row of the table's default values, then sets by name the three columns
                // the test relies on.
                items.Rows.Add(items.NewRow().ItemArray);
                items.Rows[0]["CICOMMITMENT"] = "C-1";
                items.Rows[0]["CIITEMNUMBER"] = (ushort)4;
                items.Rows[0]["CIDESCRIPTION"] = "Rebar";
                store.Save(items);

                // With item 4 stored as the last one, the next number is expected to be 4 + 1 = 5.
                ushort next = company.Get<IJCMCommitmentItemService>().GetAndIncrementLastItemNumber("C-1");

                Assert.Equal(5, next);
                Assert.Equal(new[] { "Rebar" }, company.Get<IJCCommitmentService>().GetCommitmentItemList("C-1").Select(i => i.Description));
            }
        }

        [Fact]
        public void A_transaction_on_a_job_not_in_JC_is_refused()
        {
            using (var company = Job())
            {
                JCBatch batch = company.Get<IJCTBatchService>().CreateBatchForJCTransaction();

                // Job 999 is not in JC, so entry fails and no row may reach the new-transaction
                // table.
                var error = Assert.Throws<DataException>(() => company.Get<IJCTransactionService>().CreateJCTransaction(Estimate("999", 10), batch));

                Assert.Contains("'999' does not exist", error.Message);
                Assert.Empty(company.Rows("JCT_NEW_TRANSACTION"));
            }
        }

        [Fact]
        public void An_estimate_on_a_closed_job_is_refused_when_the_controls_prohibit_it()
        {
            using (var company = Job())
            {
                CostCode(company);
                CompanyStore store = CompanyStore.Open(company.Folder);
                DataTable jobs = store.GetTable("JCM_MASTER_JOB", false);
                // Changes the only job row's status and turns on SPROHCJ in a fresh settings row;
                // with both in place, entry is expected to fail with 'is closed'.
                jobs.Rows[0]["JSTATUS"] = (short)3;
                store.Save(jobs);
                DataTable settings = store.GetTable("JCM_MASTER_SETTINGS", true);
                settings.Rows.Add(settings.NewRow());
                settings.Rows[0]["SPROHCJ"] = true;
                store.Save(settings);
                JCBatch batch = company.Get<IJCTBatchService>().CreateBatchForJCTransaction();

                var error = Assert.Throws<DataException>(() => company.Get<IJCTransactionService>().CreateJCTransaction(Estimate("100", 10), batch));

                Assert.Contains("is closed", error.Message);
            }
        }

        [Fact]
        public void Posting_needs_the_named_task_when_security_is_in_force()
        {
            using (var company = Job())
            {
                CostCode(company);
                var batches = company.Get<IJCTBatchService>();
                JCBatch batch = batches.CreateBatchForJCTransaction();
                company.Get<IJCTransactionService>().CreateJCTransaction(Estimate("100", 5), batch);
                string error;
                string journal;

                company.Security("JC > Setup");
                Assert.Equal(JCPostStatus.NoSecurity, batches.PostJCBatch(batch.PrimaryKey, company.Get<IJCPostingServiceFactory>(), out error, out journal));
                Assert.Empty(company.Rows("JCT_CURRENT_TRANSACTION"));

                // Once the posting task is granted, the same batch posts, which shows the first
                // refusal left it intact.
                company.Security("JC > Post Entries");
                Assert.Equal(JCPostStatus.Success, batches.PostJCBatch(batch.PrimaryKey, company.Get<IJCPostingServiceFactory>(), out error, out journal));
                Assert.Single(company.Rows("JCT_CURRENT_TRANSACTION"));
            }
        }

        // A company with job 100, its extra A, the standard cost code 01-100 and its standard categories L and M.
        private static Company Job()
        {
            var company = new Company();
            // Each AddAsync is waited on, so every record exists before the next one depends on it
            // and before the test body runs.
            company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
            company.Get<IExtraService>().AddAsync(new JCJobExtra { PrimaryKey = new JCJobExtraKey { Job = "100", Extra = "A" }, Job = "100", Description = "Phase A", Status = 1 }).Wait();
            company.Get<IStandardCategoryService>().AddAsync(new JCStandardCategory { Category = "L", Description = "Labor" }).Wait();
            company.Get<IStandardCategoryService>().AddAsync(new JCStandardCategory { Category = "M", Description = "Material" }).Wait();
            // Category1 and Category2 tie the standard cost code to L and M, which CreateCostCode
            // copies onto the job.
            company.Get<IStandardCostCodeService>().AddAsync(new JCStandardCostCode { CostCode = "01-100", Description = "Site work", Category1 = "L", Category2 = "M" }).Wait();
            return company;
        }

        /// <summary>
        /// Makes the same call the first test checks; callers use it only for its effect and ignore
        /// the returned cost code.
        /// </summary>
        private static void CostCode(Company company)
        {
            string job = "100";
            string extra = "A";
            company.Get<IJCCostCodeService>().CreateCostCode(ref job, ref extra, "01-100", company.Get<ITaskSecurityService>());
        }

        /// <summary>
        /// Builds an estimated total for extra A, cost code 01-100 and category M. Only job and
        /// amount vary, so passing a job other than 100 exercises the not-in-JC check.
        /// </summary>
        private static JCTransaction Estimate(string job, double amount)
        {
            return new JCTransaction { Job = job, Extra = "A", CostCode = "01-100", Category = "M", TransactionType = JCTransactionTypes.Estimated, AmountType = JCAmountTypes.Total, Amount = amount, Description = "Estimate", Sequence = 1, TransactionDate = new DateTime(2026, 12, 1) };
        }
    }
}

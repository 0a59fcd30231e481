/*
 * Runs the JC setup services against a fresh Company in each test: jobs, extras, cost codes,
 * categories, standard categories and cost codes, and lien waiver checks. Async calls are waited
 * on with Wait or Result, so a failure reaches the test wrapped in an AggregateException. Some
 * tests shape the store first. The job custom table gets its JUSITE column, and lien waiver and
 * secondary vendor rows are added directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA.Provider;
using Sage.Logging;
using Shared.Tests;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.JC.Common;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The JC setup jobs (jobs, extras, cost codes, categories, standards) through the container.
    /// </summary>
    public class JCSetupTests
    {
        [Fact]
        public void Job_is_added_listed_given_custom_fields_audited_and_removed()
        {
            using (var company = new Company())
            {
                CompanyStore store = CompanyStore.Open(company.Folder);
                // Adds the JUSITE column to the job custom table and saves it, so the fields read
                // for job 100 below include a JUSITE entry.
                DataTable custom = store.GetTable("JCM_MASTER_JOB_CUSTOM", true);
                custom.Columns.Add("JUSITE", typeof(string));
                store.Save(custom);
                var jobs = company.Get<IJCJobService>();

                jobs.AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                // Reads the job's current custom fields, changes one value and writes the whole
                // set back.
                CustomFields fields = jobs.GetCustomFieldsAsync("100").Result;
                fields.Fields["JUSITE"].CurrentValue = "North lot";
                jobs.SetCustomFieldsAsync("100", fields).Wait();
                // Writes the audit entry for the added job, which the log check below finds as the
                // table, the key and Added.
                jobs.AuditAddedAsync("100", new List<Tuple<string, string>> { Tuple.Create("Description", "Main Street") }).Wait();

                Assert.Equal("Main Street", jobs.GetAsync("100").Result.Description);
                Assert.Equal(new[] { "100" }, jobs.GetSubset().Select(j => j.Job));
                Assert.Equal("North lot", jobs.GetCustomFieldsAsync("100").Result.Fields["JUSITE"].CurrentValue);
                string log = File.ReadAllText(LogEntry.GetLogFilePath(company.Folder));
                Assert.Contains("JCM_MASTER_JOB 100 Added", log);

                // Removing the job and removing its custom fields are separate calls; after both,
                // the job reads back as null and the custom table is empty.
                jobs.RemoveAsync("100").Wait();
                jobs.RemoveCustomFieldsAsync("100").Wait();
                Assert.Null(jobs.GetAsync("100").Result);
                Assert.Empty(company.Rows("JCM_MASTER_JOB_CUSTOM"));
            }
        }

        [Fact]
        public void Adding_the_same_job_twice_is_refused_as_a_duplicate_key()
        {
            using (var company = new Company())
            {
                var jobs = company.Get<IJCJobService>();
                jobs.AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();

                // Wait wraps the failure, so the duplicate key ConstraintException is the inner
                // exception, and the stored job keeps its first description.
                var error = Assert.Throws<AggregateException>(() => jobs.AddAsync(new JobAllFields { Job = "100", Description = "Again" }).Wait());

                Assert.IsType<ConstraintException>(error.InnerException);
                Assert.Contains("Duplicate", error.InnerException.Message);
                Assert.Equal("Main Street", jobs.GetAsync("100").Result.Description);
            }
        }

        [Fact]
        public void Job_keeps_its_city_and_security_ID_and_under_security_a_job_of_another_role_is_denied()
        {
            using (var company = new Company())
            {
                var jobs = company.Get<IJCJobService>();
                jobs.AddAsync(new JobAllFields { Job = "100", Description = "Main Street", City = "Springfield", SecurityID = "Managers" }).Wait();
                jobs.AddAsync(new JobAllFields { Job = "200", Description = "Harbour" }).Wait();
                JobAllFields job = jobs.GetAsync("100").Result;
                job.City = "Shelbyville";
                // Updating the city keeps the security ID set when the job was added.
                jobs.UpdateAsync(job).Wait();

                Assert.Equal("Shelbyville", jobs.GetAsync("100").Result.City);
                Assert.Equal("Managers", jobs.GetAsync("100").Result.SecurityID);
                Assert.False(jobs.JobRLSAccessDeniedAsync("100").Result);
                // Before security is on, job 100 is not denied. Once it is, job 100 with security
                // ID Managers is denied, while job 200, added without one, is not.
                company.Security();
                Assert.True(jobs.JobRLSAccessDeniedAsync("100").Result);
                Assert.False(jobs.JobRLSAccessDeniedAsync("200").Result);
            }
        }

        [Fact]
        public void Adding_an_extra_marks_its_job_as_tracking_extras()
        {
            using (var company = new Company())
            {
                company.Get<IJCJobService>().AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();
                var extras = company.Get<IExtraService>();

                // The extra's key and its own fields both name the job and the extra.
                extras.AddAsync(new JCJobExtra { PrimaryKey = new JCJobExtraKey { Job = "100", Extra = "A" }, Job = "100", Description = "Phase A", Status = 1 }).Wait();

                Assert.Equal(new[] { "A" }, extras.GetSubsetAsync("100").Result.Select(e => e.Extra));
                // After the extra is added, the job's Extras field reads 2.
                Assert.Equal(2, company.Get<IJCJobService>().GetAsync("100").Result.Extras);
            }
        }

        [Fact]
        public void Cost_codes_and_categories_are_added_and_paged_by_key()
        {
            using (var company = new Company())
            {
                var costCodes = company.Get<ICostCodeService>();
                var categories = company.Get<ICategoryService>();
                foreach (string code in new[] { "01-100", "01-200", "02-100" })
                {
                    // Adds three cost codes of job 100 with an empty extra; the key and the entity
                    // fields carry the same values.
                    costCodes.Add(new JCJobCostCode { PrimaryKey = new JCJobCostCodeKey { Job = "100", Extra = string.Empty, CostCode = code }, Job = "100", Extra = string.Empty, CostCode = code, Description = "Code " + code, Status = 1 });
                }

                categories.AddAsync(new JCJobCategory { PrimaryKey = new JCJobCategoryKey { Job = "100", Extra = string.Empty, CostCode = "01-200", Category = "L" }, Job = "100", Extra = string.Empty, CostCode = "01-200", Category = "L", Description = "Labor" }).Wait();

                // GetGT returns up to the given count of cost codes after the key: from 01-100
                // with a count of one, that is 01-200.
                var after = costCodes.GetGTAsync(new JCJobCostCodeKey { Job = "100", Extra = string.Empty, CostCode = "01-100" }, 1).Result;
                Assert.Equal(new[] { "01-200" }, after.Select(c => c.CostCode));
                // GetLT returns up to five cost codes before the key, in ascending key order, so
                // 01-100 and then 01-200.
                var before = costCodes.GetLTAsync(new JCJobCostCodeKey { Job = "100", Extra = string.Empty, CostCode = "02-100" }, 5).Result;
                Assert.Equal(new[] { "01-100", "01-200" }, before.Select(c => c.CostCode));
                Assert.Equal("Labor", categories.GetAsync(new JCJobCategoryKey { Job = "100", Extra = string.Empty, CostCode = "01-200", Category = "L" }).Result.Description);
            }
        }

        [Fact]
        public void Removing_a_standard_category_takes_it_off_the_standard_cost_codes()
        {
            using (var company = new Company())
            {
                var standardCategories = company.Get<IStandardCategoryService>();
                var standardCostCodes = company.Get<IStandardCostCodeService>();
                standardCategories.AddAsync(new JCStandardCategory { Category = "L", Description = "Labor" }).Wait();
                standardCategories.AddAsync(new JCStandardCategory { Category = "M", Description = "Material" }).Wait();
                standardCostCodes.AddAsync(new JCStandardCostCode { CostCode = "01-100", Description = "Site work", Category1 = "L", Category2 = "M" }).Wait();

                // Removing category L clears it from Category1 of the standard cost code but
                // leaves M in Category2, and only M stays in the category list.
                standardCategories.RemoveAsync("L").Wait();

                JCStandardCostCode costCode = standardCostCodes.GetAsync("01-100").Result;
                Assert.Equal(string.Empty, costCode.Category1);
                Assert.Equal("M", costCode.Category2);
                Assert.Equal(new[] { "M" }, standardCategories.GetSubsetAsync().Result.Select(c => c.Category));
            }
        }

        [Fact]
        public void A_job_with_a_lien_waiver_is_refused_for_delete_and_a_commitment_s_secondary_vendors_are_removed()
        {
            using (var company = new Company())
            {
                CompanyStore.Open(company.Folder).CreateFile("master.apm");
                CompanyFolder.AddRows(company.Folder, "JCM_MASTER_LIEN_WAIVER", new[] { "LWJOB", "LWVENDOR", "LWCOMMIT" }, new object[] { "100", "V1", "C1" });
                CompanyFolder.AddRows(company.Folder, "JCM_MASTER_SECONDARY_VENDOR", new[] { "SVCOMMIT", "SVVENDOR" }, new object[] { "C1", "V2" }, new object[] { "C2", "V3" });
                var jobs = company.Get<IJCJobService>();

                // The lien waiver row for job 100 makes it undeletable, and the message for that
                // case is read with a separate call.
                Assert.False(jobs.CanDeleteJobAsync("100").Result);
                Assert.Equal("This Job cannot be deleted because it has lien waivers.", jobs.CanDeleteMessageAsync().Result);
                // Deletes only the secondary vendor rows of commitment C1; the row of C2 stays.
                company.Get<IJCCanDeleteCompliance>().DeleteSecondaryVendorsForCommitment("C1");
                Assert.Equal(new object[] { "C2" }, company.Rows("JCM_MASTER_SECONDARY_VENDOR").Select(r => r["SVCOMMIT"]));
            }
        }
    }
}

/*
 * Checks the mobile job cost list services against rows that WithJob writes directly into the data
 * files. WithJob adds a project job J-100, its JC job, extra 1, cost code 03-100 with category L,
 * and standard categories L and M. The second test relies on M being a standard category that is
 * not on the cost code.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The mobile JC list services over the replica: extras, cost codes and categories of a job, the standard
    /// categories, and the check that a category is set up on a job's cost code.
    /// </summary>
    public class JCMobileListTests
    {
        /// <summary>
        /// The inserts follow the chain of job, extra, cost code and category, so each lower row
        /// refers to the one above it by the same job, extra and cost code values.
        /// </summary>
        private static Company WithJob()
        {
            var company = new Company();
            new PervasiveTable(company.Folder, "PJM_MASTER_JOB", "JID").Insert(new Dictionary<string, object> { { "JID", 7.0 }, { "JNUM", "J-100" } });
            new PervasiveTable(company.Folder, "JCM_MASTER_JOB", "JOB").Insert(new Dictionary<string, object> { { "JOB", "J-100" }, { "JDESC", "Library" } });
            new PervasiveTable(company.Folder, "JCM_MASTER_EXTRA", "XJOB", "EXTRA").Insert(new Dictionary<string, object> { { "XJOB", "J-100" }, { "EXTRA", "1" } });
            new PervasiveTable(company.Folder, "JCM_MASTER_COST_CODE", "PJOB", "PEXTRA", "PHASE").Insert(new Dictionary<string, object> { { "PJOB", "J-100" }, { "PEXTRA", "1" }, { "PHASE", "03-100" }, { "PDESC", "Footings" } });
            new PervasiveTable(company.Folder, "JCM_MASTER_CATEGORY", "CJOB", "CEXTRA", "CPHASE", "CAT").Insert(new Dictionary<string, object> { { "CJOB", "J-100" }, { "CEXTRA", "1" }, { "CPHASE", "03-100" }, { "CAT", "L" }, { "CDESC", "Labor" } });
            var standards = new PervasiveTable(company.Folder, "JCM_MASTER_STANDARD_CATEGORY", "SCAT");
            standards.Insert(new Dictionary<string, object> { { "SCAT", "L" }, { "SCDESC", "Labor" } });
            standards.Insert(new Dictionary<string, object> { { "SCAT", "M" }, { "SCDESC", "Material" } });
            return company;
        }

        [Fact]
        public void A_job_s_extras_cost_codes_and_categories_are_listed()
        {
            using (var company = WithJob())
            {
                Assert.Equal(new[] { "1" }, company.Get<IJCMExtraSQLService>().GetListByJobId("J-100").Select(e => e.Extra));
                Assert.Equal(new[] { "03-100" }, company.Get<IJCMCostCodeSQLService>().GetListByJobAndExtra(new JCMCostCodeListForPJFDTO { Job = "J-100", Extra = "1" }).Select(c => c.CostCode));
                Assert.Equal(new[] { "L" }, company.Get<IJCMCategorySQLService>().GetList(new JCMCategoryListForPJFDTO { Job = "J-100", Extra = "1", CostCode = "03-100" }).Select(c => c.Category));
                // Both standard categories come back, in L then M order.
                Assert.Equal(new[] { "L", "M" }, company.Get<IJCMStandardCategorySQLService>().GetList().Select(c => c.Category));
            }
        }

        [Fact]
        public void A_standard_category_not_set_up_on_the_cost_code_is_reported_as_missing()
        {
            using (var company = WithJob())
            {
                var categories = company.Get<IJCMCategorySQLService>();

                Assert.True(categories.CheckIsOnJobExtraCostCode(new CheckCategoryDTO { Job = "J-100", Extra = "1", CostCode = "03-100", Category = "L" }).Exist);
                // M exists as a standard category but not on the cost code, so Exist is false and
                // the message is expected to name the cost code.
                CheckCategoryOutputDTO missing = categories.CheckIsOnJobExtraCostCode(new CheckCategoryDTO { Job = "J-100", Extra = "1", CostCode = "03-100", Category = "M" });
                Assert.False(missing.Exist);
                Assert.Contains("03-100", missing.Message);
            }
        }
    }
}

/*
 * Checks that custom field values set on a JC job replace the stored ones instead of adding rows.
 * The test adds the JUSITE column to the job custom table, adds a job, then sets the field twice
 * through the job service.
 */
using System.Collections.Generic;
using System.Data;
using Sage.Data.ELNETIA.Provider;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// A record's custom fields built from their names and values on the record they belong to, as `api` hands them in.
    /// </summary>
    public class CustomFieldTests
    {
        /// <summary>
        /// Builds the custom fields the way a caller hands them in: the primary key maps JUJOB to
        /// the job, and the JUSITE entry is created with its parent fields object.
        /// </summary>
        private static CustomFields JobFields(string job, string site)
        {
            var fields = new CustomFields { PrimaryKey = new Dictionary<string, object> { { "JUJOB", job } } };
            fields.Fields["JUSITE"] = new CustomFields.CustomFieldData(fields) { FieldName = "JUSITE", CurrentValue = site };
            return fields;
        }

        [Fact]
        public void JC_job_custom_fields_are_set_and_set_again_over_the_stored_ones()
        {
            using (var company = new Company())
            {
                CompanyStore store = CompanyStore.Open(company.Folder);
                DataTable custom = store.GetTable("JCM_MASTER_JOB_CUSTOM", true);
                custom.Columns.Add("JUSITE", typeof(string));
                store.Save(custom);
                var jobs = company.Get<IJCJobService>();
                jobs.AddAsync(new JobAllFields { Job = "100", Description = "Main Street", Status = 1 }).Wait();

                jobs.SetCustomFieldsAsync("100", JobFields("100", "North lot")).Wait();
                // The second set has to update the row written by the first. The asserts expect
                // the later value and a single custom row.
                jobs.SetCustomFieldsAsync("100", JobFields("100", "South lot")).Wait();

                Assert.Equal("South lot", jobs.GetCustomFieldsAsync("100").Result.Fields["JUSITE"].CurrentValue);
                Assert.Single(company.Rows("JCM_MASTER_JOB_CUSTOM"));
            }
        }
    }
}

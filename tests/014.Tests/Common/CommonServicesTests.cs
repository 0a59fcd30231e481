/*
 * Checks several company-level services, each resolved from a fresh Company: control-file
 * locations, audit logging, module availability and replicator state, and metadata groups. The
 * audit service is resolved with the table name as the Unity registration name, and its entry is
 * read back from the log file under the company folder. The other tests read results back through
 * the same service they wrote with, or check the exceptions and messages for refused input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Logging;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Services.Common.MetaData;
using Xunit;

namespace Tests014.Common
{
    /// <summary>
    /// The control file settings, audit setup, application status and replicator state services.
    /// </summary>
    public class CommonServicesTests
    {
        [Fact]
        public void A_file_type_asked_by_name_is_kept_and_dropped_when_no_longer_asked()
        {
            using (var company = new Company())
            {
                var settings = company.Get<ICtlSettingsService>();
                var key = new CtlFileLocationsKey { file_abbreviation = "PRT" };

                // Saving with ask_name true keeps the PRT record. Saving it again with false makes
                // Get return null, so a record with ask_name off is not kept.
                settings.Modify(new CtlFileLocations { PrimaryKey = key, file_abbreviation = "PRT", ask_name = true });
                Assert.True(settings.Get("PRT").ask_name);
                settings.Modify(new CtlFileLocations { PrimaryKey = key, file_abbreviation = "PRT", ask_name = false });

                Assert.Null(settings.Get("PRT"));
                // A blank abbreviation is refused with an ArgumentException instead of being
                // looked up.
                Assert.Equal("File extension required.", Assert.Throws<ArgumentException>(() => settings.Get(" ")).Message);
            }
        }

        [Fact]
        public void An_audit_entry_names_its_table_and_record_and_needs_its_name_among_the_keys()
        {
            using (var company = new Company())
            {
                var audit = company.Container.Resolve<IAuditSetupService>("JCM_MASTER_EXTRA");
                var keys = new Dictionary<string, string> { { "XJOB", "100" }, { "EXTRA", "A" } };

                // The name passed must be one of the dictionary's keys, and the value it maps to,
                // A, is the record named in the log line. PHASE is not among the keys, so the call
                // below is refused.
                audit.AuditSetupAddedAsync(keys, "EXTRA", new List<Tuple<string, string>> { Tuple.Create("Description", "Phase A") }).Wait();

                Assert.Contains("JCM_MASTER_EXTRA A Added", File.ReadAllText(LogEntry.GetLogFilePath(company.Folder)));
                // GetAwaiter().GetResult() rethrows the ArgumentException itself, whereas Wait
                // would wrap it in an AggregateException and the assertion would fail.
                Assert.Throws<ArgumentException>(() => audit.AuditSetupAddedAsync(keys, "PHASE", new List<Tuple<string, string>>()).GetAwaiter().GetResult());
            }
        }

        [Fact]
        public void The_modules_present_and_the_replica_are_told_by_the_company_folder()
        {
            using (var company = new Company())
            {
                var status = company.Get<IApplicationStatusService>();

                // Availability is answered per module abbreviation for this company: JCM is
                // available and GLM is not.
                Assert.True(status.IsApplicationFileAvailable("JCM"));
                Assert.False(status.IsApplicationFileAvailable("GLM"));
                Assert.True(status.CurrentUserIsApplicationAdministrator());
                Assert.True(company.Get<IReplicatorStateService>().IsReadyForStaticDataObservation());
            }
        }

        [Fact]
        public void A_metadata_group_of_no_alias_is_refused()
        {
            using (var company = new Company())
            {
                // The number 99 is cast to the alias enum, and the error message repeats that
                // number.
                var error = Assert.Throws<ArgumentException>(() => company.Get<IMasterSQLMetaDataService>().GetMetadataForGroup((MasterSQLMetaDataService.MetaDataAlias)99));

                Assert.Equal("Invalid metadata alias: 99.", error.Message);
            }
        }
    }
}

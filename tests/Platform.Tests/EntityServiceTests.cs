/*
 * Runs the entity service against a fresh company folder per test. Each test seeds rows through
 * Company, creates the service from the session that Company just set, reads an entity through a
 * named procedure with a Hashtable of parameters, and checks the returned DataSet or the rows
 * stored afterwards. StampRulesAgent, a rules agent that writes Stamp into StampColumn whenever
 * another column of its table changes, is what the update test's expected KFOSTMP value matches.
 */
using System.Collections;
using System.Data;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Xunit;

namespace Platform.Tests
{
    public class EntityServiceTests
    {
        /// <summary>
        /// Values passed to AddRows are matched to these names by position, so each seeded row must
        /// list its values in this order.
        /// </summary>
        private static readonly string[] JobColumns = { "JID", "JNUM", "JDESC", "JNAME", "JSTATUS", "JDUAL" };
        private static readonly string[] KeyColumns = { "KFNAME", "KFID", "KFOSTMP" };

        [Fact]
        public void GetEntity_RunsTheOperationsProcedure_AndNamesTheTableAfterTheEntity()
        {
            // Company logs on to its new folder, so the service created below must come after it
            // to pick up that session.
            Company company = new Company();
            company.AddRows("PJM_MASTER_JOB", JobColumns,
                new object[] { 1.0, "100", "Bridge", "Bridge job", (short)1, true },
                new object[] { 2.0, "200", "Tower", "Tower job", (short)3, true },
                new object[] { 3.0, "300", "Road", "Road job", (short)2, false });
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());

            // Of the three seeded jobs, the assertion expects only job 100 back. Job 200's status
            // 3 matches no parameter, and job 300 is left out too although its status 2 is among
            // them; it differs from job 100 in its false JDUAL. The result table is named "Jobs",
            // after the entity name.
            DataSet jobs = service.GetEntity("Jobs", "GetPJJobNames", new Hashtable { { "@STATUS1", 1 }, { "@STATUS2", 2 }, { "@STATUS3", 2 } });

            DataRow job = Assert.Single(jobs.Tables["Jobs"].Rows.Cast<DataRow>());
            Assert.Equal("100", job["JNUM"]);
        }

        [Fact]
        public void UpdateEntity_WritesTheChangedRow_WithTheRulesAgentsChange()
        {
            Company company = new Company();
            // KFOSTMP starts empty, so a "tester" value read later can only come from the update.
            company.AddRows("PJM_MASTER_KEY_FACTORY", KeyColumns, new object[] { "PJDocument", 41.0, "" });
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            DataSet keys = service.GetEntity("KeyFactory", "KeyFactoryByName", new Hashtable { { "@KFNAME", "PJDocument" } });

            // Only KFID is changed here; "tester" is the user name Company logged on with.
            keys.Tables["KeyFactory"].Rows[0]["KFID"] = 42.0;
            service.UpdateEntity(keys);

            // Reads the table straight from the store, passing false to GetTable, so the
            // assertions see what was stored rather than the service's copy.
            DataRow stored = CompanyStore.Open(company.Folder).GetTable("PJM_MASTER_KEY_FACTORY", false).Rows[0];
            Assert.Equal(42.0, stored["KFID"]);
            Assert.Equal("tester", stored["KFOSTMP"]);
        }

        [Fact]
        public void UpdateEntity_ThrowsADataConflict_WhenTheRowChangedSinceItWasRead()
        {
            Company company = new Company();
            company.AddRows("PJM_MASTER_KEY_FACTORY", KeyColumns, new object[] { "PJDocument", 41.0, "" });
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            // Both reads pass true as the last argument and start from the same stored KFID of 41.
            DataSet keys = service.GetEntity("KeyFactory", "KeyFactoryByName", new Hashtable { { "@KFNAME", "PJDocument" } }, true);
            DataSet other = service.GetEntity("KeyFactory", "KeyFactoryByName", new Hashtable { { "@KFNAME", "PJDocument" } }, true);
            other.Tables["KeyFactory"].Rows[0]["KFID"] = 50.0;
            // This write goes first, so the stored row no longer matches what keys read.
            service.UpdateEntity(other);

            keys.Tables["KeyFactory"].Rows[0]["KFID"] = 42.0;
            // The conflict is not thrown directly; it arrives as the inner exception of a
            // DataUpdateException.
            DataUpdateException error = Assert.Throws<DataUpdateException>(() => service.UpdateEntity(keys));

            Assert.IsType<DataConflictException>(error.InnerException);
            // KFID still 50 shows the failed update left the earlier write in place.
            Assert.Equal(50.0, CompanyStore.Open(company.Folder).GetTable("PJM_MASTER_KEY_FACTORY", false).Rows[0]["KFID"]);
        }

        [Fact]
        public void RollbackTransaction_DropsTheWritesMadeInsideIt()
        {
            Company company = new Company();
            company.AddRows("PJM_MASTER_KEY_FACTORY", KeyColumns, new object[] { "PJDocument", 41.0, "" });
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());

            // The read and the update run inside the transaction; after the rollback, a fresh read
            // must see the seeded 41 again.
            service.BeginTransaction(IsolationLevel.RepeatableRead);
            DataSet keys = service.GetEntity("KeyFactory", "KeyFactoryByName", new Hashtable { { "@KFNAME", "PJDocument" } }, true);
            keys.Tables["KeyFactory"].Rows[0]["KFID"] = 42.0;
            service.UpdateEntity(keys);
            service.RollbackTransaction();

            DataSet after = service.GetEntity("KeyFactory", "KeyFactoryByName", new Hashtable { { "@KFNAME", "PJDocument" } }, true);
            Assert.Equal(41.0, after.Tables["KeyFactory"].Rows[0]["KFID"]);
        }
    }

    /// <summary>
    /// The rules agent Platform.Tests.caf hangs on the key factory table: stamps changed rows.
    /// </summary>
    public class StampRulesAgent : EntityRulesAgent
    {
        public string StampColumn { get; set; }

        public string Stamp { get; set; }

        protected override void OnActivate()
        {
            // SetParameters(this) runs first; the handler reads StampColumn and Stamp only later,
            // when a column changes.
            SetParameters(this);
            dataTable.ColumnChanged += (sender, e) =>
            {
                // Setting the stamp column raises ColumnChanged again, so skipping that column
                // keeps the handler from firing on its own write without end.
                if (e.Column.ColumnName != StampColumn)
                {
                    e.Row[StampColumn] = Stamp;
                }
            };
        }
    }
}

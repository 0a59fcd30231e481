/*
 * Exercises the move-jobs commands through DataAccessor with the ELNETIA_PJ_DbCommands provider
 * and command names, each test on its own temporary company folder removed on dispose. The store
 * lives in XML DataSet files such as MASTER.PJM, so one test reads it back in a fresh application
 * domain through LaterRun to show the data is on disk and not only in memory. Other tests cover
 * creating a master file without losing existing rows, defaults for unset fields, a per-user task
 * lock, stamp-checked update and delete of jobs, sorted sections, custom log tables found in a log
 * file, and two LiveCode helpers called by reflection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;
using Sage.ELNETIA.PJMoveJobsData;
using Xunit;

namespace PJMoveJobsData.Tests
{
    /// <summary>The move-jobs procedures of part 013, reached as 005 and 010 reach them: DataAccessor with an
    /// "ELNETIA_PJ_DbCommands" command of part 011.</summary>
    public class MoveJobsCommandTests : IDisposable
    {
        private const string Provider = "ELNETIA_PJ_DbCommands";
        private readonly string _folder;
        private readonly AccountingConnectionInfo _connection;
        private readonly DataAccessor _accessor;

        public MoveJobsCommandTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "pj-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            _connection = new AccountingConnectionInfo(_folder, "tester", "");
            // _connection is kept so a second accessor can be opened as the same user in the lock
            // test.
            _accessor = new DataAccessor(_connection);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private static WorkingSet Values(params object[] pairs)
        {
            WorkingSet values = new WorkingSet();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                values.AddValue((string)pairs[i], pairs[i + 1]);
            }

            return values;
        }

        [Fact]
        public void CreateFileWritesTheTablesOfItsPrefixAndKeepsAnExistingFile()
        {
            // CreatePJM reports one affected file and leaves PJM_Settings with a single row whose
            // SARCHIV column is typed bool.
            Assert.Equal(1, _accessor.ExecuteNonQueryCommand(Provider, "CreatePJM", Values()));
            Assert.True(File.Exists(Path.Combine(_folder, "MASTER.PJM")));
            DataTable settings = _accessor.GetDataTable(Provider, "PJM_Settings", Values());
            Assert.Equal(1, settings.Rows.Count);
            Assert.Equal(typeof(bool), settings.Columns["SARCHIV"].DataType);

            DataTable processing = _accessor.GetDataTable(Provider, "PJM_Processing", Values());
            processing.Rows[0]["SLSTBAT"] = "B-7";
            _accessor.UpdateFromDataTable(Provider, "PJM_Processing", processing, Values());
            // Running CreatePJM again on an existing file keeps the stored batch "B-7" instead of
            // resetting the tables.
            _accessor.ExecuteNonQueryCommand(Provider, "CreatePJM", Values());
            Assert.Equal("B-7", _accessor.GetDataTable(Provider, "PJM_Processing", Values()).Rows[0]["SLSTBAT"]);

            DataSet file = new DataSet();
            file.ReadXml(Path.Combine(_folder, "MASTER.PJM"), XmlReadMode.ReadSchema);
            // The file holds only the PJM_ tables; a PJD_ table from another file's prefix is
            // absent.
            Assert.True(file.Tables.Contains("PJM_MASTER_JOB"));
            Assert.False(file.Tables.Contains("PJD_DOCUMENT_RFI"));
        }

        [Fact]
        public void RowsWrittenAreReadBackByALaterRun()
        {
            DataTable processing = _accessor.GetDataTable(Provider, "PJM_Processing", Values());
            // The batch goes into the first column, SLSTBAT, as LastBatch reads it back.
            processing.Rows.Add("B-42");
            _accessor.UpdateFromDataTable(Provider, "PJM_Processing", processing, Values());

            // A new application domain starts with no cached store, as a later run of the program does.
            AppDomain later = AppDomain.CreateDomain("later", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                // LaterRun derives from MarshalByRefObject, so this is a proxy and LastBatch runs
                // inside the other domain.
                LaterRun run = (LaterRun)later.CreateInstanceAndUnwrap(typeof(LaterRun).Assembly.FullName, typeof(LaterRun).FullName);
                Assert.Equal("B-42", run.LastBatch(_folder));
            }
            finally
            {
                // Unloading in finally frees the domain even when the assert fails.
                AppDomain.Unload(later);
            }
        }

        [Fact]
        public void SettingsWrittenWithUnsetFieldsCompareAsEmptyOnUpdate()
        {
            DataTable settings = _accessor.GetDataTable(Provider, "PJM_Settings", Values());
            DataRow row = settings.NewRow();
            // Only STFORM is set; the read-back shows the other fields stored as false or an empty
            // string rather than null.
            row["STFORM"] = "T1";
            settings.Rows.Add(row);
            _accessor.UpdateFromDataTable(Provider, "PJM_Settings", settings, Values());

            DataTable read = _accessor.GetDataTable(Provider, "PJM_Settings", Values());
            Assert.Equal(false, read.Rows[0]["SARCHIV"]);
            Assert.Equal("", read.Rows[0]["SRFORM"]);
            read.Rows[0]["SARCHIV"] = true;
            // The update compares the stored defaults with the values just read, and they match,
            // so the change to SARCHIV is written and not refused as a concurrency miss.
            _accessor.UpdateFromDataTable(Provider, "PJM_Settings", read, Values());
            Assert.Equal(true, _accessor.GetDataTable(Provider, "PJM_Settings", Values()).Rows[0]["SARCHIV"]);
        }

        [Fact]
        public void TaskLockIsHeldUntilItsSessionUnlocks()
        {
            // The same two values serve as the select filter and as the lock target.
            WorkingSet task = Values("@mainID", (byte)7, "@subID", (byte)10);
            DataTable tasks = _accessor.GetDataTable(Provider, "PJSelectTaskToLock", task);
            Assert.Equal(0, tasks.Rows.Count);
            DataRow row = tasks.NewRow();
            row["PLMAIN"] = (byte)7;
            row["PLSUB"] = (byte)10;
            tasks.Rows.Add(row);
            // The lock commands find an existing task row, so one is inserted before any lock is
            // tried.
            _accessor.UpdateFromDataTable(Provider, "PJSelectTaskToLock", tasks);

            Assert.Equal(1, _accessor.GetDataTable(Provider, "PJLockTask", task).Rows.Count);
            // A second accessor over the same connection, and so the same user, is let in again
            // while the lock is held.
            Assert.Equal(1, new DataAccessor(_connection).GetDataTable(Provider, "PJLockTask", task).Rows.Count);

            DataAccessor other = new DataAccessor(new AccountingConnectionInfo(_folder, "other", ""));
            // A different user on the same folder is refused with IN_USE.
            TSMarshalDataException locked = Assert.Throws<TSMarshalDataException>(() => other.GetDataTable(Provider, "PJLockTask", task));
            Assert.Equal(tsErrorCodes.IN_USE, locked.GetErrorCode());

            other.GetDataTable(Provider, "PJUnlockTask");
            // Unlocking by a user who does not hold the lock leaves the holder's lock in place.
            Assert.Throws<TSMarshalDataException>(() => other.GetDataTable(Provider, "PJLockTask", task));

            _accessor.GetDataTable(Provider, "PJUnlockTask");
            Assert.Equal(1, other.GetDataTable(Provider, "PJLockTask", task).Rows.Count);
            // Releases the lock so the test leaves no lock behind.
            other.GetDataTable(Provider, "PJUnlockTask");
        }

        [Fact]
        public void JobUpdateAndDeleteMissWhenTheStampsChanged()
        {
            DataTable jobs = _accessor.GetDataTable(Provider, "PJ_Job", Values());
            DataRow job = jobs.NewRow();
            job["JID"] = 5.0;
            job["JNUM"] = "100";
            job["JOPSTMP"] = "ann";
            // JOPSTMP, JDTSTMP and JTMSTMP are the stamps the update and delete below are checked
            // against.
            job["JDTSTMP"] = new DateTime(2024, 1, 2);
            job["JTMSTMP"] = new DateTime(2024, 1, 2, 8, 0, 0);
            jobs.Rows.Add(job);
            _accessor.UpdateFromDataTable(Provider, "PJ_Job", jobs, Values());

            DataTable mine = _accessor.GetDataTable(Provider, "PJ_OneJob", Values("@jobID", 5.0));
            // The id is given as the string "5" rather than 5.0 and still finds the job, so the
            // value is compared, not its type.
            DataTable stale = _accessor.GetDataTable(Provider, "PJ_OneJob", Values("@jobID", "5"));
            mine.Rows[0]["JDESC"] = "renamed";
            mine.Rows[0]["JOPSTMP"] = "bob";
            // Writing mine changes JOPSTMP, so every copy read earlier now carries stale stamps.
            _accessor.UpdateFromDataTable(Provider, "PJ_Job", mine, Values());

            stale.Rows[0]["JDESC"] = "lost";
            Assert.Throws<DBConcurrencyException>(() => _accessor.UpdateFromDataTable(Provider, "PJ_Job", stale, Values()));
            // RejectChanges drops the failed edit, and the delete still misses because the
            // original stamps no longer match.
            stale.RejectChanges();
            stale.Rows[0].Delete();
            Assert.Throws<DBConcurrencyException>(() => _accessor.UpdateFromDataTable(Provider, "PJ_Job", stale, Values()));

            Assert.Equal("renamed", _accessor.GetDataTable(Provider, "PJ_OneJob", Values("@jobID", 5.0)).Rows[0]["JDESC"]);
            mine.Rows[0].Delete();
            // mine accepted its own update, so its stamps match and the delete succeeds, leaving
            // no jobs.
            _accessor.UpdateFromDataTable(Provider, "PJ_Job", mine, Values());
            Assert.Equal(0, _accessor.GetDataTable(Provider, "PJ_Job", Values()).Rows.Count);
        }

        [Fact]
        public void SectionsTakeAnIntegerCodeAndComeSortedBySection()
        {
            DataTable locations = _accessor.GetDataTable(Provider, "FileLocations", Values());
            // The location's code is a ushort while the section rows below use an int 7; the
            // Sections query with @code 7 still links them.
            locations.Rows.Add("PJM", (ushort)7, false, "");
            _accessor.UpdateFromDataTable(Provider, "FileLocations", locations, Values());
            Sage.Data.ELNETIA.Provider.DataBridge bridge = new Sage.Data.ELNETIA.Provider.DataBridge(_folder, this);
            foreach (string section in new[] { "3", "1", "2" })
            {
                int affected;
                // The sections are inserted out of order so the sorted view below is not a
                // by-product of insertion order.
                bridge.ExecuteNonQuery("CTL_TS_SECTIONS", "", new System.Collections.Hashtable(),
                    new System.Collections.Hashtable { { "FLDCODE", 7 }, { "SECTION", section } }, QueryType.Insert, new DataTable(), out affected);
            }

            DataTable sections = _accessor.GetDataTable(Provider, "Sections", Values("@code", 7));
            // DefaultView is read because the sort is applied to the view, not to the row order.
            Assert.Equal(new[] { "1", "2", "3" }, sections.DefaultView.Cast<DataRowView>().Select(r => (string)r["SECTION"]));
            Assert.Equal("PJM", _accessor.GetDataTable(Provider, "FileLocations", Values()).Rows[0]["FILEABR"]);
        }

        [Fact]
        public void CustomLogTablesAreFoundByTheirJobColumn()
        {
            DataSet log = new DataSet("ELNETIADataFile");
            DataTable safety = log.Tables.Add("PJL_LOG_SAFETY");
            safety.Columns.Add("L3JID", typeof(string));
            safety.Columns.Add("LNOTE", typeof(string));
            safety.Rows.Add("7", "ladder");
            safety.Rows.Add("8", "helmet");
            safety.Rows.Add("7", "rail");
            // The log file is written as a DataSet with a schema, the same form the store reads.
            log.WriteXml(Path.Combine(_folder, "LOG.PJL"), XmlWriteMode.WriteSchema);
            // The global session's folder must point at this test's folder before the provider
            // looks for log tables.
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = _folder, UserName = "tester" });
            // Clears the cached custom log table names so the provider finds tables in the file
            // just written.
            CommandProvider.EraseCustomLogTableNamesDictionary();

            Assert.Equal(3, _accessor.GetDataTable(Provider, "JobCustomLogTable3", Values()).Rows.Count);
            // L3JID holds text while @jobID is the number 7.0, and the two rows with "7" still
            // match.
            DataTable forJob = _accessor.GetDataTable(Provider, "JobCustomLogs3ForJob", Values("@jobID", 7.0));
            Assert.Equal(new[] { "ladder", "rail" }, forJob.Rows.Cast<DataRow>().Select(r => (string)r["LNOTE"]));

            // The delete takes "7" as text and reports the two removed rows; only job 8's row
            // remains.
            Assert.Equal(2, _accessor.ExecuteNonQueryCommand(Provider, "JobCustomLogs3ForJob_DELETE", Values("@jobID", "7")));
            Assert.Equal(1, _accessor.GetDataTable(Provider, "JobCustomLogTable3", Values()).Rows.Count);
            // No table in the log file answers to number 4, so building that command throws.
            Assert.Throws<ApplicationException>(() => new CommandProvider().Command("JobCustomLogTable4"));
        }

        [Fact]
        public void DistinctKeepsTheRowsInTheirOrder()
        {
            DataSet set = new DataSet();
            DataTable jobs = set.Tables.Add("PJM_MASTER_JOB");
            jobs.Columns.Add("JNUM", typeof(string));
            // J-100 appears twice; the output must be the first-seen order with the repeat
            // dropped, seven rows.
            string[] numbers = { "J-500", "J-100", "J-300", "J-100", "J-900", "J-200", "J-700", "J-400" };
            foreach (string number in numbers)
            {
                jobs.Rows.Add(number);
            }

            DataSet distinct = (DataSet)LiveCode("Distinct", "ApplyDistinct", set);
            Assert.Equal(numbers.Distinct(), distinct.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["JNUM"]));
        }

        [Fact]
        public void MinAndMaxSkipAnEmptyEndDate()
        {
            foreach (string aggregate in new[] { "MIN", "MAX" })
            {
                DataSet set = new DataSet();
                DataTable activities = set.Tables.Add("PJF_FIELDREPORTS_WORK_ACTIVITIES");
                activities.Columns.Add("WRENDDT", typeof(DateTime));
                // The null end date is between the two dates, so a correct MIN or MAX has to skip
                // it.
                activities.Rows.Add(new DateTime(2024, 3, 2));
                activities.Rows.Add(DBNull.Value);
                activities.Rows.Add(new DateTime(2024, 3, 1));

                LiveCode("Aggregates", aggregate, set, "WRENDDT");
                // The result lands in a new column named after the aggregate plus "_RESULTS" on
                // the first row.
                Assert.Equal(new DateTime(2024, 3, aggregate == "MIN" ? 1 : 2), set.Tables[0].Rows[0][aggregate + "_RESULTS"]);
            }
        }

        private static object LiveCode(string type, string method, params object[] args)
        {
            // Looks up the LiveCode type in the assembly holding StoredProcedures and invokes the
            // named static method; a missing type or method throws NullReferenceException.
            return typeof(StoredProcedures).Assembly.GetType("Sage.LiveCode.CodeSpace." + type).GetMethod(method).Invoke(null, args);
        }
    }

    /// <summary>Reads the store in another application domain (a later run).</summary>
    public class LaterRun : MarshalByRefObject
    {
        /// <summary>The last PR batch of the company folder.</summary>
        public string LastBatch(string folder)
        {
            // A new accessor as another user reads the same folder, so the value comes from the
            // file.
            DataTable processing = new DataAccessor(new AccountingConnectionInfo(folder, "later", ""))
                .GetDataTable("ELNETIA_PJ_DbCommands", "PJM_Processing", new WorkingSet());
            // Assumes at least one processing row, and that SLSTBAT holds a string rather than
            // DBNull.
            return (string)processing.Rows[0]["SLSTBAT"];
        }
    }
}

/*
 * Drives the project-management job agents the way a task runs them, plus the task lock and
 * task-name helpers. Each test gets its own empty temporary company folder, deleted on dispose,
 * and a session installed globally through ELNETIASessionFactory that the agents read their folder
 * and user from. A job round trip always has three steps on one TaskSession: GetPJJob fills
 * "PJData" with a job row (a new Added row when the job is not on file), the test edits that row,
 * and UpdatePJJob writes it back. Locking and security cases add a second holder (a COM connection
 * or a second session) and a security file written into the folder.
 */
using System;
using System.Data;
using System.IO;
using Sage.AOF;
using Sage.Business.ELNETIA.ProjectManagement;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;
using Xunit;

namespace ProjectManagement.Tests
{
    /// <summary>The P/J job agents (through PJAgentFactory, as a task runs them) and the P/J task lock of part 005.</summary>
    public class ProjectManagementTests : IDisposable
    {
        private readonly string _folder;
        private readonly PJAgentFactory _factory = new PJAgentFactory();

        public ProjectManagementTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "pj005-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            // The session is global rather than per call, so the later UserName changes on it
            // decide which user the agents act as.
            ELNETIASessionFactory.SetELNETIASession(NewSession());
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private ELNETIASession NewSession()
        {
            return new ELNETIASession { CompanyDataFolder = _folder, UserName = "tester" };
        }

        /// <summary>
        /// Passing an existing working set lets UpdatePJJob see the row that GetPJJob loaded and
        /// the test edited. PJJobID is overwritten on each call, so the job id given here is the
        /// one the agent uses.
        /// </summary>
        private TaskSession Run(string agentId, string job, TaskSession workingSet = null)
        {
            workingSet = workingSet ?? new TaskSession();
            workingSet.SetValue("PJJobID", job);
            _factory.GetAgent(agentId).Activate(workingSet);
            return workingSet;
        }

        private static DataRow JobRow(TaskSession workingSet)
        {
            // Assumes GetPJJob has run on this working set and PJJobTable has a row, since Rows[0]
            // throws on an empty table.
            return ((DataSet)workingSet.GetValue("PJData")).Tables["PJJobTable"].Rows[0];
        }

        // Adds a job through the agents as the program does: get (a new row when there is none), fill, update.
        private void AddJob(string job, string description)
        {
            TaskSession workingSet = Run("GetPJJob", job);
            DataRow row = JobRow(workingSet);
            row["JNUM"] = job;
            row["JDESC"] = description;
            Run("UpdatePJJob", job, workingSet);
        }

        [Fact]
        public void AJobAddedThroughTheUpdateAgentIsFoundAndReadBack()
        {
            Assert.False((bool)Run("PJJobExists", "100").GetValue("PJJobExists"));
            TaskSession workingSet = Run("GetPJJob", "100");
            // Job 100 is not on file yet, so the get agent hands back a fresh row in the Added
            // state, and the update agent treats it as an insert.
            Assert.Equal(DataRowState.Added, JobRow(workingSet).RowState);
            DataRow row = JobRow(workingSet);
            row["JNUM"] = "100";
            row["JDESC"] = "Main street office";
            row["JESTSDT"] = new DateTime(2026, 3, 1);
            Run("UpdatePJJob", "100", workingSet);

            Assert.True((bool)Run("PJJobExists", "100").GetValue("PJJobExists"));
            DataRow read = JobRow(Run("GetPJJob", "100"));
            Assert.Equal(DataRowState.Unchanged, read.RowState);
            // The first job written to an empty folder reads back with JID 1.0, so the index is
            // assigned during the add, not by the test.
            Assert.Equal(1.0, read["JID"]);
            Assert.Equal("Main street office", read["JDESC"]);
            Assert.Equal(new DateTime(2026, 3, 1), read["JESTSDT"]);
            // A date column the test never set reads back as DBNull rather than a default date.
            Assert.Equal(DBNull.Value, read["JACTSDT"]);
        }

        [Fact]
        public void TheFactoryGivesAnAgentForEachIdAndNullForAnUnknownOne()
        {
            Assert.IsType<CompositeAgent>(_factory.GetAgent("PJJobExists"));
            Assert.IsType<CompositeAgent>(_factory.GetAgent("GetPJJob"));
            Assert.IsType<CompositeAgent>(_factory.GetAgent("UpdatePJJob"));
            // A name that is not an agent id gives null rather than throwing.
            Assert.Null(_factory.GetAgent("PJJob_GetCommand"));
        }

        [Fact]
        public void UpdatingAnExistingJobChangesOnlyTheEditedColumns()
        {
            AddJob("200", "Bridge");
            TaskSession workingSet = Run("GetPJJob", "200");
            // Only JCITY is edited on an Unchanged row read from file; the following asserts check
            // that JDESC and JID survive the write.
            JobRow(workingSet)["JCITY"] = "Springfield";
            Run("UpdatePJJob", "200", workingSet);

            DataRow read = JobRow(Run("GetPJJob", "200"));
            Assert.Equal("Springfield", read["JCITY"]);
            Assert.Equal("Bridge", read["JDESC"]);
            Assert.Equal(1.0, read["JID"]);
        }

        [Fact]
        public void AnAddedRowWithANumberInUseIsRefusedAsACreationError()
        {
            AddJob("300", "First");
            TaskSession workingSet = Run("GetPJJob", "301");
            // The row is Added under working key 301 but carries number 300, which job 300 already
            // uses, so the insert is refused and the earlier job keeps its description.
            JobRow(workingSet)["JNUM"] = "300";
            JobRow(workingSet)["JDESC"] = "Second";
            DataException error = Assert.Throws<DataException>(() => Run("UpdatePJJob", "301", workingSet));
            Assert.Equal("The job could not be created in Project Management.", error.Message);
            Assert.Equal("First", JobRow(Run("GetPJJob", "300"))["JDESC"]);
        }

        [Fact]
        public void AJobLockedByAnotherSessionIsInUse()
        {
            AddJob("400", "Locked");
            // A separate COM suite connection on the same folder loads and locks job 400, so the
            // lock is held outside this test's session.
            var other = new Interop.tsGoldSuiteManager.SuiteManagerClass { DataConnection = new Interop.tsGoldDataConnection.DataConnectionClass() };
            other.DataConnection.Connect(_folder);
            var job = (Interop.pjJobServer.IpjJob)other.CreateObject("Solvinor.pjComServer.pjJobProxy");
            job.Load("400");
            ((Interop.pjJobServer.ILockable)job).Lock();

            TaskSession workingSet = Run("GetPJJob", "400");
            JobRow(workingSet)["JDESC"] = "Changed";
            DataException error = Assert.Throws<DataException>(() => Run("UpdatePJJob", "400", workingSet));
            Assert.Equal("The job is in use by another user. Try again later.", error.Message);

            ((Interop.pjJobServer.IDoFinalize)job).DoFinalize();
            Run("UpdatePJJob", "400", workingSet);
            Assert.Equal("Changed", JobRow(Run("GetPJJob", "400"))["JDESC"]);
        }

        [Fact]
        public void AModifiedRowWhoseJobIsNotOnFileFailsInsteadOfPassingAsSaved()
        {
            AddJob("500", "Kept");
            TaskSession workingSet = Run("GetPJJob", "500");
            // Renaming a Modified row to 501, a number with no job on file, must surface a
            // COMException rather than report the row as saved.
            JobRow(workingSet)["JNUM"] = "501";
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => Run("UpdatePJJob", "500", workingSet));
        }

        [Fact]
        public void WithSecurityInForceAClerkIsDeniedAJobOfTheManagersRole()
        {
            // The job is added before the security file exists, so its JSECID of Managers is
            // stored without any role check.
            TaskSession added = Run("GetPJJob", "ABC");
            JobRow(added)["JNUM"] = "ABC";
            JobRow(added)["JSECID"] = "Managers";
            Run("UpdatePJJob", "ABC", added);
            Directory.CreateDirectory(Path.Combine(_folder, "Security"));
            // bob is in role Clerk, alice in role Managers, and the RoleTask entry grants Clerk a
            // PJ task; the job's JSECID names Managers.
            File.WriteAllText(Path.Combine(_folder, "Security", "security.xml"), "<Security><UserRole><USERNAME>bob</USERNAME><ROLE>Clerk</ROLE></UserRole>"
                + "<UserRole><USERNAME>alice</USERNAME><ROLE>Managers</ROLE></UserRole><RoleTask><ROLE>Clerk</ROLE><APP>PJ</APP><TASK>0</TASK></RoleTask></Security>");

            ELNETIASessionFactory.GetELNETIASession().UserName = "bob";
            TaskSession denied = Run("PJJobExists", "ABC");
            // A denied existence check does not throw: it sets PJJobRLSAuthFailure and leaves no
            // PJJobExists value at all.
            Assert.True((bool)denied.GetValue("PJJobRLSAuthFailure"));
            Assert.False(denied.Contains("PJJobExists"));
            Exception error = Assert.ThrowsAny<Exception>(() => Run("GetPJJob", "ABC"));
            // The get agent throws instead, and the COM error code is read from the inner
            // exception when there is one, else from the exception itself.
            Assert.Equal(unchecked((int)0x80440346), ((System.Runtime.InteropServices.COMException)(error.InnerException ?? error)).ErrorCode);

            ELNETIASessionFactory.GetELNETIASession().UserName = "alice";
            // alice belongs to the job's role, so the same check on the same folder now finds the
            // job.
            Assert.True((bool)Run("PJJobExists", "ABC").GetValue("PJJobExists"));
        }

        [Fact]
        public void ATaskLockTakenTwiceIsHeldByTheFirstSessionUntilItUnlocks()
        {
            ELNETIASession first = NewSession();
            ELNETIASession second = NewSession();
            Assert.True(PJBusinessCommon.LockTask(PJBusinessCommon.MAW_MOVE_JOBS, true, first, PJBusinessCommon.MAW_MOVE_JOBS));
            // Locking again from the session that already holds the lock still returns true.
            Assert.True(PJBusinessCommon.LockTask(PJBusinessCommon.MAW_MOVE_JOBS, true, first, PJBusinessCommon.MAW_MOVE_JOBS));

            // The lock command LockTask runs, as the second session runs it: the engine refuses it (LockTask shows
            // the in-use message on this exception).
            WorkingSet task = new WorkingSet();
            task.AddValue("@mainID", (byte)7);
            task.AddValue("@subID", (byte)10);
            // The second session opens its own accessor on the same folder, so the engine sees a
            // different holder from the first session.
            DataAccessor secondAccessor = new DataAccessor(second.CompanyDataFolderConnection);
            Assert.Throws<TSMarshalDataException>(() => secondAccessor.GetDataTable("ELNETIA_PJ_DbCommands", "PJLockTask", task));

            Assert.True(PJBusinessCommon.UnlockTask(PJBusinessCommon.MAW_MOVE_JOBS, first));
            // Once the first session unlocks, the second takes the lock, and the task's lock
            // record is still a single row.
            Assert.True(PJBusinessCommon.LockTask(PJBusinessCommon.MAW_MOVE_JOBS, true, second, PJBusinessCommon.MAW_MOVE_JOBS));
            Assert.Equal(1, new DataAccessor(second.CompanyDataFolderConnection).GetDataTable("ELNETIA_PJ_DbCommands", "PJSelectTaskToLock", task).Rows.Count);
        }

        [Fact]
        public void TaskNamesComeFromTheStringTableWithTheCompanyTerms()
        {
            Assert.Equal("Move Jobs", PJBusinessCommon.FindTaskName(PJBusinessCommon.MAW_MOVE_JOBS));
            // An id with no entry in the string table throws ArgumentException rather than giving
            // an empty name.
            Assert.Throws<ArgumentException>(() => PJBusinessCommon.FindTaskName(1234));
        }
    }
}

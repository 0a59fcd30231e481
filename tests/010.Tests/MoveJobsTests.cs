/*
 * Tests the move jobs wizard and the classes behind it on throwaway folders. xUnit makes a new
 * instance for each test, so the constructor gives each test its own source company with jobs 5
 * and 6, an empty destination folder, the session on the source and a task session carrying the
 * shared move data; Dispose deletes both folders. The first test walks the pages in wizard order,
 * each page reading and adding to the move data. The other tests set the move data themselves and
 * call Utilities, the preprocessing page or DataMover directly, preparing the destination before a
 * move.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Interop.tsDataFolder;
using Sage.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Sage.ELNETIA.PJMoveJobsBusiness;
using Sage.ELNETIA.PJMoveJobsData;
using Sage.ELNETIA.PJMoveJobsForms;
using Sage.IO;
using Sage.Windows.Forms;
using Sage.Windows.Forms.ELNETIA;
using Xunit;

namespace PJMoveJobs.Tests
{
    /// <summary>The move jobs task of parts 010 and 012: its wizard pages, destination checks and the move.</summary>
    public class MoveJobsTests : IDisposable
    {
        private readonly string _source;
        private readonly string _destination;
        /// <summary>
        /// This is the task session the pages and Utilities are given, and it carries _moveData
        /// under IMoveData, so whatever a test sets on _moveData is what they read.
        /// </summary>
        private readonly TaskSession _workingSet;
        private readonly PJJobsMoveData _moveData = new PJJobsMoveData();

        public MoveJobsTests()
        {
            _source = Companies.Create("current", false);
            _destination = Path.Combine(Path.GetTempPath(), "mj-archive-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_destination);
            Companies.AddJobWithDocuments(_source);
            // The session names the source folder and the user the tested code works on.
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = _source, UserName = "tester" });
            _workingSet = new TaskSession();
            _workingSet.SetValue("IMoveData", _moveData);
        }

        public void Dispose()
        {
            // Both folders are deleted recursively after each test; any extra folder a test makes
            // is deleted in that test's own finally.
            Directory.Delete(_source, true);
            Directory.Delete(_destination, true);
        }

        private static T Find<T>(Control page, string name) where T : Control
        {
            // Find searches child controls at any depth, and Single throws unless exactly one
            // control matches the name.
            return (T)page.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TheWizardPagesMoveAJobWithItsDocumentsToANewArchiveFolder()
        {
            WarningPage warning = new WarningPage(_workingSet);
            // All three reminders, Reminder0 to Reminder2, are checked, and with them the warning
            // page lets the wizard go on.
            for (int i = 0; i < 3; i++)
            {
                Find<CheckBox>(warning, "Reminder" + i).Checked = true;
            }

            Assert.True(warning.OnElementDeactivate(ElementDeactivationDirection.edirNext));
            DestinationPageUIElement destination = new DestinationPageUIElement(_workingSet);
            // The one-time pre-activation runs before the folder text is entered, as when the page
            // first shows.
            destination.OnOneTimePreActivate();
            Find<TextBox>(destination, "_destinationFolderTextbox").Text = _destination;
            Assert.True(destination.OnElementDeactivate(ElementDeactivationDirection.edirNext));
            // Leaving the destination page does not yet make the folder a company; ts.ctl and the
            // other files appear only after the preprocessing page.
            Assert.False(File.Exists(Path.Combine(_destination, "ts.ctl")));

            ControlFileInfoPage controlFile = new ControlFileInfoPage(_workingSet);
            // The control file page fills its name from the source company, and the description
            // typed here is what the destination's data folder reports later.
            Assert.True(controlFile.OnElementActivate());
            Assert.Equal("current Company", Find<TextBox>(controlFile, "textBoxName").Text);
            Find<TextBox>(controlFile, "textBoxDescription").Text = "Archive of 2024";
            controlFile.OnElementDeactivate(ElementDeactivationDirection.edirNext);

            JobSelectionPage selection = new JobSelectionPage(_workingSet);
            selection.OnElementActivate();
            DataTable jobs = (DataTable)Find<DataGridView>(selection, "JobGrid").DataSource;
            // Only job 5 is marked for the move in the grid's table.
            jobs.Select("JID = 5")[0]["MOVE"] = true;
            Assert.True(selection.OnElementDeactivate(ElementDeactivationDirection.edirNext));

            ReviewElement review = new ReviewElement(_workingSet, "Sage.ELNETIA.PJMoveJobsForms.ReviewPage, Sage.ELNETIA.PJMoveJobsForms");
            review.OnElementActivate();
            DataView reviewed = (DataView)Find<DataGridView>(review, "ReviewGrid").DataSource;
            // Row 0 of the review grid is the one selected job.
            Assert.Equal("In progress", reviewed[0]["TMP_STATUS_COLUMN"]);

            PreprocessingPage preprocessing = new PreprocessingPage(_workingSet);
            // On failure, the assertion message shows the page's error text.
            Assert.True(preprocessing.OnElementDeactivate(ElementDeactivationDirection.edirNext), Find<Label>(preprocessing, "ErrorText").Text);
            DataFolderClass dataFolder = new DataFolderClass();
            Assert.Equal("current Company", dataFolder.GetCompanyName(_destination));
            Assert.Equal("Archive of 2024", dataFolder.GetDataFolderDescription(_destination));
            // The destination is made an archive (SARCHIV true, though the source has it false),
            // and it gets the source's JOB key factory row and Address Book file.
            Assert.Equal(true, Companies.Rows(_destination, "PJM_Settings").Rows[0]["SARCHIV"]);
            Assert.Equal("JOB", Companies.Rows(_destination, "PJM_KeyFactory").Rows[0]["KFNAME"]);
            Assert.True(File.Exists(Path.Combine(_destination, "master.ABM")));

            MovePage move = new MovePage(_workingSet);
            move.OnElementActivate();
            // Results holds one line per moved job, made of the job number and description.
            Assert.Equal(new[] { "Job 100 Harbor" }, move.Results);

            DataRow job = Companies.Rows(_destination, "PJ_Job").Rows.Cast<DataRow>().Single();
            // Moved rows get row ids other than the source's ('n', 'v' and 'q' against '7', 'F'
            // and 'A'), while TIID and LFRID keep 11 and 22.
            Assert.Equal(Companies.RowId('n'), job["JRWID"]);
            DataRow item = Companies.Rows(_destination, "TransmittalItems").Rows.Cast<DataRow>().Single();
            Assert.Equal(11.0, item["TIID"]);
            Assert.Equal(Companies.RowId('v'), item["TIRWID"]);
            DataRow labor = Companies.Rows(_destination, "FieldReportsLabor").Rows.Cast<DataRow>().Single();
            Assert.Equal(22.0, labor["LFRID"]);
            Assert.Equal(Companies.RowId('q'), labor["LRWID"]);
            // Each of these holds only job 5's row, so after the move that row is in the
            // destination and gone from the source.
            foreach (string command in new[] { "JobContactList", "RFIs", "Submittals", "SubmittalRevisions", "MeetingMinutes", "MeetingMinutesAttendees", "Drawings",
                "ChangeRequests", "ChangeRequestDetail", "ChangeOrders", "CommitmentCOs", "CommitmentCODetails", "CorrespondenceLogs", "FieldReports" })
            {
                Assert.Single(Companies.Rows(_destination, command).Rows);
                Assert.Empty(Companies.Rows(_source, command).Rows);
            }

            // Job 6 and its transmittal 31 stay in the source.
            Assert.Equal(31.0, Companies.Rows(_source, "Transmittals").Rows.Cast<DataRow>().Single()["TID"]);
            Assert.Equal(6.0, Companies.Rows(_source, "PJ_Job").Rows.Cast<DataRow>().Single()["JID"]);
        }

        [Fact]
        public void ADestinationOfTheSourcesFolderTypeIsRefused()
        {
            // A trailing separator does not make the path differ, and the same folder gives the
            // same folder type on both sides.
            _moveData.DestinationFolderPath = _source + Path.DirectorySeparatorChar;
            Assert.True(PathUtils.ArePathsSame(_moveData.SourceFolderPath, _moveData.DestinationFolderPath));
            Assert.Equal(Utilities.GetSourceFolderType(_workingSet), Utilities.GetDestinationFolderType(_workingSet));

            string otherCurrent = Companies.Create("other", false);
            try
            {
                _moveData.DestinationFolderPath = otherCurrent + Path.DirectorySeparatorChar;
                Assert.Equal(Utilities.FolderType.CURRENT, Utilities.GetDestinationFolderType(_workingSet));
                // A second current company as destination is refused when the destination is
                // prepared, while the empty temp folder is classed as ARCHIVE.
                Assert.Throws<MoveJobsPreprocessingException>(() => Utilities.PrepareDestinationFolder(_workingSet));
                _moveData.DestinationFolderPath = _destination + Path.DirectorySeparatorChar;
                Assert.Equal(Utilities.FolderType.ARCHIVE, Utilities.GetDestinationFolderType(_workingSet));
            }
            finally
            {
                Directory.Delete(otherCurrent, true);
            }
        }

        [Fact]
        public void AnArchiveWithOtherJobCustomFieldsStopsThePreparation()
        {
            string archive = Companies.Create("archive", true);
            try
            {
                // The archive's MASTER.PJM is an XML DataSet with schema, and adding JCFSAFETY to
                // its job custom fields table makes those fields differ from the source's.
                DataSet master = new DataSet();
                string file = Path.Combine(archive, "MASTER.PJM");
                master.ReadXml(file, XmlReadMode.ReadSchema);
                master.Tables["PJM_MASTER_JOB_CUSTOM_FIELDS"].Columns.Add("JCFSAFETY", typeof(string));
                master.WriteXml(file, XmlWriteMode.WriteSchema);
                _moveData.DestinationFolderPath = archive + Path.DirectorySeparatorChar;
                Assert.False(Utilities.AreCustomFieldsTheSame(_workingSet));

                PreprocessingPage preprocessing = new PreprocessingPage(_workingSet);
                // Preprocessing refuses to go on, and its error text names the custom fields.
                Assert.False(preprocessing.OnElementDeactivate(ElementDeactivationDirection.edirNext));
                Assert.Contains("custom fields", Find<Label>(preprocessing, "ErrorText").Text);
            }
            finally
            {
                Directory.Delete(archive, true);
            }
        }

        [Fact]
        public void AMoveIntoANewFolderTakesTheJobsCustomLogRowsAlong()
        {
            // The control folder's schema file gets 20 custom log tables, PJL_LOG_1 to PJL_LOG_20,
            // each with a JID and a NOTE string column, and LOG.PJL is created to hold them.
            File.WriteAllLines(Path.Combine(_source, "PVData", "ts_ctl", Schema.FileName),
                Enumerable.Range(1, 20).Select(i => string.Format("PJL_LOG_{0} L{0}JID:String L{0}NOTE:String", i)));
            new DataBridge(_source, "current").CreateFile("LOG.PJL", "PJL", 0);
            // The stored table names are erased before the rows are added and again in finally, so
            // the names from this schema hold only inside this test.
            CommandProvider.EraseCustomLogTableNamesDictionary();
            try
            {
                // Job ids are strings in these tables: one row for job 5 and one for job 6.
                Companies.Add(_source, "JobCustomLogTable1", "L1JID", "5", "L1NOTE", "ladder");
                Companies.Add(_source, "JobCustomLogTable1", "L1JID", "6", "L1NOTE", "helmet");
                _moveData.DestinationFolderPath = _destination + Path.DirectorySeparatorChar;
                Utilities.PrepareDestinationFolder(_workingSet);
                DataTable selected = Companies.Rows(_source, "PJ_Job");
                // The selection is the source's job table with job 6 removed, so only job 5 moves.
                selected.Rows.Remove(selected.Select("JID = 6")[0]);
                _moveData.SelectedJobs = selected;

                // Move returns 1 for the one job moved; job 5's ladder row goes with it, and job
                // 6's helmet row stays.
                Assert.Equal(1, new DataMover(_moveData, _workingSet).Move());
                Assert.Equal("ladder", Companies.Rows(_destination, "JobCustomLogTable1").Rows.Cast<DataRow>().Single()["L1NOTE"]);
                Assert.Equal("helmet", Companies.Rows(_source, "JobCustomLogTable1").Rows.Cast<DataRow>().Single()["L1NOTE"]);
            }
            finally
            {
                CommandProvider.EraseCustomLogTableNamesDictionary();
            }
        }

        [Fact]
        public void AJobDeletedFromTheSourceIsRefusedByTheValidator()
        {
            _moveData.DestinationFolderPath = _destination + Path.DirectorySeparatorChar;
            Utilities.PrepareDestinationFolder(_workingSet);
            DataTable selected = Companies.Rows(_source, "PJ_Job");
            _moveData.SelectedJobs = selected;
            // The job table is read a second time, and job 5 is deleted from it and written back
            // after selected was read, so the selection still lists job 5.
            DataTable jobs = Companies.Rows(_source, "PJ_Job");
            jobs.Select("JID = 5")[0].Delete();
            new Sage.Data.AOF.DataAccessor(_moveData.Source).UpdateFromDataTable(Companies.Provider, "PJ_Job", jobs, new WorkingSet());

            DataMover mover = new DataMover(_moveData, _workingSet);
            // Move still returns 1: job 5 is rejected with this message and job 6 moves, while job
            // 5's RFI stays in the source.
            Assert.Equal(1, mover.Move());
            Assert.Equal("Job 100 Harbor: The job was deleted from the source folder and cannot be moved.", mover.Rejected.Single());
            Assert.Equal(6.0, Companies.Rows(_destination, "PJ_Job").Rows.Cast<DataRow>().Single()["JID"]);
            Assert.Single(Companies.Rows(_source, "RFIs").Rows);
        }
    }
}

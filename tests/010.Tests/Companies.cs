/*
 * Builds throwaway company folders for the move tests and reads and writes their tables. Create
 * lays out the control, Address Book and PJ files and seeds the settings, processing controls and
 * a key factory row, and AddJobWithDocuments then fills in two jobs and their documents. Add, Set
 * and Rows each open a new DataAccessor on the folder as user tester and go through the named
 * provider command, so no state is kept between calls.
 */
using System;
using System.Data;
using System.IO;
using Interop.tsDataFolder;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace PJMoveJobs.Tests
{
    /// <summary>Company data folders for the tests: a current company with a job and its documents.</summary>
    internal static class Companies
    {
        /// <summary>
        /// Every accessor call here and in the tests uses this provider's commands.
        /// </summary>
        public const string Provider = "ELNETIA_PJ_DbCommands";

        /// <summary>A company folder: control file, Address Book files and PJ files, settings (archive or current).</summary>
        public static string Create(string name, bool archive)
        {
            // A GUID in N format, 32 hex digits without hyphens, makes each folder name unique, so
            // repeated or side-by-side tests don't share a folder.
            string folder = Path.Combine(Path.GetTempPath(), "mj-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string pvData in new[] { "ts_ctl", "master_ABM", "master_SBM" })
            {
                Directory.CreateDirectory(Path.Combine(folder, "PVData", pvData));
                // Each PVData subfolder gets a file.ddf whose text is just the subfolder's name.
                File.WriteAllText(Path.Combine(folder, "PVData", pvData, "file.ddf"), pvData);
            }

            DataBridge bridge = new DataBridge(folder, name);
            bridge.CreateFile("ts.ctl", "CTL", 0);
            bridge.CreateFile("master.ABM", "ABM", 0);
            bridge.CreateFile("master.SBM", "SBM", 0);
            // The company name becomes the given name plus " Company", which the move test reads
            // back as "current Company".
            new DataFolderClass().SetCompanyName(folder, name + " Company", name + "-id");
            DataAccessor accessor = new DataAccessor(new AccountingConnectionInfo(folder, "tester", ""));
            // The four create commands run in this order before any row is added.
            foreach (string file in new[] { "CreatePJM", "CreatePJD", "CreatePJC", "CreatePJF" })
            {
                accessor.ExecuteNonQueryCommand(Provider, file, new WorkingSet());
            }

            // Only SARCHIV depends on the archive argument; the other seeded values differ only by
            // name.
            Set(folder, "PJM_Settings", "SARCHIV", archive, "STFORM", "T1");
            Set(folder, "PJM_Processing", "SLSTBAT", "B-" + name);
            // The key factory starts with a JOB row at 7.0.
            Add(folder, "PJM_KeyFactory", "KFNAME", "JOB", "KFID", 7.0);
            return folder;
        }

        /// <summary>Job 5 ("100") with a document of each kind, and job 6 with one transmittal.</summary>
        public static void AddJobWithDocuments(string folder)
        {
            // Job 5 (JSTATUS 2) gets one row in every document command, while job 6 (JSTATUS 1)
            // gets only transmittal 31, so a move of job 5 has to leave transmittal 31 and job 6
            // behind.
            Add(folder, "PJ_Job", "JID", 5.0, "JNUM", "100", "JDESC", "Harbor", "JSTATUS", (short)2, "JRWID", RowId('7'));
            Add(folder, "PJ_Job", "JID", 6.0, "JNUM", "200", "JDESC", "Bridge", "JSTATUS", (short)1, "JRWID", RowId('1'));
            Add(folder, "JobContactList", "JCLJID", 5.0, "JCLID", 1.0, "JCLRWID", RowId('a'));
            Add(folder, "Transmittals", "TID", 11.0, "TJOB", 5.0, "TRWID", RowId('0'));
            Add(folder, "Transmittals", "TID", 31.0, "TJOB", 6.0, "TRWID", RowId('3'));
            // The child rows carry their parents' ids: revision SRSUBID 13, detail CDCEID 16,
            // commitment detail CCDCCID 19 and labor LFRID 22. The transmittal item and the
            // attendee share ids 11 and 14 with theirs.
            Add(folder, "TransmittalItems", "TIID", 11.0, "TITMNUM", 1.0, "TIRWID", RowId('F'));
            Add(folder, "RFIs", "RID", 12.0, "RJOB", 5.0, "RRWID", RowId('1'));
            Add(folder, "Submittals", "SID", 13.0, "SJOB", 5.0, "SRWID", RowId('2'));
            Add(folder, "SubmittalRevisions", "SRSUBID", 13.0, "SRSEQ", (byte)1, "SRRWID", RowId('3'));
            Add(folder, "MeetingMinutes", "MID", 14.0, "MJOB", 5.0, "MRWID", RowId('4'));
            Add(folder, "MeetingMinutesAttendees", "MAID", 14.0, "MASEQ", 1.0, "MARWID", RowId('5'));
            Add(folder, "Drawings", "DRID", 15.0, "DRJOB", 5.0, "DRRWID", RowId('6'));
            Add(folder, "ChangeRequests", "CEID", 16.0, "CEJOBID", 5.0, "CERWID", RowId('8'));
            Add(folder, "ChangeRequestDetail", "CDID", 17.0, "CDCEID", 16.0, "CDRWID", RowId('9'));
            Add(folder, "ChangeOrders", "COID", 18.0, "COJOBID", 5.0, "CORWID", RowId('b'));
            Add(folder, "CommitmentCOs", "CCID", 19.0, "CCJOB", 5.0, "CCRWID", RowId('c'));
            Add(folder, "CommitmentCODetails", "CCDID", 20.0, "CCDCCID", 19.0, "CCDJID", 5.0, "CCDRWID", RowId('d'));
            Add(folder, "CorrespondenceLogs", "CID", 21.0, "CJOB", 5.0, "CRWID", RowId('e'));
            // The field report refers to its job by the job number "100", not by JID 5.
            Add(folder, "FieldReports", "FRID", 22.0, "FRJOB", "100", "FRRWID", RowId('f'));
            Add(folder, "FieldReportsLabor", "LID", 23.0, "LFRID", 22.0, "LRWID", RowId('A'));
        }

        /// <summary>A row id of 36 characters ending in the character.</summary>
        public static string RowId(char last)
        {
            // A fixed 35-character prefix plus the given character, so these row ids differ only
            // in the last character.
            return "6F9619FF-8B86-D011-B42D-00C04FC964F" + last;
        }

        /// <summary>Adds a row through the command's _INSERT procedure.</summary>
        public static void Add(string folder, string command, params object[] values)
        {
            DataAccessor accessor = new DataAccessor(new AccountingConnectionInfo(folder, "tester", ""));
            DataTable table = accessor.GetDataTable(Provider, command, new WorkingSet());
            DataRow row = table.NewRow();
            // Values come as name, value pairs: the loop steps by two and reads values[i + 1], so
            // an odd count fails on the last name.
            for (int i = 0; i < values.Length; i += 2)
            {
                row[(string)values[i]] = values[i + 1];
            }

            table.Rows.Add(row);
            accessor.UpdateFromDataTable(Provider, command, table, new WorkingSet());
        }

        /// <summary>Sets columns of the one record of a settings table (a new file holds it).</summary>
        public static void Set(string folder, string command, params object[] values)
        {
            DataAccessor accessor = new DataAccessor(new AccountingConnectionInfo(folder, "tester", ""));
            DataTable table = accessor.GetDataTable(Provider, command, new WorkingSet());
            for (int i = 0; i < values.Length; i += 2)
            {
                // Only the first row is set, so the table must already hold one record.
                table.Rows[0][(string)values[i]] = values[i + 1];
            }

            accessor.UpdateFromDataTable(Provider, command, table, new WorkingSet());
        }

        /// <summary>The rows of a command on a folder.</summary>
        public static DataTable Rows(string folder, string command)
        {
            // A new accessor reads the current rows each time.
            return new DataAccessor(new AccountingConnectionInfo(folder, "tester", "")).GetDataTable(Provider, command, new WorkingSet());
        }
    }
}

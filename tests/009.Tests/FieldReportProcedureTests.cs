/*
 * Runs the field report procedures the way the entity service calls them: a call text naming the
 * assembly and class, followed by the procedure name, and a WorkingSet of "@NAME" values. Each
 * test works on its own temporary company folder, deleted on dispose, through one DataAccessor.
 * Headers are written by first reading the procedure's table to get its shape, adding rows, and
 * sending the table back through UpdateFromCommandText with the same call text. Other cases insert
 * raw rows through a DataBridge, check filter syntax, transactions and a provider with no
 * commands, and call LiveCode helpers by reflection.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Sage.ELNETIA.FieldReportsData;
using Xunit;

namespace FieldReportsData.Tests
{
    /// <summary>The field report procedures of part 009, run as the entity service runs them: a call text and "@NAME" values.</summary>
    public class FieldReportProcedureTests : IDisposable
    {
        /// <summary>
        /// The procedure name is appended directly after the trailing semicolon, as in Run and
        /// AddHeader.
        /// </summary>
        private const string Procedures = "call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;";
        private readonly string _folder;
        private readonly DataAccessor _accessor;

        public FieldReportProcedureTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "fr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            _accessor = new DataAccessor(new AccountingConnectionInfo(_folder, "tester", ""));
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private static WorkingSet Values(params object[] pairs)
        {
            WorkingSet values = new WorkingSet();
            // Every call carries @WhereClause, here empty, before the pairs the caller adds.
            values.AddValue("@WhereClause", "");
            for (int i = 0; i < pairs.Length; i += 2)
            {
                // Pairs alternate name then value, so an odd count reads past the end of the array
                // and throws.
                values.AddValue((string)pairs[i], pairs[i + 1]);
            }

            return values;
        }

        private DataTable Run(string procedure, params object[] pairs)
        {
            return _accessor.ExecuteCommandText(Procedures + procedure, Values(pairs));
        }

        private void AddHeader(double id, string job, string type, DateTime created)
        {
            // Reading the whole table first gives a DataTable with the procedure's columns, so
            // NewRow has the right schema for the write.
            DataTable headers = Run("spPJFieldReport");
            DataRow row = headers.NewRow();
            row["FRID"] = id;
            row["FRJOB"] = job;
            row["FRTYPE"] = type;
            row["FRFIN"] = false;
            // The creation date and time go into two columns, FRCRDTE and FRCRTME; the read-back
            // order below depends on both.
            row["FRCRDTE"] = created.Date;
            row["FRCRTME"] = created;
            headers.Rows.Add(row);
            _accessor.UpdateFromCommandText(Procedures + "spPJFieldReport", headers, Values());
        }

        [Fact]
        public void HeadersAreWrittenThenReadBackByJobAndInCreationOrder()
        {
            AddHeader(1, "J-100", "Daily", new DateTime(2024, 3, 2, 9, 0, 0));
            AddHeader(2, "J-200", "Daily", new DateTime(2024, 3, 1, 8, 0, 0));
            AddHeader(3, "J-100", "Safety", new DateTime(2024, 3, 1, 7, 30, 0));

            DataTable byJob = Run("spPJFieldReportByJob", "@Job", "J-100");
            // J-100 owns headers 1 and 3; the ids are sorted here because the by-job procedure's
            // row order is not what is checked.
            Assert.Equal(new[] { 1.0, 3.0 }, byJob.Rows.Cast<DataRow>().Select(r => (double)r["FRID"]).OrderBy(x => x));

            DataTable all = Run("spPJFieldReport");
            // DefaultView is read because the procedure's ordering is applied to the view.
            // Ascending creation gives 3 (day one, 7:30), then 2 (day one, 8:00), then 1 (day
            // two), hence 3, 2, 1.
            Assert.Equal(new[] { 3.0, 2.0, 1.0 }, all.DefaultView.Cast<DataRowView>().Select(r => (double)r["FRID"]));

            // A later run reads the data file from disk: the rows are in master file fieldreports.pjf.
            DataSet file = new DataSet();
            // The store is a DataSet saved as XML with its schema, so the file can be read with
            // ReadXml without the engine.
            file.ReadXml(Path.Combine(_folder, "fieldreports.pjf"), XmlReadMode.ReadSchema);
            Assert.Equal(3, file.Tables["PJF_FIELDREPORTS_FIELD_REPORT"].Rows.Count);
        }

        [Fact]
        public void InsertFillsTheSelectBackRowAndUpdateDeleteMissWhenTheRecordChanged()
        {
            DateTime stamp = new DateTime(2024, 5, 1, 10, 0, 0);
            DataTable headers = Run("spPJFieldReport");
            // The values are positional, in the table's column order; FRDATE is then cleared so
            // the row is written with a null date.
            headers.Rows.Add(7.0, "J-1", false, "first", DBNull.Value, "Daily", "0001", false, "ann", stamp.Date, stamp, "ann", stamp.Date, stamp, "R1");
            headers.Rows[0]["FRDATE"] = DBNull.Value;
            _accessor.UpdateFromCommandText(Procedures + "spPJFieldReport", headers, Values());
            // After the insert the row is Unchanged and FRSTMP holds "ann", so the row read back
            // after the insert has replaced the one sent.
            Assert.Equal(DataRowState.Unchanged, headers.Rows[0].RowState);
            Assert.Equal("ann", headers.Rows[0]["FRSTMP"]);

            // Two readers of the same row: the first update wins (its original FRDATE is null and still matches).
            DataTable first = Run("spPJFieldReportById", "@FieldReportId", 7.0);
            DataTable second = Run("spPJFieldReportById", "@FieldReportId", 7.0);
            first.Rows[0]["FRDESC"] = "changed";
            _accessor.UpdateFromCommandText(Procedures + "spPJFieldReport", first, Values());
            second.Rows[0]["FRDESC"] = "lost";
            // second still holds the description read before first's write, so its update matches
            // no record and raises DBConcurrencyException instead of overwriting "changed".
            Assert.Throws<DBConcurrencyException>(() => _accessor.UpdateFromCommandText(Procedures + "spPJFieldReport", second, Values()));

            DataTable stale = Run("spPJFieldReportById", "@FieldReportId", 7.0);
            first.Rows[0]["FRDESC"] = "again";
            // first accepted its own last update, so its original values match the record and a
            // further edit goes through.
            _accessor.UpdateFromCommandText(Procedures + "spPJFieldReport", first, Values());
            stale.Rows[0].Delete();
            // stale was read before the "again" write, so deleting it also misses and throws.
            Assert.Throws<DBConcurrencyException>(() => _accessor.UpdateFromCommandText(Procedures + "spPJFieldReport", stale, Values()));

            first.Rows[0].Delete();
            _accessor.UpdateFromCommandText(Procedures + "spPJFieldReport", first, Values());
            Assert.Equal(0, Run("spPJFieldReport").Rows.Count);
        }

        [Fact]
        public void RowWindowAfterDescendingSortGivesTheLatestReportOnly()
        {
            AddHeader(4, "J-1", "Daily", DateTime.Now);
            AddHeader(9, "J-1", "Daily", DateTime.Now);
            AddHeader(6, "J-1", "Daily", DateTime.Now);
            AddHeader(12, "J-1", "Safety", DateTime.Now);

            // The Daily reports of J-1 are 4, 9 and 6 (12 is Safety). The expected single row is
            // 6, the highest index below the given 9, so the filter, the descending sort and the
            // one-row window must apply in that order.
            DataTable latest = Run("spPJFieldReportByJobReportTypeOrderByFieldReportIndex", "@Job", "J-1", "@ReportType", "Daily", "@FieldReportId", 9.0);
            Assert.Equal(new[] { 6.0 }, latest.Rows.Cast<DataRow>().Select(r => (double)r["FRID"]));

            // The _SCHEMA variant returns the columns with no rows, for callers that only need the
            // table's shape.
            DataTable schemaOnly = Run("spPJFieldReport_SCHEMA");
            Assert.Equal(0, schemaOnly.Rows.Count);
            Assert.True(schemaOnly.Columns.Contains("FRJOB"));
        }

        [Fact]
        public void JoinAndAliasesGiveTheHoursOfOneReportsSubcontractors()
        {
            DataBridge bridge = new DataBridge(_folder, this);
            // Subcontractor 1 belongs to report 10 and 2 to report 11; hours row 100 points at 1
            // and 101 at 2.
            Insert(bridge, "PJF_FIELDREPORTS_SUBCONTRACTOR", "SUBID", 1.0, "SFRID", 10.0, "STRADE", "Electric");
            Insert(bridge, "PJF_FIELDREPORTS_SUBCONTRACTOR", "SUBID", 2.0, "SFRID", 11.0, "STRADE", "Plumbing");
            Insert(bridge, "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", "SHWID", 100.0, "SHSUBID", 1.0, "SHHRSWD", 8.0);
            Insert(bridge, "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", "SHWID", 101.0, "SHSUBID", 2.0, "SHHRSWD", 4.0);

            DataTable hours = Run("spPJFieldReportSubcontractorHoursWorkedByFieldReportId", "@FieldReportId", 10.0);
            // Only hours whose subcontractor sits on report 10 come back: a single row, 100, with
            // 8 hours.
            Assert.Equal(100.0, (double)hours.Rows.Cast<DataRow>().Single()["SHWID"]);
            Assert.Equal(8.0, hours.Rows[0]["SHHRSWD"]);

            DataTable byId = Run("spPJFieldReportSubcontractorById", "@Id", 2.0);
            Assert.Equal("Plumbing", byId.Rows.Cast<DataRow>().Single()["STRADE"]);
        }

        [Fact]
        public void JobNamesKeepAndBeforeOrAndTheTableNameComesFromTheFile()
        {
            DataBridge bridge = new DataBridge(_folder, this);
            Insert(bridge, "PJM_MASTER_JOB", "JID", 1.0, "JNUM", "A", "JSTATUS", (short)1, "JDUAL", true);
            Insert(bridge, "PJM_MASTER_JOB", "JID", 2.0, "JNUM", "B", "JSTATUS", (short)2, "JDUAL", false);
            Insert(bridge, "PJM_MASTER_JOB", "JID", 3.0, "JNUM", "C", "JSTATUS", (short)4, "JDUAL", true);
            Insert(bridge, "PJM_MASTER_JOB", "JID", 4.0, "JNUM", "D", "JSTATUS", (short)3, "JDUAL", true);

            // A (status 1, dual) and D (status 3, dual) pass; B has status 2 but JDUAL false, and
            // C is dual with status 4, so both the status list and JDUAL must hold.
            DataTable names = Run("GetPJJobNames", "@STATUS1", 1, "@STATUS2", 2, "@STATUS3", 3);
            Assert.Equal(new[] { "A", "D" }, names.Rows.Cast<DataRow>().Select(r => (string)r["JNUM"]).OrderBy(x => x));

            Insert(bridge, "PRM_MASTER_EMPLOYEE", "EMPID", "E1", "ENAME", "Lee");
            // The employee table is reached through the file name passed in @PRMFile.
            DataTable employees = Run("GetAllPREmployees", "@PRMFile", "master.prm");
            Assert.Equal("Lee", employees.Rows.Cast<DataRow>().Single()["ENAME"]);
        }

        [Fact]
        public void FilterOutsideTheLanguageIsRejected()
        {
            DataBridge bridge = new DataBridge(_folder, this);
            Hashtable parameters = new Hashtable { { "__paramJob", "J-1" } };
            // LIKE, a trailing AND and a parameter name not in the table each raise
            // SyntaxErrorException before any scan.
            Assert.Throws<SyntaxErrorException>(() => bridge.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", "FRJOB LIKE __paramJob", parameters,
                new Hashtable(), new StringCollection(), new Hashtable(), LockAction.None, ""));
            Assert.Throws<SyntaxErrorException>(() => bridge.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", "FRJOB = __paramJob AND", parameters,
                new Hashtable(), new StringCollection(), new Hashtable(), LockAction.None, ""));
            Assert.Throws<SyntaxErrorException>(() => bridge.ExecuteScan("PJF_FIELDREPORTS_FIELD_REPORT", "FRJOB = __paramOther", parameters,
                new Hashtable(), new StringCollection(), new Hashtable(), LockAction.None, ""));
        }

        [Fact]
        public void TransactionKeepsWritesOnlyOnCommit()
        {
            // This transaction is disposed without Commit, so the header written inside it is gone
            // afterwards.
            using (new PervasiveTransaction(_folder))
            {
                AddHeader(1, "J-1", "Daily", DateTime.Now);
            }

            Assert.Equal(0, Run("spPJFieldReport").Rows.Count);

            using (PervasiveTransaction transaction = new PervasiveTransaction(_folder))
            {
                AddHeader(2, "J-1", "Daily", DateTime.Now);
                transaction.Commit();
            }

            Assert.Equal(1, Run("spPJFieldReport").Rows.Count);
        }

        [Fact]
        public void FieldReportsProviderGivesNoCommandText()
        {
            ArgumentException error = Assert.Throws<ArgumentException>(() => _accessor.GetDataTable("ELNETIA_FR_DbCommands", "AllHeaders", Values()));
            // The field-report command provider answers every name with an ArgumentException whose
            // message says it has no command.
            Assert.Contains("has no command", error.Message);
        }

        [Fact]
        public void DistinctKeepsTheRowsInTheirOrder()
        {
            DataSet set = new DataSet();
            DataTable activities = set.Tables.Add("PJF_FIELDREPORTS_WORK_ACTIVITIES");
            activities.Columns.Add("WRDESC", typeof(string));
            string[] names = { "pour", "frame", "roof", "frame", "wire", "paint", "trim", "clean" };
            foreach (string name in names)
            {
                activities.Rows.Add(name);
            }

            DataSet distinct = (DataSet)LiveCode("Distinct", "ApplyDistinct", set);
            // The input repeats "frame"; the output must match LINQ Distinct, keeping the first
            // occurrence and the original order, seven rows in all.
            Assert.Equal(names.Distinct(), distinct.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["WRDESC"]));
        }

        [Fact]
        public void MinAndMaxSkipAnEmptyEndDate()
        {
            foreach (string aggregate in new[] { "MIN", "MAX" })
            {
                DataSet set = new DataSet();
                DataTable activities = set.Tables.Add("PJF_FIELDREPORTS_WORK_ACTIVITIES");
                activities.Columns.Add("WRENDDT", typeof(DateTime));
                // The null end date sits between the two dates, so skipping it gives the earlier
                // date for MIN and the later one for MAX.
                activities.Rows.Add(new DateTime(2024, 3, 2));
                activities.Rows.Add(DBNull.Value);
                activities.Rows.Add(new DateTime(2024, 3, 1));

                LiveCode("Aggregates", aggregate, set, "WRENDDT");
                // The helper writes its result into a new column named after the aggregate plus
                // "_RESULTS" on the first row.
                Assert.Equal(new DateTime(2024, 3, aggregate == "MIN" ? 1 : 2), set.Tables[0].Rows[0][aggregate + "_RESULTS"]);
            }
        }

        private static object LiveCode(string type, string method, params object[] args)
        {
            // Resolves a LiveCode type from the assembly holding StoredProcedures and invokes a
            // static method by name; a missing type or method gives null, and the chained call
            // then throws NullReferenceException.
            return typeof(StoredProcedures).Assembly.GetType("Sage.LiveCode.CodeSpace." + type).GetMethod(method).Invoke(null, args);
        }

        private static void Insert(DataBridge bridge, string table, params object[] pairs)
        {
            Hashtable values = new Hashtable();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                values[pairs[i]] = pairs[i + 1];
            }

            int affected;
            // The empty filter and empty DataTable suit a plain insert; the affected count is not
            // checked.
            bridge.ExecuteNonQuery(table, "", new Hashtable(), values, QueryType.Insert, new DataTable(), out affected);
        }
    }
}

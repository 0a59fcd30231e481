/*
 * Checks the table change log agent, which reads a named DataTable from a DataSet in the working
 * set. It writes a summary line and XML details only when that table has changes, counting added,
 * changed and deleted rows. Rows are compared with their accepted original values, so the
 * AcceptChanges call before the first activation sets the baseline.
 */
using System.Data;
using System.Xml;
using Sage.AOF;
using Xunit;

namespace Platform.Tests
{
    public class ChangeLogTests
    {
        [Fact]
        public void TableChangeLogBuilder_LogsOnlyChangedColumns_AndDeletedRowsWithTheirOriginals()
        {
            DataSet data = new DataSet();
            DataTable events = data.Tables.Add("FieldReportEvent");
            events.Columns.Add("EVID", typeof(double));
            events.Columns.Add("EVTYPE", typeof(string));
            events.Columns.Add("EVEQUIP", typeof(string));
            events.Rows.Add(1.0, "Delay", "Crane");
            events.Rows.Add(2.0, "Visit", "Truck");
            // Marks both rows unchanged, so the first activation has nothing to log.
            events.AcceptChanges();
            WorkingSet workingSet = new WorkingSet();
            workingSet.SetValue("Report", data);
            TableChangeLogBuilderAgent builder = new TableChangeLogBuilderAgent("log")
            {
                ReturnParamName = "Log", ReturnParamNameDetail = "Details", DataSetName = "Report", DataTableName = "FieldReportEvent", Description = "Events",
            };
            // EVID is used as the row heading in the details, while only EVTYPE and EVEQUIP are
            // compared.
            builder.RowHeadingColumns.Add("EVID");
            builder.Columns.AddRange(new[] { "EVTYPE", "EVEQUIP" });

            builder.Activate(workingSet);
            // No changes yet, so the summary value is never set.
            Assert.False(workingSet.Contains("Log"));

            // Changes a watched column of the first row and deletes the second row: 0 added, 1
            // changed, 1 deleted.
            events.Rows[0]["EVEQUIP"] = "Loader";
            events.Rows[1].Delete();
            builder.Activate(workingSet);

            Assert.Equal("Events: 0 added, 1 changed, 1 deleted", workingSet.GetValue("Log"));
            XmlDocument details = new XmlDocument();
            details.LoadXml((string)workingSet.GetValue("Details"));
            // Only EVEQUIP changed, so a single Column element carries its old and new values.
            XmlNodeList changed = details.SelectNodes("/ChangeLog/Row[@State='Changed']/Column");
            Assert.Equal(1, changed.Count);
            Assert.Equal("Crane", ((XmlElement)changed[0]).GetAttribute("Old"));
            Assert.Equal("Loader", ((XmlElement)changed[0]).GetAttribute("New"));
            // A deleted row's current values cannot be read, so its heading "2" comes from its
            // original EVID.
            Assert.Equal("2", ((XmlElement)details.SelectSingleNode("/ChangeLog/Row[@State='Deleted']")).GetAttribute("Heading"));
        }
    }
}

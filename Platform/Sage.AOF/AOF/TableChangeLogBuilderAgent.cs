using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Sage.AOF
{
    /// <summary>
    /// Asks the caller for the description of a column in a change log.
    /// </summary>
    public class LogBuilderColumnNameEventArgs : EventArgs
    {
        /// <summary>The table.</summary>
        public string TableName { get; set; }

        /// <summary>The column.</summary>
        public string ColumnName { get; set; }

        /// <summary>The description to show (the column's caption unless the handler sets another).</summary>
        public string ColumnDescription { get; set; }
    }

    /// <summary>
    /// Asks the caller for the text to show for a value in a change log.
    /// </summary>
    public class LogBuilderValueLookUpEventArgs : EventArgs
    {
        /// <summary>The table.</summary>
        public string TableName { get; set; }

        /// <summary>The column.</summary>
        public string ColumnName { get; set; }

        /// <summary>The stored value as text.</summary>
        public string ValueToLookUp { get; set; }

        /// <summary>The text to show (the value itself unless the handler sets another).</summary>
        public string ReturnValue { get; set; }
    }

    /// <summary>
    /// Builds the change log of a table of the working set's DataSet: a message counting the added, changed and
    /// deleted rows under <see cref="ReturnParamName"/>, and the details as XML under <see cref="ReturnParamNameDetail"/>
    /// (<c>&lt;ChangeLog Table=..&gt;&lt;Row State=.. Heading=..&gt;&lt;Column Name=.. Old=.. New=../&gt;</c>).
    /// Nothing is set when no row is to be logged.
    /// </summary>
    public class TableChangeLogBuilderAgent : Agent
    {
        private readonly StringCollection _rowHeadingColumns = new StringCollection();
        private readonly StringCollection _columns = new StringCollection();

        /// <summary>
        /// Creates the agent under a name.
        /// </summary>
        public TableChangeLogBuilderAgent(string name)
        {
            Name = name;
        }

        /// <summary>The agent's name.</summary>
        public string Name { get; private set; }

        /// <summary>The working set key the message is put under.</summary>
        public string ReturnParamName { get; set; }

        /// <summary>The working set key the details are put under.</summary>
        public string ReturnParamNameDetail { get; set; }

        /// <summary>The working set key of the DataSet.</summary>
        public string DataSetName { get; set; }

        /// <summary>The table of the DataSet.</summary>
        public string DataTableName { get; set; }

        /// <summary>The stored table the rows belong to.</summary>
        public string SourceTableName { get; set; }

        /// <summary>The name of the table in the log.</summary>
        public string Description { get; set; }

        /// <summary>When set, every row is logged as added with its current values.</summary>
        public bool LogAllRowStatesAsNew { get; set; }

        /// <summary>Gives the description of a column.</summary>
        public EventHandler<LogBuilderColumnNameEventArgs> ColumnDescriptionEvent { get; set; }

        /// <summary>Gives the text of a value.</summary>
        public EventHandler<LogBuilderValueLookUpEventArgs> LookUpValueEvent { get; set; }

        /// <summary>The columns whose values head each row of the log.</summary>
        public StringCollection RowHeadingColumns
        {
            get { return _rowHeadingColumns; }
        }

        /// <summary>The columns logged.</summary>
        public StringCollection Columns
        {
            get { return _columns; }
        }

        /// <inheritdoc/>
        protected override void OnActivate()
        {
            DataTable table = ((DataSet)workingSet.GetValue(DataSetName)).Tables[DataTableName];
            int added = 0;
            int changed = 0;
            int deleted = 0;
            StringBuilder details = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(details, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("ChangeLog");
                writer.WriteAttributeString("Table", Description);
                foreach (DataRow row in table.Rows)
                {
                    DataRowState state = LogAllRowStatesAsNew && row.RowState != DataRowState.Deleted ? DataRowState.Added : row.RowState;
                    if (state == DataRowState.Unchanged || state == DataRowState.Detached)
                    {
                        continue;
                    }

                    DataRowVersion version = state == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                    StringBuilder heading = new StringBuilder();
                    foreach (string column in _rowHeadingColumns)
                    {
                        heading.Append(heading.Length > 0 ? " " : string.Empty).Append(Text(table, column, row[column, version]));
                    }

                    writer.WriteStartElement("Row");
                    writer.WriteAttributeString("State", state == DataRowState.Modified ? "Changed" : state == DataRowState.Added ? "Added" : "Deleted");
                    writer.WriteAttributeString("Heading", heading.ToString());
                    int logged = 0;
                    foreach (string column in _columns)
                    {
                        string newValue = state == DataRowState.Deleted ? string.Empty : Text(table, column, row[column, DataRowVersion.Current]);
                        string oldValue = state == DataRowState.Added ? string.Empty : Text(table, column, row[column, DataRowVersion.Original]);
                        if (state == DataRowState.Modified && oldValue == newValue)
                        {
                            continue;
                        }

                        writer.WriteStartElement("Column");
                        writer.WriteAttributeString("Name", Describe(table, column));
                        writer.WriteAttributeString("Old", oldValue);
                        writer.WriteAttributeString("New", newValue);
                        writer.WriteEndElement();
                        logged++;
                    }

                    writer.WriteEndElement();
                    if (state == DataRowState.Added)
                    {
                        added++;
                    }
                    else if (state == DataRowState.Deleted)
                    {
                        deleted++;
                    }
                    else if (logged > 0)
                    {
                        changed++;
                    }
                }

                writer.WriteEndElement();
            }

            if (added + changed + deleted == 0)
            {
                return;
            }

            workingSet.SetValue(ReturnParamName, string.Format(CultureInfo.CurrentCulture, "{0}: {1} added, {2} changed, {3} deleted", Description, added, changed, deleted));
            workingSet.SetValue(ReturnParamNameDetail, details.ToString());
        }

        private string Describe(DataTable table, string column)
        {
            LogBuilderColumnNameEventArgs args = new LogBuilderColumnNameEventArgs { TableName = table.TableName, ColumnName = column, ColumnDescription = table.Columns[column].Caption };
            if (ColumnDescriptionEvent != null)
            {
                ColumnDescriptionEvent(this, args);
            }

            return args.ColumnDescription;
        }

        private string Text(DataTable table, string column, object value)
        {
            string text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            LogBuilderValueLookUpEventArgs args = new LogBuilderValueLookUpEventArgs { TableName = table.TableName, ColumnName = column, ValueToLookUp = text, ReturnValue = text };
            if (LookUpValueEvent != null)
            {
                LookUpValueEvent(this, args);
            }

            return args.ReturnValue;
        }
    }
}

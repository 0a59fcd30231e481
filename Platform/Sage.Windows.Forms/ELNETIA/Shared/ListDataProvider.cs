using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;

namespace Sage.Windows.Forms.ELNETIA.Shared
{
    /// <summary>
    /// The list behind a combo: <see cref="Command"/> ("Entity,Operation") run through the entity service with
    /// <see cref="InputParams"/> gives the grid's rows; <see cref="ValueMember"/> is the column a selection stands
    /// for and <see cref="DisplayMember"/> the one shown. The unfiltered list (<see cref="UnfilteredDataCommand"/>)
    /// gives the text of a value the filtered list does not hold.
    /// </summary>
    public class ListDataProvider : Component
    {
        private readonly Hashtable _inputParams = new Hashtable();
        private readonly Hashtable _unfilteredDataInputParams = new Hashtable();
        private readonly StringCollection _hiddenColumns = new StringCollection();
        private DataTable _gridDataSource;
        private DataTable _unfilteredGridDataSource;

        /// <summary>Raised after the list was requeried.</summary>
        public virtual event EventHandler DataSourceRequeried;

        /// <summary>The column the selected value is taken from.</summary>
        public string ValueMember { get; set; }

        /// <summary>The column shown in the edit box (the value column when not set).</summary>
        public string DisplayMember
        {
            get { return string.IsNullOrEmpty(_displayMember) ? ValueMember : _displayMember; }
            set { _displayMember = value; }
        }

        private string _displayMember;

        /// <summary>The columns the grid does not show.</summary>
        public StringCollection HiddenColumns
        {
            get { return _hiddenColumns; }
        }

        /// <summary>The table the values come from (its masks format typed text).</summary>
        public string SourceTableName { get; set; }

        /// <summary>The entity operation of the list: "Entity,Operation".</summary>
        public string Command { get; set; }

        /// <summary>The parameters of <see cref="Command"/> ("@NAME" keys).</summary>
        public Hashtable InputParams
        {
            get { return _inputParams; }
        }

        /// <summary>The name given to the list's table.</summary>
        public string ReturnTableName { get; set; }

        /// <summary>The rows of the list (queried on first use after a <see cref="Requery"/>).</summary>
        public virtual DataTable GridDataSource
        {
            get
            {
                if (_gridDataSource == null)
                {
                    _gridDataSource = Run(Command, InputParams);
                }

                return _gridDataSource;
            }
        }

        /// <summary>The entity operation of the unfiltered list: "Entity,Operation".</summary>
        protected virtual string UnfilteredDataCommand { get; set; }

        /// <summary>The parameters of <see cref="UnfilteredDataCommand"/>.</summary>
        protected virtual Hashtable UnfilteredDataInputParams
        {
            get { return _unfilteredDataInputParams; }
        }

        /// <summary>The rows of the unfiltered list.</summary>
        protected virtual DataTable UnfilteredGridDataSource
        {
            get
            {
                if (_unfilteredGridDataSource == null)
                {
                    _unfilteredGridDataSource = GetUnfilteredData();
                }

                return _unfilteredGridDataSource;
            }
        }

        /// <summary>
        /// Drops the rows, so that the next use of <see cref="GridDataSource"/> queries them again, and raises
        /// <see cref="DataSourceRequeried"/>.
        /// </summary>
        public virtual void Requery()
        {
            _gridDataSource = null;
            DataSourceRequeried?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Checks the text of the combo (the sender) when it loses focus: text that is neither a shown text nor,
        /// formatted, a value of the list cancels.
        /// </summary>
        public virtual void Validate(object sender, CancelEventArgs e)
        {
            string text = ((Control)sender).Text;
            if (!e.Cancel && text.Length > 0 && !FindExactDisplayMember(text) && !FindExactValueMember(Format(text)))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Formats typed text with the mask of the value column; throws <see cref="DataException"/> when it does not fit.
        /// </summary>
        public virtual string Format(string text)
        {
            return new FormattingService().FormatText(SourceTableName ?? string.Empty, ValueMember ?? string.Empty, text);
        }

        /// <summary>The text shown for a value: from the list, else from the unfiltered list, else the value itself.</summary>
        public string GetDisplayText(string value)
        {
            DataRow row = GetRow(value) ?? FindExactMatch(value, ValueMember, UnfilteredGridDataSource);
            return row == null || !row.Table.Columns.Contains(DisplayMember) ? value : Convert.ToString(row[DisplayMember]);
        }

        /// <summary>True when a row of the list has the value.</summary>
        public bool FindExactValueMember(string value)
        {
            return GetRow(value) != null;
        }

        /// <summary>True when a row of the list shows the text.</summary>
        public bool FindExactDisplayMember(string text)
        {
            return GetRowByDisplayMember(text) != null;
        }

        /// <summary>The row of the list that has the value (null when none).</summary>
        public DataRow GetRow(string value)
        {
            return FindExactMatch(value, ValueMember, GridDataSource);
        }

        /// <summary>The row of the list that shows the text (null when none).</summary>
        public DataRow GetRowByDisplayMember(string text)
        {
            return FindExactMatch(text, DisplayMember, GridDataSource);
        }

        /// <summary>The first row of a table whose column holds exactly the value (null when none).</summary>
        public DataRow FindExactMatch(string value, string column, DataTable table)
        {
            if (table == null || value == null || !table.Columns.Contains(column))
            {
                return null;
            }

            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && Convert.ToString(row[column]) == value)
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>Sets a parameter of <see cref="Command"/>.</summary>
        public void SetInputParam(string name, object value)
        {
            _inputParams[name] = value;
        }

        /// <summary>Runs <see cref="UnfilteredDataCommand"/> with <see cref="UnfilteredDataInputParams"/> (null when there is none).</summary>
        protected DataTable GetUnfilteredData()
        {
            return string.IsNullOrEmpty(UnfilteredDataCommand) ? null : Run(UnfilteredDataCommand, UnfilteredDataInputParams);
        }

        private DataTable Run(string command, Hashtable parameters)
        {
            if (string.IsNullOrEmpty(command))
            {
                throw new InvalidOperationException("The list has no command.");
            }

            string[] parts = command.Split(',');
            Hashtable values = new Hashtable();
            foreach (DictionaryEntry parameter in parameters)
            {
                values[parameter.Key] = parameter.Value is Enum ? Convert.ToInt16(parameter.Value) : parameter.Value;
            }

            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            DataTable table = service.GetEntity(parts[0].Trim(), parts[1].Trim(), values, true).Tables[0];
            if (!string.IsNullOrEmpty(ReturnTableName))
            {
                table.TableName = ReturnTableName;
            }

            return table;
        }
    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sage.Windows.Forms.ELNETIA.Shared;
using Syncfusion.Windows.Forms.Tools;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    /// <summary>
    /// A drop-down combo over a <see cref="ListDataProvider"/>: the drop-down shows the provider's grid (its hidden
    /// columns left out), a picked row becomes the <see cref="SelectedValue"/>, and the provider validates the
    /// typed text when the combo loses focus.
    /// </summary>
    public class ComboBoxExt : ComboDropDown
    {
        private readonly DataGridView _grid = new DataGridView();
        private ListDataProvider _dataProvider;
        private object _selectedValue = string.Empty;

        /// <summary>
        /// Creates the combo and its drop-down grid.
        /// </summary>
        public ComboBoxExt()
        {
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.Size = new Size(300, 150);
            // The grid binds before the drop-down hosts it, so it keeps a binding context of its own.
            _grid.BindingContext = new BindingContext();
            _grid.CellClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    PickRow(_grid.Rows[e.RowIndex]);
                }
            };
            _grid.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    PickRow(_grid.CurrentRow);
                }
            };
            PopupControl = _grid;
        }

        /// <summary>The provider of the list; it validates the text when the combo loses focus.</summary>
        public ListDataProvider DataProvider
        {
            get { return _dataProvider; }
            set
            {
                if (_dataProvider != null)
                {
                    _dataProvider.DataSourceRequeried -= DataProvider_DataSourceRequeried;
                }

                _dataProvider = value;
                if (_dataProvider != null)
                {
                    _dataProvider.DataSourceRequeried += DataProvider_DataSourceRequeried;
                }

                RefreshList();
            }
        }

        /// <summary>The text of the edit box.</summary>
        public override string Text
        {
            get { return TextBox.Text; }
            set { TextBox.Text = value; }
        }

        /// <summary>The value of the selected row (empty when none); setting it shows the value's text.</summary>
        public object SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                _selectedValue = value ?? string.Empty;
                string text = Convert.ToString(_selectedValue);
                TextBox.Text = _dataProvider == null || text.Length == 0 ? text : _dataProvider.GetDisplayText(text);
                OnSelectedValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>The rows the drop-down shows.</summary>
        public DataGridView Grid
        {
            get { return _grid; }
        }

        /// <summary>Binds the drop-down grid to the provider's rows again.</summary>
        public void RefreshList()
        {
            _grid.DataSource = _dataProvider == null ? null : _dataProvider.GridDataSource;
            if (_dataProvider != null)
            {
                foreach (DataGridViewColumn column in _grid.Columns)
                {
                    column.Visible = !_dataProvider.HiddenColumns.Contains(column.DataPropertyName);
                }
            }
        }

        /// <summary>Raised when <see cref="SelectedValue"/> was set.</summary>
        protected virtual void OnSelectedValueChanged(EventArgs e)
        {
        }

        /// <summary>
        /// Lets the provider validate the text; text it accepts that a row shows selects that row.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (_dataProvider == null)
            {
                return;
            }

            _dataProvider.Validate(this, e);
            if (!e.Cancel)
            {
                DataRow row = TextBox.Text.Length == 0 ? null : _dataProvider.GetRowByDisplayMember(TextBox.Text);
                if (TextBox.Text.Length == 0)
                {
                    _selectedValue = string.Empty;
                }
                else if (row != null && Convert.ToString(row[_dataProvider.ValueMember]) != Convert.ToString(_selectedValue))
                {
                    SelectedValue = Convert.ToString(row[_dataProvider.ValueMember]);
                }
            }
        }

        private void PickRow(DataGridViewRow gridRow)
        {
            DataRowView row = gridRow == null ? null : gridRow.DataBoundItem as DataRowView;
            if (row != null)
            {
                SelectedValue = Convert.ToString(row[_dataProvider.ValueMember]);
            }

            HideDropDown();
        }

        private void DataProvider_DataSourceRequeried(object sender, EventArgs e)
        {
            RefreshList();
        }
    }
}

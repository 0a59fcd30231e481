using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Sage.StringUtility.Reports
{
    /// <summary>
    /// Shows a table as a report window: its caption, a description and a grid of the view columns.
    /// </summary>
    public class DataGridReporter
    {
        private readonly DataTable _table;
        private readonly List<DataGridViewColumn> _viewColumns = new List<DataGridViewColumn>();

        /// <summary>Creates the report of a table.</summary>
        public DataGridReporter(DataTable table, TableOptions options)
        {
            _table = table;
            Options = options;
        }

        /// <summary>The grid columns the report shows (all the table's columns when empty).</summary>
        public List<DataGridViewColumn> ViewColumns
        {
            get { return _viewColumns; }
        }

        /// <summary>The report's options.</summary>
        public TableOptions Options { get; private set; }

        /// <summary>The window last shown (null before <see cref="Show"/>).</summary>
        public Form Window { get; private set; }

        /// <summary>Shows the report in a window of its own (the call returns at once).</summary>
        public void Show(string name, string description)
        {
            Form window = new Form { Name = name, Text = Options.TableCaption ?? name, Size = new Size(760, 420), StartPosition = FormStartPosition.CenterScreen };
            Font font = Options.SmallFonts ? new Font(window.Font.FontFamily, 7.5f) : window.Font;
            Label caption = new Label { Dock = DockStyle.Top, Text = description, AutoSize = false, Height = 36, Font = font };
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = _viewColumns.Count == 0,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                Font = font,
            };
            grid.Columns.AddRange(_viewColumns.ToArray());
            grid.DataSource = _table;
            window.Controls.Add(grid);
            window.Controls.Add(caption);
            window.Resize += (sender, e) => FitColumns(grid);
            Window = window;
            window.Show();
            FitColumns(grid);
        }

        private void FitColumns(DataGridView grid)
        {
            for (int i = 0; i < grid.Columns.Count && i < Options.Columns.Count; i++)
            {
                grid.Columns[i].HeaderText = Options.Columns[i].Header;
                grid.Columns[i].Width = (int)(Options.Columns[i].Width * grid.ClientSize.Width);
            }
        }
    }
}

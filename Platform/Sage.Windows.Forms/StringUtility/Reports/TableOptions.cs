using System.Collections.Generic;
using System.Windows.Forms;
using Sage.StringUtility.ComCallableWrappers;

namespace Sage.StringUtility.Reports
{
    /// <summary>
    /// How a report shows its table: caption, columns, font size.
    /// </summary>
    public class TableOptions
    {
        private readonly List<ColumnDef> _columns = new List<ColumnDef>();

        /// <summary>The columns, in order.</summary>
        public List<ColumnDef> Columns
        {
            get { return _columns; }
        }

        /// <summary>The caption above the table.</summary>
        public string TableCaption { get; set; }

        /// <summary>Whether the report uses its small font.</summary>
        public bool SmallFonts { get; private set; }

        /// <summary>Makes the columns those of the grid's columns: their headers, widths shared as the grid's widths are.</summary>
        public void SetupColumns(DataGridViewColumn[] columns)
        {
            float total = 0;
            foreach (DataGridViewColumn column in columns)
            {
                total += column.Width;
            }

            _columns.Clear();
            foreach (DataGridViewColumn column in columns)
            {
                _columns.Add(new ColumnDef(column.HeaderText, total > 0 ? column.Width / total : 0));
            }
        }

        /// <summary>Makes the report use its small font.</summary>
        public void ForceSmallFonts()
        {
            SmallFonts = true;
        }
    }
}

namespace Sage.StringUtility.ComCallableWrappers
{
    /// <summary>
    /// A column of a report table: its header and its width as a share of the table's width.
    /// </summary>
    public class ColumnDef
    {
        /// <summary>Creates the column.</summary>
        public ColumnDef(string header, float width)
        {
            Header = header;
            Width = width;
        }

        /// <summary>The header text.</summary>
        public string Header { get; set; }

        /// <summary>The width as a share of the table's width (0..1).</summary>
        public float Width { get; set; }
    }
}

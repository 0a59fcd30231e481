namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The price cost estimate column data.
    /// </summary>
    public class PriceCostEstimateColumnData
    {
        /// <summary>
        /// Gets or sets the column name.
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// Gets or sets the column sequence.
        /// </summary>
        public double ColumnSequence { get; set; }

        /// <summary>
        /// Gets or sets the sort.
        /// </summary>
        public double Sort { get; set; }

        /// <summary>
        /// Gets or sets the visible.
        /// </summary>
        public bool Visible { get; set; }
    }
}

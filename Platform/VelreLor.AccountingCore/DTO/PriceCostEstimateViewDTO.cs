using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The price cost estimate view DTO.
    /// </summary>
    public class PriceCostEstimateViewDTO
    {
        /// <summary>
        /// Gets or sets the column data.
        /// </summary>
        public List<PriceCostEstimateColumnData> ColumnData { get; set; }

        /// <summary>
        /// Gets or sets the freeze column.
        /// </summary>
        public double FreezeColumn { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the view index.
        /// </summary>
        public double ViewIndex { get; set; }

        /// <summary>
        /// Gets or sets the view method.
        /// </summary>
        public string ViewMethod { get; set; }

        /// <summary>
        /// Gets or sets the view type.
        /// </summary>
        public PriceCostEstimateViewType ViewType { get; set; }
    }
}

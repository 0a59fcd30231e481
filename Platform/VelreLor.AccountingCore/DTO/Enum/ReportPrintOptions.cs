namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// Options of printing a report.
    /// </summary>
    public static class ReportPrintOptions
    {
        /// <summary>
        /// The formats a report is exported in.
        /// </summary>
        public enum ExportFormat
        {
            /// <summary>PDF.</summary>
            PDFDirect,
            /// <summary>Excel.</summary>
            Excel,
            /// <summary>Excel workbook.</summary>
            XLSX,
            /// <summary>Plain text.</summary>
            Text,
            /// <summary>Rich text.</summary>
            RTF,
            /// <summary>Word.</summary>
            WordForWindows,
            /// <summary>HTML 3.2.</summary>
            HTML32
        }
    }
}

namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The file format a report is generated in; the name picks the export format.
    /// </summary>
    public enum ReportGenerationType
    {
        /// <summary>PDF.</summary>
        Pdf,
        /// <summary>Excel.</summary>
        Excel,
        /// <summary>Excel workbook.</summary>
        Xlsx,
        /// <summary>Plain text.</summary>
        Text,
        /// <summary>Rich text.</summary>
        Rtf,
        /// <summary>Word.</summary>
        Word,
        /// <summary>HTML.</summary>
        Html
    }
}

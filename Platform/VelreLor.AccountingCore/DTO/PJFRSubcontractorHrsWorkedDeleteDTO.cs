namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJFR subcontractor hrs worked delete DTO.
    /// </summary>
    public class PJFRSubcontractorHrsWorkedDeleteDTO
    {
        /// <summary>
        /// Gets or sets the field report is finalized.
        /// </summary>
        public bool FieldReportIsFinalized { get; set; }

        /// <summary>
        /// Gets or sets the subcontractor hrs worked index.
        /// </summary>
        public double SubcontractorHrsWorkedIndex { get; set; }
    }
}

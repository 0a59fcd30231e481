using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJDCR change request notes save DTO.
    /// </summary>
    public class PJDCRChangeRequestNotesSaveDTO
    {
        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double ChangeRequestIndex { get; set; }

        /// <summary>
        /// Gets or sets the date time stamp.
        /// </summary>
        public DateTime? DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        public string Notes { get; set; }
    }
}

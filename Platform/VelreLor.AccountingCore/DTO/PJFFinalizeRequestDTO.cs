using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF finalize request DTO.
    /// </summary>
    public class PJFFinalizeRequestDTO
    {
        /// <summary>
        /// Gets or sets the date time stamp.
        /// </summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        public double Index { get; set; }
    }
}

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJD change request delete DTO.
    /// </summary>
    public class PJDChangeRequestDeleteDTO
    {
        /// <summary>
        /// Gets or sets the change request index.
        /// </summary>
        public double ChangeRequestIndex { get; set; }
    }
}

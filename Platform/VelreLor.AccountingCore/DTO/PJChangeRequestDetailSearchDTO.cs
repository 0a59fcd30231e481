namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ change request detail search DTO.
    /// </summary>
    public class PJChangeRequestDetailSearchDTO
    {
        /// <summary>Gets or sets the change request index whose lines are listed.</summary>
        public double ChangeRequestIndex { get; set; }
    }
}

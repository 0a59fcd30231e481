namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJ change request detail return DTO.
    /// </summary>
    public class PJChangeRequestDetailReturnDTO
    {
        /// <summary>Gets or sets the change request's detail lines, in sequence order.</summary>
        public System.Collections.Generic.List<VelreLor.AccountingCore.Entities.PJChangeRequestDetail> Items { get; set; }
    }
}

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Contract for Transmittal business logic
    /// </summary>
    public interface IPJTransmittalFullService
    {
        /// <summary>
        /// Gets the raw Transmittal business entity for a RFI
        /// </summary>
        /// <param name="entity">PJRFIFull object</param>
        /// <returns>PJTransmittalFull</returns>
        PJTransmittalFull GetTemplateFromRFI(PJRFIFull entity);
    }
}

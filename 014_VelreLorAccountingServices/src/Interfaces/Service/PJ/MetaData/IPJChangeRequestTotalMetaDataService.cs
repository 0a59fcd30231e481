namespace VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData
{
    /// <summary>
    /// Metadata service of the PJChangeRequestTotal records, resolved from the container.
    /// </summary>
    public interface IPJChangeRequestTotalMetaDataService
    {
    }
}

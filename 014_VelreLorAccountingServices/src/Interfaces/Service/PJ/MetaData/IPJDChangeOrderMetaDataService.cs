namespace VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData
{
    /// <summary>
    /// Metadata service of the PJDChangeOrder records, resolved from the container.
    /// </summary>
    public interface IPJDChangeOrderMetaDataService
    {
    }
}

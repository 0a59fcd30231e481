namespace VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData
{
    /// <summary>
    /// Metadata service of the PJAddonMarkup records, resolved from the container.
    /// </summary>
    public interface IPJAddonMarkupMetaDataService
    {
    }
}

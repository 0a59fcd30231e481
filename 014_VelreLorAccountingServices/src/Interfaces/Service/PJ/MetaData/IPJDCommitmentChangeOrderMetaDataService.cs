namespace VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData
{
    /// <summary>
    /// Metadata service of the PJDCommitmentChangeOrder records, resolved from the container.
    /// </summary>
    public interface IPJDCommitmentChangeOrderMetaDataService
    {
    }
}

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData
{
    /// <summary>
    /// Metadata service of the PJDCommitmentChangeOrderDetail records, resolved from the container.
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailMetaDataService
    {
    }
}

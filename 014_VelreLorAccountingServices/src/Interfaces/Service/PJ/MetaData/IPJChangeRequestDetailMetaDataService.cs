using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData
{
    /// <summary>
    /// Metadata service of the PJChangeRequestDetail records, resolved from the container.
    /// </summary>
    public interface IPJChangeRequestDetailMetaDataService : IMetaDataService
    {
    }
}

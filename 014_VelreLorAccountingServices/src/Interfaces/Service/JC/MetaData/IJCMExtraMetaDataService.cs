using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.MetaData
{
    /// <summary>
    /// Builds the metadata of the job cost extra fields.
    /// </summary>
    public interface IJCMExtraMetaDataService : IMetaDataService
    {
    }
}

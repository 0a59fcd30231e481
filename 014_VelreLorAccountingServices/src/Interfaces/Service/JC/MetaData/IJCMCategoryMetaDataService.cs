using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.MetaData
{
    /// <summary>
    /// Builds the metadata of the job cost category fields.
    /// </summary>
    public interface IJCMCategoryMetaDataService : IMetaDataService
    {
    }
}

using VelreLor.AccountingServices.GL.Model;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.GL
{
    /// <summary>
    /// An interface for the General Ledger Prefix Service.
    /// Implements the IService interface. 
    /// </summary>
    public interface IGLPrefixService : IRetrieveAndUpdateService<GLPrefixModel>, IAddAndRemoveService<GLPrefixModel>
    {
        /// <summary>
        /// Returns the key field info for the section.
        /// </summary>
        /// <returns></returns>
        KeyFieldInfo GetKeyFieldInfo();
    }
}

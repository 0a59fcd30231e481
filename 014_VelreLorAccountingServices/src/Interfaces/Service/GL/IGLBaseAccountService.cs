using VelreLor.AccountingServices.GL.Model;

namespace VelreLor.AccountingServices.Interfaces.Service.GL
{
    /// <summary>
    /// An interface for the General Ledger Base Account Service.
    /// Implements the IService interface. 
    /// </summary>
    public interface IGLBaseAccountService : IRetrieveAndUpdateService<GLBaseAccountModel>, IAddAndRemoveService<GLBaseAccountModel>
    {
    }
}

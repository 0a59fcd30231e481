using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The i background operation.
    /// </summary>
    public interface IBackgroundOperation
    {
    }
}

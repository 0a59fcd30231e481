using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// An operation that runs in the background and can be cancelled.
    /// </summary>
    public interface IBackgroundOperation
    {
        /// <summary>
        /// Cancels the operation with the given id.
        /// </summary>
        /// <param name="operationId">The id of the operation.</param>
        void CancelOperation(string operationId);
    }
}

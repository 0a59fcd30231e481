// Stand-in for the client of the background worker engine: the operations it offers.
using VelreLor.AccountingCore.DTO;

namespace VelreLor.WorkerEngineClient.Interfaces
{
    /// <summary>
    /// The worker engine client: operations on the background work (report runs) of a server.
    /// </summary>
    public interface IWorkerEngineClient : IBackgroundOperation
    {
        /// <summary>Cancels the background operation with the given id.</summary>
        void CancelOperation(string operationId);
    }
}

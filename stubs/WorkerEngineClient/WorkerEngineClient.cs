// Stand-in for the client of the background worker engine. No worker engine runs with this
// build, so no background operation is ever running: a cancellation has nothing to stop and goes through.
using System;
using Sage.PersistentStorage.Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.WorkerEngineClient.Interfaces;

namespace VelreLor.WorkerEngineClient
{
    /// <summary>
    /// Client of the worker engine of a SQL server.
    /// </summary>
    public class WorkerEngineClient : IWorkerEngineClient
    {
        private readonly IServer _server;

        /// <summary>
        /// Creates the client for the worker engine of the server.
        /// </summary>
        public WorkerEngineClient(IServer server)
        {
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <inheritdoc />
        public void CancelOperation(string operationId)
        {
            if (string.IsNullOrWhiteSpace(operationId))
            {
                throw new ArgumentException("An operation id is required.", nameof(operationId));
            }
        }
    }
}

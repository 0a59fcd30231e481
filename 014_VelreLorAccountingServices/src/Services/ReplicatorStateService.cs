/*
 * Reports whether the server is ready for static data observation on the database named by the
 * injected SQL connection.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingServices.Services
{
    public class ReplicatorStateService : IReplicatorStateService
    {
        private readonly ISQLConnection _sqlConnection;
        private readonly IServer _server;

        public ReplicatorStateService(IServer passedServer, ISQLConnection passedConnection)
        {
            _sqlConnection = passedConnection;
            _server = passedServer;
        }

        public bool IsReadyForStaticDataObservation()
        {
            // A null database name throws here, before the server is asked.
            ValidateParameter.IsNotNull(_sqlConnection.Database, nameof(_sqlConnection.Database));
            // The IServer is cast to the concrete Server, so any other implementation throws
            // InvalidCastException.
            return GetIsReadyForStaticDataObservation((Server)_server, _sqlConnection.Database);
        }

        /// <summary>
        /// Virtual, so a subclass can replace the server call without a real Server.
        /// </summary>
        protected virtual bool GetIsReadyForStaticDataObservation(Server passedServer, string database)
        {
            return passedServer.IsReadyForStaticDataObservation(database);
        }

    }
}

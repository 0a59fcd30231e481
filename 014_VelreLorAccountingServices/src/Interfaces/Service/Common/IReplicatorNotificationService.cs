/*
 * Declares notifying the replicator of an action on a table row, given by row ID and version, with
 * an optional timeout.
 */
using VelreLor.AccountingCore.Enums;

namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    public interface IReplicatorNotificationService
    {
        bool NotifyReplicator(string pervasiveTableName, string rowID, string rowVersion, ReplicatorAction action, int? replicationTimeout = null);
    }
}

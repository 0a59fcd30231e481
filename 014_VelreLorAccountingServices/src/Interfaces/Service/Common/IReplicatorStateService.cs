/*
 * Declares one boolean readiness check for static data observation.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    public interface IReplicatorStateService
    {
        bool IsReadyForStaticDataObservation();
    }
}

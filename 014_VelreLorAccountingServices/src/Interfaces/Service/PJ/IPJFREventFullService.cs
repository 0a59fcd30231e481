/*
 * Adds an event lookup by index to the shared observation service. Saves both take and return
 * PJFREventFull.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

    public interface IPJFREventFullService : IPJFRObservationService<PJFREventFull, PJFREventFull>
    {
        PJFREventFull GetByEventIndex(double eid);
    }
}

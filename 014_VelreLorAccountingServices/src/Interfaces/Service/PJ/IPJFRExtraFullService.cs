/*
 * Extends the shared observation service for extras with two reads: one by PJFRExtraKey and one by
 * a double index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

    public interface IPJFRExtraFullService : IPJFRObservationService<PJFRExtraFull, PJFRExtraFull>
    {
        PJFRExtraFull Get(PJFRExtraKey key);

        PJFRExtraFull GetByExtraIndex(double eid);
    }
}

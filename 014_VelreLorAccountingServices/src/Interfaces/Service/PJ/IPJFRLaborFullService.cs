/*
 * Extends the shared observation service for labor with reads by PJFRLaborKey or by index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    public interface IPJFRLaborFullService : IPJFRObservationService<PJFRLaborFull, PJFRLaborFull>
    {
        PJFRLaborFull Get(PJFRLaborKey key);

        PJFRLaborFull GetByLaborIndex(double lid);
    }
}

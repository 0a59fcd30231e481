/*
 * Extends the shared observation service for visitors with a read by visitor index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    public interface IPJFRVisitorFullService : IPJFRObservationService<PJFRVisitorFull, PJFRVisitorFull>
    {
        PJFRVisitorFull GetByVisitorIndex(double vid);
    }
}

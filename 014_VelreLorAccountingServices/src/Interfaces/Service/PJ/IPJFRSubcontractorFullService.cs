/*
 * Extends the shared observation service for subcontractors, whose saves take
 * PJFRSubcontractorSave values, with a read by index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    public interface IPJFRSubcontractorFullService : IPJFRObservationService<PJFRSubcontractorFull, PJFRSubcontractorSave>
    {
        PJFRSubcontractorFull GetBySubcontractorIndex(double sid);
    }
}

/*
 * Extends the shared observation service for materials with reads by PJFRMaterialKey or by index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    public interface IPJFRMaterialFullService : IPJFRObservationService<PJFRMaterialFull, PJFRMaterialFull>
    {
        PJFRMaterialFull Get(PJFRMaterialKey key);

        PJFRMaterialFull GetByMaterialIndex(double mid);
    }
}

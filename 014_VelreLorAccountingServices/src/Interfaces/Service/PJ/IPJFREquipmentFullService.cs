/*
 * Adds a lookup by equipment index to the shared observation service, whose saves take
 * PJFREquipmentSave values.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    public interface IPJFREquipmentFullService : IPJFRObservationService<PJFREquipmentFull, PJFREquipmentSave>
    {
        PJFREquipmentFull GetByEquipmentIndex(double eid);
    }
}

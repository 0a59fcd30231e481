using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Checks the equipment observations of a field report before they are read, listed, saved or removed.
    /// </summary>
    public interface IPJFREquipmentFullServiceValidator : IPJFRObservationServiceValidator<PJFREquipment, PJFREquipmentKey, PJFREquipmentSave>
    {
    }
}

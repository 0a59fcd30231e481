using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Checks the material observations of a field report before they are read, listed, saved or removed.
    /// </summary>
    public interface IPJFRMaterialFullServiceValidator : IPJFRObservationServiceValidator<PJFRMaterial, PJFRMaterialKey, PJFRMaterialFull>
    {
    }
}

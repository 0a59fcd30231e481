using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Checks the labor observations of a field report before they are read, listed, saved or removed.
    /// </summary>
    public interface IPJFRLaborFullServiceValidator : IPJFRObservationServiceValidator<PJFRLabor, PJFRLaborKey, PJFRLaborFull>
    {
    }
}

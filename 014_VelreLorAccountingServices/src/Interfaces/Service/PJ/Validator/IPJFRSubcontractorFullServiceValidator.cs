using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Checks the subcontractor observations of a field report before they are read, listed, saved or removed.
    /// </summary>
    public interface IPJFRSubcontractorFullServiceValidator : IPJFRObservationServiceValidator<PJFRSubcontractor, PJFRSubcontractorKey, PJFRSubcontractorSave>
    {
    }
}

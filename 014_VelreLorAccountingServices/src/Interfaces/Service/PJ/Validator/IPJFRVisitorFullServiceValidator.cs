using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Checks the visitor observations of a field report before they are read, listed, saved or removed.
    /// </summary>
    public interface IPJFRVisitorFullServiceValidator : IPJFRObservationServiceValidator<PJFRVisitor, PJFRVisitorKey, PJFRVisitorFull>
    {
    }
}

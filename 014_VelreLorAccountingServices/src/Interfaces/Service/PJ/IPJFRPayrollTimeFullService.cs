/*
 * Extends the shared observation service for payroll time with a read by index and a
 * SavePrefillPrevious save.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    public interface IPJFRPayrollTimeFullService : IPJFRObservationService<PJFRPayrollTimeFull, PJFRPayrollTimeFull>
    {
        PJFRPayrollTimeFull GetByPayrollTimeIndex(double pid);

        PJFRPayrollTimeFull SavePrefillPrevious(PJFRPayrollTimeFull entity);
    }
}

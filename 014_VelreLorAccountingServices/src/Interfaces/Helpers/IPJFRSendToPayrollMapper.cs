/*
 * Declares mapping of a payroll time record to a PR transaction, with optional begin and end
 * dates.
 */
using VelreLor.AccountingCore.Entities;
using System;

namespace VelreLor.AccountingServices.Interfaces.Helpers
{
    public interface IPJFRSendToPayrollMapper
    {
        PRTransaction MapToPRTransaction(PJFRPayrollTimeFull entity, DateTime? beginDate, DateTime? endDate);
    }
}

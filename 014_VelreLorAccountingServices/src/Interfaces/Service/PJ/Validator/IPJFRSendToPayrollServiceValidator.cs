/*
 * Declares one check on payroll time rows to send; the period begin date is nullable, the end date
 * is not.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.MessagingInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRSendToPayrollServiceValidator
    {
        void ValidateSendToPayroll(IEnumerable<PJFRPayrollTimeFull> entitiesToSend, DateTime? periodBeginDate, DateTime periodEndDate);
    }
}

/*
 * Checks an entry date against period bounds, job and employee; all dates are nullable.
 */
using System;

namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRDateValidator
    {
        void ValidateDate(DateTime? entryDate, DateTime? periodEndDate, DateTime? periodBeginDate, string job, string employee);
    }
}

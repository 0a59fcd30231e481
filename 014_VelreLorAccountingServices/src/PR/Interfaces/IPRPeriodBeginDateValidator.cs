/*
 * Checks a nullable period begin date, so null can reach implementations.
 */
using System;

namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRPeriodBeginDateValidator
    {
        void ValidatePeriodBeginDate(DateTime? periodBeginDate);
    }
}

/*
 * Checks a nullable period end date, so null can reach implementations.
 */
using System;

namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRPeriodEndDateValidator
    {
        void ValidatePeriodEndDate(DateTime? periodEndDate);
    }
}

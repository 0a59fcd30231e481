/*
 * Validation contract for field report requests: the count, list and unsent-to-payroll checks
 * return message sequences, while the FRID existence check and the get check return nothing.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJFieldReportSQLServiceValidator
    {
        IEnumerable<string> ValidateCount(PJFieldReportCountDTO request);

        void ValidateFRIDExists(double FRID);

        void ValidateGet(double FRID);

        IEnumerable<string> ValidateRequest(FieldReportListDTO request);

        IEnumerable<string> ValidateUnsentToPayrollRequest(string job);
    }
}

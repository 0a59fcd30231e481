/*
 * Validates job and contract inputs for contract lookups, each check returning a sequence of
 * message strings.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services.CN.Validator
{
    public interface ICNCContractSQLServiceValidator
    {
        IEnumerable<string> ValidateJob(string job);
        IEnumerable<string> ValidateGetContractRequest(string contract);
    }
}

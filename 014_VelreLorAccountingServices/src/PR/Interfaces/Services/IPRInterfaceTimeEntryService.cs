/*
 * Submits a sequence of payroll transactions and returns a transaction sequence; it also exposes a
 * parameterless Presubmit step that returns no result.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.PR.Interfaces.Services
{
    public interface IPRInterfaceTimeEntryService
    {
        IEnumerable<PRTransaction> SubmitTransactions(IEnumerable<PRTransaction> transactions);
        void Presubmit();
    }
}

/*
 * Declares a mapper that produces JC transactions from recorded property changes.
 * InitializeAndAssignCommonValues takes the job, request and change order indexes and the
 * contract. Each StoreTranData call carries an old value, a new value and the handler for that
 * property. BuildTransactions takes separate status codes for reversal entries and new entries.
 */
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers;

namespace VelreLor.AccountingServices.Interfaces.Helpers
{
    public interface IPJChangeManagementTransactionMapper
    {
        void InitializeAndAssignCommonValues(string jcJob, double requestIndex, double chgOrderIndex, string contract);

        void StoreTranData(long docIndex,
                           TransactionItemType itemType,
                           TransactionPropertyType propertyType,
                           TransactionGroupType grouping,
                           object oldValue,
                           object newValue,
                           ITransactionPropertyHandler handler);

        IEnumerable<JCTransaction> BuildTransactions(short reversalStatus, short newEntryStatus);
    }
}

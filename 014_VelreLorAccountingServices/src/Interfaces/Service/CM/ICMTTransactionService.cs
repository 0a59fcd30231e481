/*
 * Declares creating a CM transaction tagged with a cash detail task type, and processing a
 * transaction, which returns a string array.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    public interface ICMTTransactionService
    {
        void CreateTransaction(CMTTransaction cmtTransaction, CMTCashDetail.TaskType taskSource);

        string[] ProcessTransaction(CMTTransaction cmtTransaction);
    }
}

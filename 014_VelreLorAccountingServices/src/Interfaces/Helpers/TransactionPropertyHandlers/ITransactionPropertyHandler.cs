/*
 * Declares a handler that processes one transaction property's info against an old and a new JC
 * transaction, with a state object passed in.
 */
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers
{
    public interface ITransactionPropertyHandler
    {
        void Process(PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo, 
                     JCTransaction oldTransaction, 
                     JCTransaction newTransaction,
                     TransactionPropertyHandlerState state);
    }
}

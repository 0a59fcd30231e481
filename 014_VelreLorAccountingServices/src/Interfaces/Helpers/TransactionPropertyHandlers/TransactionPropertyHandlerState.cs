/*
 * Holds per-transaction state as old/new value pairs, so code can compare a value before and after
 * a change. TransactionPropertyHandlerState groups billing settings, the transaction kind and
 * several paired properties; OldNewPair<T> supplies the two slots, and ContractData is the record
 * kept in each slot of the contract pair.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingServices.Helpers;

namespace VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers
{
    public class TransactionPropertyHandlerState
    {

        /// <summary>
        /// Both ContractData instances are created only when ContractData is first read, and the
        /// same pair is returned on every later read.
        /// </summary>
        private Lazy<OldNewPair<ContractData>> _contractData = new Lazy<OldNewPair<ContractData>>(() => new OldNewPair<ContractData>{New = new ContractData(), Old = new ContractData()});

        public JobBillingMethods BillingMethod {get; set; }
        public BillingLevels BillingLevel { get; set; }
        public TransactionType TransactionType { get; set; }
        public TransactionGroupType TransactionGroup { get; set; }
        public OldNewPair<ContractData> ContractData => _contractData.Value;

        /// <summary>
        /// These pairs start with default Old and New values: false, 0, and null for the string
        /// pair.
        /// </summary>
        public OldNewPair<bool> ContractItemUnitPrice { get; } = new OldNewPair<bool>();
        public OldNewPair<double> QuantityAllGroup { get; } = new OldNewPair<double>();
        public OldNewPair<string> CostCode { get; } = new OldNewPair<string>();
        public OldNewPair<bool> ExcludeFromContract { get; } = new OldNewPair<bool>();


    }

    public class OldNewPair<T>
    {
        public T Old { get; set; }
        public T New { get; set; }
    }

    public class ContractData
    {
        public double Amount { get; set; }
        public string ContractItem { get; set; }
        public string Contract { get; set; }
        public double Units { get; set; }
        public JCTransactionTypes TransactionType { get; set; }
        public JCMAccumulateAs AccumulateAs { get; set; }
    }

}

using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Enums.JC;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The codes the JC transaction files (and the JC posting engine) give the transaction types: pending and
    /// approved estimate changes 2 and 3, approved schedule value change 26 (the codes the change management
    /// activities name), percent complete 16 and production units in place 17; a type without a code of its
    /// own is kept as 100 and its number.
    /// </summary>
    public static class TransactionTypeCodes
    {
        private static readonly Dictionary<JCTransactionTypes, short> _codes = new Dictionary<JCTransactionTypes, short>
        {
            { JCTransactionTypes.None, 0 },
            { JCTransactionTypes.CE_JCTTPendingCostEstimate, 2 },
            { JCTransactionTypes.CE_JCTTApprovedCostEstimate, 3 },
            { JCTransactionTypes.FieldRevenueEstimatedProductionUnits, 16 },
            { JCTransactionTypes.FieldRevenueProductionUnitsInPlace, 17 },
            { JCTransactionTypes.ScheduledValueChange, 26 },
        };

        /// <summary>The file's code of a transaction type.</summary>
        public static short CodeOf(JCTransactionTypes type)
        {
            short code;
            return _codes.TryGetValue(type, out code) ? code : (short)(100 + (int)type);
        }

        /// <summary>The transaction type of a file's code (None when it names none).</summary>
        public static JCTransactionTypes TypeOf(short code)
        {
            return Enum.GetValues(typeof(JCTransactionTypes)).Cast<JCTransactionTypes>().FirstOrDefault(t => CodeOf(t) == code);
        }
    }
}

using System;
using VelreLor.AccountingCore.Enums.JC;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The codes the JC transaction files (and the JC posting engine) give the transaction types: a type's own
    /// number, except percent complete (16) and production units in place (17), whose numbers the two pay-when
    /// revenue types take instead.
    /// </summary>
    public static class TransactionTypeCodes
    {
        /// <summary>The file's code of a transaction type.</summary>
        public static short CodeOf(JCTransactionTypes type)
        {
            switch (type)
            {
                case JCTransactionTypes.FieldRevenueEstimatedProductionUnits:
                    return 16;
                case JCTransactionTypes.FieldRevenueProductionUnitsInPlace:
                    return 17;
                case JCTransactionTypes.PJ_REVENUE_PAY_WHEN_AUTHORIZED_AND_PAID:
                    return (short)JCTransactionTypes.FieldRevenueEstimatedProductionUnits;
                case JCTransactionTypes.PJ_REVENUE_PAY_WHEN_BILLED:
                    return (short)JCTransactionTypes.FieldRevenueProductionUnitsInPlace;
                default:
                    return (short)type;
            }
        }

        /// <summary>The transaction type of a file's code (None when it names none).</summary>
        public static JCTransactionTypes TypeOf(short code)
        {
            foreach (JCTransactionTypes type in Enum.GetValues(typeof(JCTransactionTypes)))
            {
                if (CodeOf(type) == code)
                {
                    return type;
                }
            }

            return JCTransactionTypes.None;
        }
    }
}

using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc transaction types values the services name.
    /// </summary>
    public enum JCTransactionTypes
    {
        /// <summary>TRAN TYPE NONE.</summary>
        TRAN_TYPE_NONE = None,
        /// <summary>CE JCTT Approved Cost Estimate.</summary>
        CE_JCTTApprovedCostEstimate = 1,
        /// <summary>CE JCTT Approved Production Estimate.</summary>
        CE_JCTTApprovedProductionEstimate = 2,
        /// <summary>CE JCTT Pending Cost Estimate.</summary>
        CE_JCTTPendingCostEstimate = 3,
        /// <summary>CE JCTT Pending Production CO.</summary>
        CE_JCTTPendingProductionCO = 4,
        /// <summary>CE JCTT Pending Production Estimate.</summary>
        CE_JCTTPendingProductionEstimate = 5,
        /// <summary>Committed.</summary>
        Committed = 6,
        /// <summary>Estimated.</summary>
        Estimated = 7,
        /// <summary>Field Revenue Estimated Production Units.</summary>
        FieldRevenueEstimatedProductionUnits = 8,
        /// <summary>Field Revenue Production Units In Place.</summary>
        FieldRevenueProductionUnitsInPlace = 9,
        /// <summary>NIL.</summary>
        NIL = 10,
        /// <summary>NO OP.</summary>
        NO_OP = 11,
        /// <summary>None.</summary>
        None = 0,
        /// <summary>PJ CHANGE ORDER.</summary>
        PJ_CHANGE_ORDER = 13,
        /// <summary>PJ PHASE.</summary>
        PJ_PHASE = 14,
        /// <summary>PJ REVENUE INFORMATION.</summary>
        PJ_REVENUE_INFORMATION = 15,
        /// <summary>PJ REVENUE PAY WHEN AUTHORIZED AND PAID.</summary>
        PJ_REVENUE_PAY_WHEN_AUTHORIZED_AND_PAID = 16,
        /// <summary>PJ REVENUE PAY WHEN BILLED.</summary>
        PJ_REVENUE_PAY_WHEN_BILLED = 17,
        /// <summary>PJ REVENUE PAY WHEN PAID.</summary>
        PJ_REVENUE_PAY_WHEN_PAID = 18,
        /// <summary>Retainage On Estimated.</summary>
        RetainageOnEstimated = 19,
        /// <summary>Retainage On Scheduled Value.</summary>
        RetainageOnScheduledValue = 20,
        /// <summary>Scheduled Value.</summary>
        ScheduledValue = 21,
        /// <summary>Scheduled Value Change.</summary>
        ScheduledValueChange = 22,
    }
}

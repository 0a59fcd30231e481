using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc transaction activity values the services name.
    /// </summary>
    public enum JCTransactionActivity
    {
        /// <summary>Approved Schedule Value Change.</summary>
        ApprovedScheduleValueChange = 0,
        /// <summary>Pending Schedule Value Change.</summary>
        PendingScheduleValueChange = 1,
        /// <summary>Pending Schedule Value Change2.</summary>
        PendingScheduleValueChange2 = 2,
        /// <summary>Pending Schedule Value Change3.</summary>
        PendingScheduleValueChange3 = 3,
    }
}

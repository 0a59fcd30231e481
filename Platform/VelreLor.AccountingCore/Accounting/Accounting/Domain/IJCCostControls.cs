using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// IJCCostControls: the members the services of part 014 call.
    /// </summary>
    public interface IJCCostControls
    {
        /// <summary>Member the callers use.</summary>
        BillingLevels BillingLevel { get; }
        /// <summary>Member the callers use.</summary>
        BillingMethods BillingMethod { get; }
        /// <summary>Member the callers use.</summary>
        JCCategoryUsage CategoryUsage { get; }
        /// <summary>Member the callers use.</summary>
        GLRetrievalMethod GLRetrievalMethod { get; }
        /// <summary>Member the callers use.</summary>
        bool GLUsePrefix { get; }
        /// <summary>Member the callers use.</summary>
        PeriodSizes PeriodSize { get; }
        /// <summary>Member the callers use.</summary>
        bool ProhibitClosedJob { get; }
        /// <summary>Member the callers use.</summary>
        bool TrackEquipmentUnits { get; }
        /// <summary>Member the callers use.</summary>
        TrackingExtras TrackExtras { get; }
        /// <summary>Member the callers use.</summary>
        bool TrackingCostTypeUnits(int p0);
        /// <summary>Member the callers use.</summary>
        bool TrackingUnits { get; }
        /// <summary>Member the callers use.</summary>
        bool TrackLaborUnits { get; }
        /// <summary>Member the callers use.</summary>
        bool UseAlternateKey1 { get; }
        /// <summary>Member the callers use.</summary>
        bool UseAlternateKey2 { get; }
    }
}

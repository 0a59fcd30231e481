using System;
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// JC cost controls: the members the services of part 014 call.
    /// </summary>
    public interface IJCCostControls
    {
        /// <summary>The billing level.</summary>
        BillingLevels BillingLevel { get; }
        /// <summary>The billing method.</summary>
        BillingMethods BillingMethod { get; }
        /// <summary>The category usage.</summary>
        JCCategoryUsage CategoryUsage { get; }
        /// <summary>The GL retrieval method.</summary>
        GLRetrievalMethod GLRetrievalMethod { get; }
        /// <summary>The GL use prefix.</summary>
        bool GLUsePrefix { get; }
        /// <summary>The period size.</summary>
        PeriodSizes PeriodSize { get; }
        /// <summary>The prohibit closed job.</summary>
        bool ProhibitClosedJob { get; }
        /// <summary>The track equipment units.</summary>
        bool TrackEquipmentUnits { get; }
        /// <summary>The track extras.</summary>
        TrackingExtras TrackExtras { get; }
        /// <summary>Tracking cost type units.</summary>
        bool TrackingCostTypeUnits(int p0);
        /// <summary>The tracking units.</summary>
        bool TrackingUnits { get; }
        /// <summary>The track labor units.</summary>
        bool TrackLaborUnits { get; }
        /// <summary>The use alternate key1.</summary>
        bool UseAlternateKey1 { get; }
        /// <summary>The use alternate key2.</summary>
        bool UseAlternateKey2 { get; }
    }
}

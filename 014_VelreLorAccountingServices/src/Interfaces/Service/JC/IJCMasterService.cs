/*
 * Exposes read-only job-cost settings as properties, plus per-job billing and cost-group lookups
 * by job string and a units check by cost type.
 */
using VelreLor.Accounting.Domain;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{

    /// <summary>
    /// This interface provides access to the JCM business entity information
    /// </summary>
    public interface IJCMasterService: IService
    {
        GLRetrievalMethod GLRetrievalMethod { get; }
        bool TrackingExtrasEnabled { get; }
        bool GLUsePrefix { get; }
        IJCCostControls JCCostControls { get; }
        JCCategoryUsage CategoryUsage { get; }
        BillingMethods DefaultBillingMethod { get; }
        BillingLevels DefaultBillingLevel { get; }
        PeriodSizes DefaultPeriodSize { get; }
        bool TrackingLaborUnits { get; }
        bool TrackingEquipmentUnits { get; }
        bool UseAlternateKey1 { get; }
        bool UseAlternateKey2 { get; }
        BillingLevels GetJobBillingLevel(string job);
        /// <summary>
        /// Returns a raw short, while the level lookup above returns the BillingLevels type.
        /// </summary>
        short GetJobBillingMethod(string job);
        short GetJobCostAccountGroup(string job);
        /// <summary>
        /// Takes the cost type as an int, unlike the fixed labor and equipment flags above.
        /// </summary>
        bool TrackingCostTypeUnits(int costType);
    }
}

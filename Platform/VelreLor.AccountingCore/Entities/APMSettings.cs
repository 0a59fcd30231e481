using VelreLor.Accounting.Domain;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AP settings the JC setup windows read.
    /// </summary>
    public class APMSettings
    {
        /// <summary>How AP charges taxes.</summary>
        public TaxUsages TaxUsage { get; set; }
    }
}

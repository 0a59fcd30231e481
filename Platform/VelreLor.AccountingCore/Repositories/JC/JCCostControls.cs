using System;
using VelreLor.Accounting.Domain;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The company's JC cost controls as the JC master repository gives them (JCM_MASTER_SETTINGS).
    /// </summary>
    public class JCCostControls : IJCCostControls
    {
        private readonly JCSettingsRow _settings;

        /// <summary>Reads the controls from the settings row.</summary>
        public JCCostControls(JCSettingsRow settings)
        {
            _settings = settings;
        }

        /// <inheritdoc/>
        public BillingLevels BillingLevel => (BillingLevels)Number("SBILLLVL");

        /// <inheritdoc/>
        public BillingMethods BillingMethod => (BillingMethods)Number("SBILLMTH");

        /// <inheritdoc/>
        public JCCategoryUsage CategoryUsage => (JCCategoryUsage)Number("CCATUSG");

        /// <inheritdoc/>
        public GLRetrievalMethod GLRetrievalMethod => (GLRetrievalMethod)Number("SGLRET");

        /// <inheritdoc/>
        public bool GLUsePrefix => Flag("SGLPFX");

        /// <inheritdoc/>
        public PeriodSizes PeriodSize => (PeriodSizes)Number("SPERSIZ");

        /// <inheritdoc/>
        public bool ProhibitClosedJob => Flag("SPROHCJ");

        /// <inheritdoc/>
        public bool TrackEquipmentUnits => Flag("STRKEQP");

        /// <inheritdoc/>
        public TrackingExtras TrackExtras => (TrackingExtras)Number("PTRACKX");

        /// <inheritdoc/>
        public bool TrackingUnits => TrackLaborUnits || TrackEquipmentUnits || Flag("STRKMAT") || Flag("STRKSUB") || Flag("STRKOTH") || Flag("STRKOVH");

        /// <inheritdoc/>
        public bool TrackLaborUnits => Flag("STRKLAB");

        /// <inheritdoc/>
        public bool UseAlternateKey1 => Flag("SALTK1");

        /// <inheritdoc/>
        public bool UseAlternateKey2 => Flag("SALTK2");

        /// <summary>Whether units are tracked for a cost type (1 labor, 2 material, 3 subcontract, 4 equipment, 5 other, 6 overhead).</summary>
        public bool TrackingCostTypeUnits(int costType)
        {
            string[] columns = { "STRKLAB", "STRKMAT", "STRKSUB", "STRKEQP", "STRKOTH", "STRKOVH" };
            return costType >= 1 && costType <= columns.Length && Flag(columns[costType - 1]);
        }

        private short Number(string column)
        {
            return Convert.ToInt16(_settings.Get(column) ?? 0);
        }

        private bool Flag(string column)
        {
            return Convert.ToBoolean(_settings.Get(column) ?? false);
        }
    }
}

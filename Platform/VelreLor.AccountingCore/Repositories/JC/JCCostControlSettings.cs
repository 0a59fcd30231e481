/*
 * Copies the company's JC cost-control values out of a settings row once, at construction, into
 * get-only properties. Later changes to the row are not seen by an existing instance.
 */
using System;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The company's JC cost controls (JCM_MASTER_SETTINGS): category usage, extras and unit tracking.
    /// </summary>
    public class JCCostControlSettings : IJCCostControlSettings
    {
        /// <summary>Reads the controls from the settings row.</summary>
        public JCCostControlSettings(JCSettingsRow settings)
        {
            // A null value from Get becomes 0 through ??, so a missing setting reads as 0. A
            // stored number outside the short range makes Convert.ToInt16 throw.
            Category_Usage = Convert.ToInt16(settings.Get("CCATUSG") ?? 0);
            Track_Extras = Convert.ToInt16(settings.Get("PTRACKX") ?? 0);
            GL_Retrieval_Method = Convert.ToInt16(settings.Get("SGLRET") ?? 0);
            // A missing flag defaults to false. A stored number converts as nonzero to true, so 1
            // gives true and 0 gives false.
            Track_Labor_Units = Convert.ToBoolean(settings.Get("STRKLAB") ?? false);
            Track_Equipment_Units = Convert.ToBoolean(settings.Get("STRKEQP") ?? false);
            Track_Material_Units = Convert.ToBoolean(settings.Get("STRKMAT") ?? false);
            Track_Subcontract_Units = Convert.ToBoolean(settings.Get("STRKSUB") ?? false);
            Track_Other_Units = Convert.ToBoolean(settings.Get("STRKOTH") ?? false);
            Track_Overhead_Units = Convert.ToBoolean(settings.Get("STRKOVH") ?? false);
        }

        /// <inheritdoc/>
        public short Category_Usage { get; }

        /// <inheritdoc/>
        public short Track_Extras { get; }

        /// <inheritdoc/>
        public short GL_Retrieval_Method { get; }

        /// <inheritdoc/>
        public bool Track_Labor_Units { get; }

        /// <inheritdoc/>
        public bool Track_Equipment_Units { get; }

        /// <inheritdoc/>
        public bool Track_Material_Units { get; }

        /// <inheritdoc/>
        public bool Track_Other_Units { get; }

        /// <inheritdoc/>
        public bool Track_Overhead_Units { get; }

        /// <inheritdoc/>
        public bool Track_Subcontract_Units { get; }
    }
}

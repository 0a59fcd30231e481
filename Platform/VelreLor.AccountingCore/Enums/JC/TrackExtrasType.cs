using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The track extras type values the services name.
    /// </summary>
    public enum TrackExtrasType
    {
        /// <summary>Complete Cost Codes.</summary>
        Complete_Cost_Codes = 0,
    }
}

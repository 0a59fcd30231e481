using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The ARM Settings record, with the fields the services use.
    /// </summary>
    public class ARMSettings
    {
        /// <summary>Gets or sets the operator who last saved the settings.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the date the settings were last saved.</summary>
        public DateTime DateTimeStamp { get; set; }
    }
}

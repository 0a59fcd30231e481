using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The Ctl File Locations record, with the fields the services use.
    /// </summary>
    public class CtlFileLocations : EntityBase<CtlFileLocationsKey>
    {
        /// <summary>Gets or sets the ask name.</summary>
        public bool ask_name { get; set; }

        /// <summary>Gets or sets the file abbreviation.</summary>
        public string file_abbreviation { get; set; }
    }
}

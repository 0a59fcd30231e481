using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a Ctl File Locations record.
    /// </summary>
    public class CtlFileLocationsKey
    {
        /// <summary>Gets or sets the file abbreviation.</summary>
        public string file_abbreviation { get; set; }
    }
}

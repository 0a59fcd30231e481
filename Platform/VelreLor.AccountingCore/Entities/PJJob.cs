using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Job record, with the fields the services use.
    /// </summary>
    public class PJJob : EntityBase<PJJobKey>
    {
        /// <summary>Gets or sets the dual job.</summary>
        public bool DualJob { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double JobIndex { get; set; }

        /// <summary>Gets or sets the job name.</summary>
        public string JobName { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string RowID { get; set; }

        /// <summary>Gets or sets the rfi daysto respond.</summary>
        public double RFIDaystoRespond { get; set; }

        /// <summary>Gets or sets the rfi default to.</summary>
        public string RFIDefaultTo { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the use pj change management.</summary>
        public bool UsePJChangeManagement { get; set; }
    }
}

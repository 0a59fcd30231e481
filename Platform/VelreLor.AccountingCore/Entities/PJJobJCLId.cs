using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Job JCL Id record, with the fields the services use.
    /// </summary>
    public class PJJobJCLId : EntityBase<PJJobJCLIdKey>
    {
        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the master job contact list.</summary>
        public string Master_Job_Contact_List { get; set; }
    }
}

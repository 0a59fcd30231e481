using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The JCM Job For List record, with the fields the services use.
    /// </summary>
    public class JCMJobForList
    {
        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }
    }
}

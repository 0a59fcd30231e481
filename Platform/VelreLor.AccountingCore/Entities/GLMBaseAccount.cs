using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GLM Base Account record, with the fields the services use.
    /// </summary>
    public class GLMBaseAccount
    {
        /// <summary>Gets or sets the base account title.</summary>
        public string Base_Account_Title { get; set; }

        /// <summary>Gets or sets the primary key.</summary>
        public string PrimaryKey { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }
    }
}

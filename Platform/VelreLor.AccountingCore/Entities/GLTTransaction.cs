using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GLT Transaction record, with the fields the services use.
    /// </summary>
    public class GLTTransaction : EntityBase<GLTTransactionKey>
    {
        /// <summary>Gets or sets the application of origin.</summary>
        public string Application_of_Origin { get; set; }
    }
}

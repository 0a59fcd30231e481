using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Job Contact List record, with the fields the services use.
    /// </summary>
    public class PJJobContactList : EntityBase<PJJobContactListKey>
    {
        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }

        /// <summary>Gets or sets the contact sequence.</summary>
        public double Contact_Sequence { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }
    }
}

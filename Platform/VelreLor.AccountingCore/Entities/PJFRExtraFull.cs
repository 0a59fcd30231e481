using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Extra Full record, with the fields the services use.
    /// </summary>
    public class PJFRExtraFull : PJFRObservationBase<PJFRExtra, PJFRExtraKey>
    {
        /// <summary>Gets or sets the extra (the observation entity).</summary>
        public PJFRExtra Extra
        {
            get { return Entity; }
            set { Entity = value; }
        }

        /// <summary>Gets or sets the subcontractor.</summary>
        public PJContact Subcontractor { get; set; }
    }
}

using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Event Full record, with the fields the services use.
    /// </summary>
    public class PJFREventFull : PJFRObservationBase<PJFREvent, PJFREventKey>
    {
        /// <summary>Gets or sets the employee.</summary>
        public PJContact Employee { get; set; }

        /// <summary>Gets or sets the event (the observation entity).</summary>
        public PJFREvent Event
        {
            get { return Entity; }
            set { Entity = value; }
        }

        /// <summary>Gets or sets the party involved.</summary>
        public PJContact PartyInvolved { get; set; }
    }
}

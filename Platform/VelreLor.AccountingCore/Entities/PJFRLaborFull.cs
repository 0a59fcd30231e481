using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Labor Full record, with the fields the services use.
    /// </summary>
    public class PJFRLaborFull : PJFRObservationBase<PJFRLabor, PJFRLaborKey>
    {
        /// <summary>Gets or sets the employee.</summary>
        public PJContact Employee { get; set; }

        /// <summary>Gets or sets the labor (the observation entity).</summary>
        public PJFRLabor Labor
        {
            get { return Entity; }
            set { Entity = value; }
        }
    }
}

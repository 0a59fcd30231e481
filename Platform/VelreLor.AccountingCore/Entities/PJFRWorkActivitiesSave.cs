using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Work Activities Save record, with the fields the services use.
    /// </summary>
    public class PJFRWorkActivitiesSave : PJFRObservationBase<PJFRWorkActivities, PJFRWorkActivitiesKey>
    {
        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the responsible company.</summary>
        public PJContact ResponsibleCompany { get; set; }

        /// <summary>Gets or sets the work activities (the observation entity).</summary>
        public PJFRWorkActivities WorkActivities
        {
            get { return Entity; }
            set { Entity = value; }
        }
    }
}

using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Work Activities Full record, with the fields the services use.
    /// </summary>
    public class PJFRWorkActivitiesFull : PJFRObservationBase<PJFRWorkActivities, PJFRWorkActivitiesKey>
    {
        /// <summary>Gets or sets the current percent complete.</summary>
        public double CurrentPercentComplete { get; set; }

        /// <summary>Gets or sets the current production units in place.</summary>
        public double CurrentProductionUnitsInPlace { get; set; }

        /// <summary>Gets or sets the responsible company.</summary>
        public PJContact ResponsibleCompany { get; set; }

        /// <summary>Gets or sets the work activities (the observation entity).</summary>
        public PJFRWorkActivities WorkActivities
        {
            get { return Entity; }
            set { Entity = value; }
        }

        /// <summary>Gets or sets the production uo m.</summary>
        public string ProductionUoM { get; set; }
    }
}

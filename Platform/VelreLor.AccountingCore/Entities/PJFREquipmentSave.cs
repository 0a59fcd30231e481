using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Equipment Save record, with the fields the services use.
    /// </summary>
    public class PJFREquipmentSave : PJFRObservationBase<PJFREquipment, PJFREquipmentKey>
    {
        /// <summary>Gets or sets the equipment (the observation entity).</summary>
        public PJFREquipment Equipment
        {
            get { return Entity; }
            set { Entity = value; }
        }

        /// <summary>Gets or sets the renting party.</summary>
        public ABContactKey RentingParty { get; set; }
    }
}

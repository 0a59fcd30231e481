using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Material Full record, with the fields the services use.
    /// </summary>
    public class PJFRMaterialFull : PJFRObservationBase<PJFRMaterial, PJFRMaterialKey>
    {
        /// <summary>Gets or sets the freight company.</summary>
        public PJContact FreightCompany { get; set; }

        /// <summary>Gets or sets the material (the observation entity).</summary>
        public PJFRMaterial Material
        {
            get { return Entity; }
            set { Entity = value; }
        }

        /// <summary>Gets or sets the purchased from.</summary>
        public PJContact PurchasedFrom { get; set; }

        /// <summary>Gets or sets the received by.</summary>
        public PJContact ReceivedBy { get; set; }
    }
}

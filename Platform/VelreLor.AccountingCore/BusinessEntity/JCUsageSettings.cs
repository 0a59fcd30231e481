using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The JC Usage Settings record, with the fields the services use.
    /// </summary>
    public class JCUsageSettings
    {
        /// <summary>Gets or sets the category usage string.</summary>
        public string CategoryUsage_String { get; set; }

        /// <summary>Gets or sets the tracking equipment units.</summary>
        public bool TrackingEquipmentUnits { get; set; }

        /// <summary>Gets or sets the tracking extras string.</summary>
        public string TrackingExtras_String { get; set; }

        /// <summary>Gets or sets the tracking labor units.</summary>
        public bool TrackingLaborUnits { get; set; }

        /// <summary>Gets or sets the tracking material units.</summary>
        public bool TrackingMaterialUnits { get; set; }

        /// <summary>Gets or sets the tracking other units.</summary>
        public bool TrackingOtherUnits { get; set; }

        /// <summary>Gets or sets the tracking overhead units.</summary>
        public bool TrackingOverheadUnits { get; set; }

        /// <summary>Gets or sets the tracking subcontract units.</summary>
        public bool TrackingSubcontractUnits { get; set; }
    }
}

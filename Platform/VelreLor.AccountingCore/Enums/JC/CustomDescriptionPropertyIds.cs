using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The custom description property ids values the services name.
    /// </summary>
    public enum CustomDescriptionPropertyIds
    {
        /// <summary>Change Mgmt Ref1.</summary>
        ChangeMgmtRef1 = 0,
        /// <summary>Change Mgmt Ref2.</summary>
        ChangeMgmtRef2 = 1,
        /// <summary>Change Mgmt URL.</summary>
        ChangeMgmtURL = 2,
        /// <summary>Contract Item Label.</summary>
        ContractItemLabel = 3,
        /// <summary>Contract Label.</summary>
        ContractLabel = 4,
    }
}

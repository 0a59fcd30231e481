using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums
{
    /// <summary>
    /// Replicator Action record as the services use it.
    /// </summary>
    public class ReplicatorAction
    {
    }
}

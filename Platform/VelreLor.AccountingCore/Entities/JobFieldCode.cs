using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The job field code values the services name.
    /// </summary>
    public enum JobFieldCode
    {
        /// <summary>JCJOB.</summary>
        JCJOB = 0,
    }
}

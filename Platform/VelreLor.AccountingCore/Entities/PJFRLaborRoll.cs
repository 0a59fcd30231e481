using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pjfr labor roll values the services name.
    /// </summary>
    public enum PJFRLaborRoll
    {
        /// <summary>Date Time Stamp.</summary>
        DateTimeStamp = 0,
        /// <summary>Row ID.</summary>
        Row_ID = 1,
        /// <summary>Row Version.</summary>
        Row_Version = 2,
    }
}

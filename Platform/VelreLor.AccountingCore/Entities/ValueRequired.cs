using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Marks a DTO property whose value a save requires (the DPP property lists read it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ValueRequired : Attribute
    {
    }
}

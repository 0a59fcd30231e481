using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Custom descriptions repository: the members the services of part 014 call.
    /// </summary>
    public interface ICustomDescriptionsRepository
    {
        /// <summary>The capitals.</summary>
        bool GetCapitals(short p0);
        /// <summary>The field width.</summary>
        int GetFieldWidth(int p0);
        /// <summary>The section description.</summary>
        string GetSectionDescription(int p0, int p1, object p2);
        /// <summary>True when is valid entry.</summary>
        bool IsValidEntry(int p0, int p1, string p2, ref string p3);
        /// <summary>Replace custom descriptions.</summary>
        string ReplaceCustomDescriptions(object p0);
    }
}

using System;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sage.Formatting
{
    /// <summary>
    /// IFormattingService: the members the services of part 014 call.
    /// </summary>
    public interface IFormattingService
    {
        /// <summary>Member the callers use.</summary>
        string FormatText(string p0, string p1, string p2);
        /// <summary>Member the callers use.</summary>
        int GetSectionCount(string p0, string p1);
        /// <summary>Member the callers use.</summary>
        int GetSectionLength(int p0, int p1);
        /// <summary>Member the callers use.</summary>
        DataTable GetSectionsForFieldCode(int p0, int p1);
        /// <summary>Member the callers use.</summary>
        string UnformatText(string p0, string p1, string p2);
    }
}

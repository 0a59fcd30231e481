using System;
using System.Data;
using System.Collections.Generic;

namespace Sage.Formatting
{
    /// <summary>
    /// Formatting service: the members the services of part 014 call.
    /// </summary>
    public interface IFormattingService
    {
        /// <summary>Format text.</summary>
        string FormatText(string p0, string p1, string p2);
        /// <summary>The section count.</summary>
        int GetSectionCount(string p0, string p1);
        /// <summary>The section length.</summary>
        int GetSectionLength(int p0, int p1);
        /// <summary>The sections for field code.</summary>
        DataTable GetSectionsForFieldCode(int p0, int p1);
        /// <summary>Unformat text.</summary>
        string UnformatText(string p0, string p1, string p2);
    }
}

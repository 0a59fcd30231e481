using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// Custom description service: the members the services of part 014 call.
    /// </summary>
    public interface ICustomDescriptionService
    {
        /// <summary>The custom description.</summary>
        string GetCustomDescription(string p0);
        /// <summary>The custom description async.</summary>
        Task<string> GetCustomDescriptionAsync(string p0);
        /// <summary>The key field info.</summary>
        KeyFieldInfo GetKeyFieldInfo(int p0, int p1);

        /// <summary>
        /// Checks a key typed for a field code against its mask: true when it is not blank and fits the mask (or the
        /// maximum length where the field code has no mask), with the error text otherwise.
        /// </summary>
        Task<Tuple<bool, string>> IsValidEntryAsync(int fieldCode, int segment, string value, int maxLength);
    }
}

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// ITaskSecurityService: the members the services of part 014 call.
    /// </summary>
    public interface ITaskSecurityService
    {
        /// <summary>Member the callers use.</summary>
        bool AccessAllowed(short p0, string p1);
        /// <summary>True when the current user is allowed the named task (e.g. "JC > Post Entries").</summary>
        bool AccessAllowed(string task);
        /// <summary>Member the callers use.</summary>
        string CurrentUserIdentifier();
        /// <summary>Member the callers use.</summary>
        bool CurrentUserIsApplicationAdministrator();
    }
}

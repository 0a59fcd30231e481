using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Task security service: the members the services of part 014 call.
    /// </summary>
    public interface ITaskSecurityService
    {
        /// <summary>Access allowed.</summary>
        bool AccessAllowed(short p0, string p1);
        /// <summary>True when the current user is allowed the named task (e.g. "JC > Post Entries").</summary>
        bool AccessAllowed(string task);
        /// <summary>Current user identifier.</summary>
        string CurrentUserIdentifier();
        /// <summary>Current user is application administrator.</summary>
        bool CurrentUserIsApplicationAdministrator();
    }
}

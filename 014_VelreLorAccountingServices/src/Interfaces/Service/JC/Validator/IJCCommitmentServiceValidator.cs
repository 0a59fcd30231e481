/*
 * Checks a commitment key or string key, returning string lists rather than bools.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    public interface IJCCommitmentServiceValidator
    {
        /// <summary>
        /// Returns strings instead of a bool.
        /// </summary>
        IEnumerable<string> Exists(JCMCommitmentKey key);
        IEnumerable<string> ValidateGet(string key);
        IEnumerable<string> ValidateId(string key);
    }
}

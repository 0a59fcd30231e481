using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Interface for PJJob validator
    /// </summary>
    public interface IPJJobServiceValidator : IPJValidator<PJJob, PJJobKey>
    {
        /// <summary>
        /// Validates PJJob Key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        IEnumerable<string> Exists(PJJobKey key);
    }
}

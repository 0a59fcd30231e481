using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using Sage.SQL;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    /// <summary>
    /// Application Setting Service
    /// </summary>
    public interface IApplicationSettingsSQLService
    {
        /// <summary>
        /// Gets all Application Settings pertaining to this service as a dictionary
        /// </summary>
        /// <returns></returns>
        Dictionary<string, GuidRecord> GetApplicationSettings();
    }
}

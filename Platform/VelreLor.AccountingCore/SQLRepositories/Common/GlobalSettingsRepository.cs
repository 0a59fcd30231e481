using System;
using System.Data;
using Unity;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The program's global settings (such as section "Mail Settings", name "SMTP Server") in the GLOBAL
    /// database (GLB_COMMON_GLOBAL_SETTING: Section, Name, Value).
    /// </summary>
    public class GlobalSettingsRepository : IGlobalSettingsRepository
    {
        private readonly PervasiveTable _settings;

        /// <summary>Opens the table in the container's GLOBAL database.</summary>
        public GlobalSettingsRepository(IUnityContainer container)
        {
            _settings = new GlobalDatabase(container).Table("GLOBAL_SETTING", "Section", "Name");
        }

        /// <summary>The value of a setting; empty when it is not set.</summary>
        public string GetValue(string section, string name)
        {
            DataRow row = _settings.Find(section, name);
            return row == null ? string.Empty : Convert.ToString(row["Value"]);
        }
    }
}

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// The AR settings of a company's MASTER.ARM, opened by the host's folder and file number.
    /// </summary>
    public class ARMSettingsRepository : IARMSettingsRepository
    {
        private string _dataFolder;

        /// <summary>
        /// Opens the settings of the data folder's AR file.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNumber)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// The AR settings record (the settings hold no field the services read yet).
        /// </summary>
        public ARMSettings GetSettings()
        {
            return new ARMSettings();
        }
    }
}

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The company's commitment settings (the services read none of their values yet).
    /// </summary>
    public class JCCommitmentSettingsRepository : IJCCommitmentSettingsRepository
    {
        /// <inheritdoc/>
        public JCCommitmentSettings Get()
        {
            return new JCCommitmentSettings();
        }
    }
}

/*
 * Returns one JCCommitmentSettings object; it takes no arguments.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCCommitmentSettingsService : IService
    {
        JCCommitmentSettings GetSettings();
    }
}

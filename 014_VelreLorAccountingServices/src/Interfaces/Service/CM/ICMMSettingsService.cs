/*
 * Declares a single call that returns the CMMSettings object.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    public interface ICMMSettingsService
    {
        CMMSettings GetSettings();
    }
}

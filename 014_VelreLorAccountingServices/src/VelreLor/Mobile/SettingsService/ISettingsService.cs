using System.Collections.Generic;

namespace VelreLor.Mobile.SettingsService
{
    /// <summary>
    /// Contract for reading, deleting and saving stored settings; callers depend only on this
    /// interface, so implementations can change without touching them.
    /// </summary>
    public interface ISettingsService
    {
        /// <summary>
        /// Reads Usersettings record from the database,
        /// if user name is not specified then only company related settings will be returned.
        /// </summary>
        IEnumerable<Setting> ListSettingsSingleSetting(string machineName, string productName, string settingName);

        /// <summary>
        /// deletes usersettings for specified user, machine, product and setting as a transaction
        /// </summary>
        string DeleteSetting(
            string userName,
            string machineName,
            string productName,
            string settingName);

        /// <summary>
        /// Saves a batch of settings in one call; the returned string reports the outcome.
        /// </summary>
        string CreateUserSettings(IEnumerable<Setting> preferences);
    }
}

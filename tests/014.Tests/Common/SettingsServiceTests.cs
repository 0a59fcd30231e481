/*
 * Tests the mobile settings service with a fresh Company container for each test. Values are saved
 * through CreateUserSettings and read back by machine, product and name with
 * ListSettingsSingleSetting. DeleteSetting removes a row only for the user who owns it.
 */
using System.Linq;
using VelreLor.Mobile.SettingsService;
using Xunit;

namespace Tests014.Common
{
    /// <summary>
    /// The mobile settings service: its stored procedures run on the GLOBAL database's store.
    /// </summary>
    public class SettingsServiceTests
    {
        [Fact]
        public void A_setting_saved_again_replaces_the_users_row_and_is_deleted_by_its_key()
        {
            using (var company = new Company())
            {
                var settings = company.Get<ISettingsService>();

                settings.CreateUserSettings(new[] { new Setting { Name = "Theme", Product = "Mobile", Machine = "pc1", TextValue = "dark" } });
                // Saving the same machine, product and name a second time replaces the first row
                // instead of adding one. The later value is then the only one read back, and the
                // reply counts one record.
                string saved = settings.CreateUserSettings(new[] { new Setting { Name = "Theme", Product = "Mobile", Machine = "pc1", TextValue = "light" } });

                Setting only = settings.ListSettingsSingleSetting("pc1", "Mobile", "Theme").Single();
                Assert.Equal("1 records affected.", saved);
                Assert.Equal("light", only.TextValue);
                Assert.Equal("alice", only.User);
                // The same product and name on another machine finds nothing, so the machine is
                // part of what identifies the row.
                Assert.Empty(settings.ListSettingsSingleSetting("pc2", "Mobile", "Theme"));

                // A delete under another user name leaves the logged-on user's row in place; only
                // the owner's delete empties the list.
                settings.DeleteSetting("bob", "pc1", "Mobile", "Theme");
                Assert.Single(settings.ListSettingsSingleSetting("pc1", "Mobile", "Theme"));
                settings.DeleteSetting("alice", "pc1", "Mobile", "Theme");
                Assert.Empty(settings.ListSettingsSingleSetting("pc1", "Mobile", "Theme"));
            }
        }

        [Fact]
        public void A_time_setting_is_saved_and_read_back()
        {
            using (var company = new Company())
            {
                var settings = company.Get<ISettingsService>();

                // The time value has to come back from the store unchanged as seven hours thirty.
                settings.CreateUserSettings(new[] { new Setting { Name = "Reminder", Product = "Mobile", Machine = "pc1", TimeValue = new System.TimeSpan(7, 30, 0) } });

                Assert.Equal(new System.TimeSpan(7, 30, 0), settings.ListSettingsSingleSetting("pc1", "Mobile", "Reminder").Single().TimeValue);
            }
        }
    }
}

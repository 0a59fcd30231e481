using System;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Business.Security;
using Sage.Data.ELNETIA;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Whether the current user has accepted the disclaimer of the third-party weather service: the mobile
    /// platform keeps the acceptances in <c>Mobile/weatherdisclaimer.xml</c> of the company folder (table
    /// <c>WeatherDisclaimer(USERNAME, ACCEPTED)</c>).
    /// </summary>
    public class WeatherDisclaimerStatusRepository : IWeatherDisclaimerStatusRepository
    {
        private readonly string _file;

        /// <summary>Reads the acceptances of the host's company folder.</summary>
        public WeatherDisclaimerStatusRepository(IVirtualDataFolder dataFolder)
        {
            _file = Path.Combine(dataFolder.Folder, "Mobile", "weatherdisclaimer.xml");
        }

        /// <summary>True when the current user's acceptance is recorded.</summary>
        public bool UserHasAcceptedWeatherDisclaimer()
        {
            if (!File.Exists(_file))
            {
                return false;
            }

            var status = new DataSet();
            status.ReadXml(_file);
            string user = SecurityServices.CurrentUserIdentifier();
            DataTable accepted = status.Tables["WeatherDisclaimer"];
            return accepted != null && accepted.Rows.Cast<DataRow>().Any(r =>
                string.Equals(Convert.ToString(r["USERNAME"]), user, StringComparison.OrdinalIgnoreCase) && bool.Parse(Convert.ToString(r["ACCEPTED"])));
        }
    }
}

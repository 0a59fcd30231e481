// Stand-in for the third-party live weather service. No such service can be reached here, so the
// readings come from a local table: Weather/readings.xml in the company folder, a DataSet with table
// Reading(ZIPCODE, CITYID, CITYNAME, STATE, READINGTIME, WEATHER, HUMIDITY, TEMPERATURE_F, PRECIPITATION_IN,
// WINDSPEED_MPH, WINDDIRECTION, SKYCOVERAGE, VISIBILITY_MI). The live weather of a zip code is its latest
// reading up to now; the precipitation is the total of that day's readings up to it.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.WeatherService.Entities.DTOs;
using VelreLor.WeatherService.Interfaces.Services;

namespace VelreLor.WeatherService.Services
{
    /// <summary>
    /// Answers the live weather of a zip code from the readings table of the company folder.
    /// </summary>
    public class WeatherService : IWeatherService
    {
        private readonly string _readingsFile;

        /// <summary>Reads the readings of the host's company folder.</summary>
        public WeatherService(IVirtualDataFolder dataFolder)
        {
            _readingsFile = Path.Combine(dataFolder.Folder, "Weather", "readings.xml");
        }

        /// <summary>The latest reading of the zip code up to now, or null when it has none.</summary>
        public WeatherDTO GetLiveWeatherDataByZipcode(WeatherRequestByZipDTO dto)
        {
            if (!File.Exists(_readingsFile))
            {
                return null;
            }

            var readings = new DataSet();
            readings.ReadXml(_readingsFile);
            DateTime now = DateTime.Now;
            var ofZip = readings.Tables["Reading"]?.Rows.Cast<DataRow>()
                .Where(r => string.Equals(Text(r, "ZIPCODE"), dto.Zipcode?.Trim(), StringComparison.OrdinalIgnoreCase))
                .Select(r => new { Row = r, Time = DateTime.Parse(Text(r, "READINGTIME"), CultureInfo.InvariantCulture) })
                .Where(r => r.Time <= now)
                .OrderBy(r => r.Time)
                .ToList();
            if (ofZip == null || ofZip.Count == 0)
            {
                return null;
            }

            var latest = ofZip.Last();
            DataRow row = latest.Row;
            return new WeatherDTO
            {
                Zipcode = Text(row, "ZIPCODE"),
                CityID = Text(row, "CITYID"),
                CityName = Text(row, "CITYNAME"),
                State = Text(row, "STATE"),
                ReadingTime = latest.Time,
                Weather = Text(row, "WEATHER"),
                Humidity = Number(row, "HUMIDITY"),
                Temperature = Number(row, "TEMPERATURE_F"),
                TemperatureUOM = "F",
                Precipitation = ofZip.Where(r => r.Time.Date == latest.Time.Date).Sum(r => Number(r.Row, "PRECIPITATION_IN") ?? 0),
                PrecipitationUOM = "in",
                WindSpeed = Number(row, "WINDSPEED_MPH"),
                WindUOM = "mph",
                WindDirection = Text(row, "WINDDIRECTION"),
                SkyCoverage = Number(row, "SKYCOVERAGE"),
                Visibility = Number(row, "VISIBILITY_MI"),
                VisibilityUOM = "mi",
            };
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && !row.IsNull(column) ? Convert.ToString(row[column], CultureInfo.InvariantCulture) : null;
        }

        private static double? Number(DataRow row, string column)
        {
            string text = Text(row, column);
            return string.IsNullOrWhiteSpace(text) ? (double?)null : double.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}

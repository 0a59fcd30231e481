using System;
using System.Data;
using System.Globalization;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.Data.AOF;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    ///     This agent is used to handle the prefilling of the UOM fields on the weather site condition form part.
    ///     Each time the user enters a non zero value in the Temperature or Precipitation field and the UOM has
    ///     null values, prefilling occurs.
    ///     Note: One agent handles the behavior for both temperature and precipitation fields because using
    ///     "&&" to conditionalize separate agents is not supported.
    /// </summary>
    public class UOMPrefillAgent : EntityRulesAgent
    {
        private readonly string precipitationUOMstore = Resources.PrecipitationUOMStore;
        private readonly string settingsCoordinatorBucketName = Resources.UOMSettingsCoordinatorBucketName;
        private readonly string temperatureUOMstore = Resources.TemperatureUOMStore;
        private SettingsCoordinator sc;

        #region Overrides

        protected override void OnActivate()
        {
            sc = new SettingsCoordinator();
            sc.BucketName = settingsCoordinatorBucketName;
            dataTable.ColumnChanged += dataTable_ColumnChanged;
        }

        #endregion

        /// <summary>
        /// One handler serves both fields; only a nonzero value with an empty UOM triggers a
        /// prefill, and an existing UOM is never overwritten.
        /// </summary>
        private void dataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == Constants.FieldReportWeatherSiteCondition.Precipitation)
            {
                // Unboxes ProposedValue directly unless it is null, so a set column value must be a
                // boxed double; zero means nothing was measured.
                if (e.ProposedValue != null && e.ProposedValue != DBNull.Value
                    && ((double) e.ProposedValue).CompareTo(0) != 0)
                {
                    if (e.Row[Constants.FieldReportWeatherSiteCondition.PrecipitationUOM]
                        .ToString().Length == 0)
                    {
                        // A saved setting takes priority over the regional default.
                        var storeHolder = sc.Load(precipitationUOMstore, typeof(string), true);
                        if (storeHolder != null && storeHolder.ToString().Length > 0)
                        {
                            e.Row[Constants.FieldReportWeatherSiteCondition.PrecipitationUOM]
                                = storeHolder.ToString();
                        }
                        else
                        {
                            // The default follows the current culture's region, for example
                            // centimeters when the region is metric and inches otherwise.
                            if (new RegionInfo(CultureInfo.CurrentCulture.LCID).IsMetric)
                            {
                                e.Row[Constants.FieldReportWeatherSiteCondition.PrecipitationUOM]
                                    = Resources.CentimeterAbbreviation;
                            }
                            else
                            {
                                e.Row[Constants.FieldReportWeatherSiteCondition.PrecipitationUOM]
                                    = Resources.InchesAbbreviation;
                            }
                        }
                    }
                }
            }
            else if (e.Column.ColumnName
                     == Constants.FieldReportWeatherSiteCondition.Temperature)
            {
                if (e.ProposedValue != null && e.ProposedValue != DBNull.Value
                    && ((double) e.ProposedValue).CompareTo(0) != 0)
                {
                    if (e.Row[Constants.FieldReportWeatherSiteCondition.TemperatureUOM].ToString()
                            .Length == 0)
                    {
                        // Same order as precipitation: a saved temperature unit first, then
                        // Celsius or Fahrenheit by region.
                        var storeHolder = sc.Load(temperatureUOMstore, typeof(string), true);
                        if (storeHolder != null && storeHolder.ToString().Length > 0)
                        {
                            e.Row[Constants.FieldReportWeatherSiteCondition.TemperatureUOM] = storeHolder.ToString();
                        }
                        else
                        {
                            if (new RegionInfo(CultureInfo.CurrentCulture.LCID).IsMetric)
                            {
                                e.Row[Constants.FieldReportWeatherSiteCondition.TemperatureUOM]
                                    = Resources.CelsiusAbbreviation;
                            }
                            else
                            {
                                e.Row[Constants.FieldReportWeatherSiteCondition.TemperatureUOM]
                                    = Resources.FahrenheitAbbreviation;
                            }
                        }
                    }
                }
            }
        }
    }
}

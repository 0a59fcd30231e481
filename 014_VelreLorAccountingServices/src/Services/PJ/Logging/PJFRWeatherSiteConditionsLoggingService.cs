/*
 * Provides the weather and site conditions specifics for field report audit logging by overriding
 * PJFieldReportLoggingServiceBaseModel members for PJFRWeatherSiteConditionsFull. The constructor
 * fixes the audit repository and both table names, and every other override reads the wrapped
 * WeatherSiteConditions record. Field labels come from the Weather metadata group, fetched anew
 * from the injected metadata service on each key-field or modified-field call. Key fields identify
 * the row by its time span and two indexes. The modified-field list covers fifteen columns in a
 * fixed order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    public class PJFRWeatherSiteConditionsLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRWeatherSiteConditionsFull>
    {
        #region Services

        /// <summary>
        /// Label source for both GetKeyFields and GetModifiedFieldsToLog, queried with the Weather
        /// group each time.
        /// </summary>
        private readonly IMasterSQLMetaDataService _metaDataService;

        #endregion

        #region Constructor

        public PJFRWeatherSiteConditionsLoggingService(IMasterSQLMetaDataService masterSqlMetaDataService, IAuditSetupRepository auditSetupRepository)
        {
            // Null dependencies are rejected at construction, so the logging overrides never work
            // with a null service or repository.
            _metaDataService = masterSqlMetaDataService ?? throw new ArgumentNullException(nameof(masterSqlMetaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            // These get-only overrides are assigned once here: the physical table name and its
            // readable label.
            PervasiveTableName = "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS";
            PervasiveTableHumanReadableName = "FieldReportWeatherSiteCondition";
        }

        #endregion

        #region Protected Methods

        protected override sealed IAuditSetupRepository AuditSetupRepository { get; }

        protected override sealed string PervasiveTableHumanReadableName { get; }

        protected override sealed string PervasiveTableName { get; }

        /// <summary>
        /// Returns the parent field report index taken from the weather record.
        /// </summary>
        protected override sealed double GetFieldReportIndex(PJFRWeatherSiteConditionsFull entity)
        {
            return entity.WeatherSiteConditions.Field_Report_Index;
        }

        protected override sealed IList<Tuple<string, string>> GetKeyFields(PJFRWeatherSiteConditionsFull entity)
        {
            // A key missing from the Weather group throws on the indexer below, so renaming a
            // metadata key breaks logging for this table.
            IDictionary<string, ELNETIA300.AccountingCore.Metadata.PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.Weather);

            // The From and To times plus both indexes identify the row. All values are formatted
            // with the invariant culture so the logged text does not vary with the server's
            // locale.
            return new List<Tuple<string, string>>
            {
                new Tuple<string, string>(metadata["From_Time"].FieldLabel,entity.WeatherSiteConditions.From_Time.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["To_Time"].FieldLabel, entity.WeatherSiteConditions.To_Time.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Field_Report_Index"].FieldLabel,entity.WeatherSiteConditions.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["FR_Weather_Index"].FieldLabel, entity.WeatherSiteConditions.FR_Weather_Index.ToString(CultureInfo.InvariantCulture))
            };
        }

        protected override sealed Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRWeatherSiteConditionsFull entity)
        {
            IDictionary<string, ELNETIA300.AccountingCore.Metadata.PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.Weather);
            Dictionary<int, Tuple<string, string, string>> fieldActions = new Dictionary<int, Tuple<string, string, string>>();
            // Starts at -1 so the first pre-increment gives key 0. The fifteen entries end up
            // keyed 0 to 14 in statement order.
            int index = -1;
            // There are no optional related records here, so every slot is built straight from
            // metadata and the field value. Inserting a line shifts the keys of every entry after
            // it.
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["From_Time"], entity.WeatherSiteConditions.From_Time));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["To_Time"], entity.WeatherSiteConditions.To_Time));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_Weather"], entity.WeatherSiteConditions.FR_Weather));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Precipitation"], entity.WeatherSiteConditions.Precipitation));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Precipitation_UOM"], entity.WeatherSiteConditions.Precipitation_UOM));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_Humidity"], entity.WeatherSiteConditions.FR_Humidity));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_Wind"], entity.WeatherSiteConditions.FR_Wind));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_Sky"], entity.WeatherSiteConditions.FR_Sky));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Temperature"], entity.WeatherSiteConditions.Temperature));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Temperature_UOM"], entity.WeatherSiteConditions.Temperature_UOM));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_Ground_Cond"], entity.WeatherSiteConditions.FR_Ground_Cond));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_WSC_UD_Txt"], entity.WeatherSiteConditions.FR_WSC_UD_Txt));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_WSC_UD_Dt"], entity.WeatherSiteConditions.FR_WSC_UD_Dt));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_WSC_UD_Chk"], entity.WeatherSiteConditions.FR_WSC_UD_Chk));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_WSC_UD_Num"], entity.WeatherSiteConditions.FR_WSC_UD_Num));
            return fieldActions;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Data.MetaData
{
    /// <summary>
    /// Loads the data dictionary of a table: its fields (the schema's columns) and the field code each one
    /// corresponds to. The columns that hold a job, extra, cost code or category are the ones named here, and the
    /// field report columns whose values come from a custom list (CTL_TS_CUSTOM_LIST), by the list's field code.
    /// </summary>
    public class MetaDataLoader
    {
        private static readonly Dictionary<string, int> _correspondenceCodes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "PJM_MASTER_JOB.JNUM", 16 },
            { "JCM_MASTER_JOB.JOB", 16 },
            { "PJF_FIELDREPORTS_FIELD_REPORT.FRJOB", 16 },
            { "JCM_MASTER_EXTRA.EXTRA", 15 },
            { "JCM_MASTER_COST_CODE.PHASE", 18 },
            { "JCM_MASTER_CATEGORY.CAT", 12 },
            { "PJF_FIELDREPORTS_FIELD_REPORT.FRTYPE", 585 },
            { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS.WTWTHR", 586 },
            { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS.WTHMDTY", 587 },
            { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS.WTWIND", 588 },
            { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS.WTSKY", 589 },
            { "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS.WTGDCDN", 590 },
            { "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED.SHWCLS", 591 },
            { "PJF_FIELDREPORTS_EVENT.EVTYPE", 592 },
            { "PJF_FIELDREPORTS_JOURNAL_ENTRY.JCAT", 459 },
            { "PJF_FIELDREPORTS_SUBCONTRACTOR.STRADE", 694 },
            { "PJF_FIELDREPORTS_EQUIPMENT.EQRDUOM", 658 },
            { "PJF_FIELDREPORTS_MATERIAL.MTQTUOM", 658 },
        };

        /// <summary>Where the data dictionary is read from.</summary>
        public enum ConnectionType
        {
            /// <summary>The client's own copy of the dictionary.</summary>
            ClientOffline,
        }

        /// <summary>The dictionary of a table; throws <see cref="ArgumentException"/> for a table the schema does not list.</summary>
        public IMetaDataTable GetMetaData(string tableName, ConnectionType connectionType)
        {
            DataTable table = Schema.CreateTable(tableName);
            if (table == null)
            {
                throw new ArgumentException("No meta data for table " + tableName + ".", "tableName");
            }

            Dictionary<string, IDataField> fields = new Dictionary<string, IDataField>(StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn column in table.Columns)
            {
                int code;
                _correspondenceCodes.TryGetValue(tableName + "." + column.ColumnName, out code);
                fields[column.ColumnName] = new DataField(column.ColumnName, code);
            }

            return new MetaDataTable(fields);
        }

        private class DataField : IDataField
        {
            public DataField(string fieldName, int correspondenceCode)
            {
                FieldName = fieldName;
                CorrespondenceCode = correspondenceCode;
            }

            public string FieldName { get; private set; }

            public int CorrespondenceCode { get; private set; }
        }

        private class MetaDataTable : IMetaDataTable
        {
            private readonly Dictionary<string, IDataField> _fields;

            public MetaDataTable(Dictionary<string, IDataField> fields)
            {
                _fields = fields;
            }

            public IDataField this[string columnName]
            {
                get
                {
                    IDataField field;
                    return _fields.TryGetValue(columnName, out field) ? field : null;
                }
            }
        }
    }
}

using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.Common.MetaData
{
    /// <summary>
    /// Converts SQL field definitions into PropertyMetadata for display. Field definitions from
    /// custom-fields tables are read differently from those of standard tables.
    /// </summary>
    public abstract class SQLMetaDataServiceBase
    {
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;

        protected SQLMetaDataServiceBase(ISQLCustomDescriptionService sqlCustomDescriptionService)
        {
            // Checked here because every method below relies on this service.
            ValidateParameter.IsNotNull(sqlCustomDescriptionService, "sqlCustomDescriptionService");
            _sqlCustomDescriptionService = sqlCustomDescriptionService;
        }

        /// <summary>
        /// Retrieves the metadata for a single column of a table.
        /// </summary>
        /// <param name="tableName">The name of the table to retrieve the metadata for.</param>
        /// <param name="columnName">The name of the column to retrieve the metadata for.</param>
        /// <returns>The PropertyMetadata of the column.</returns>
        protected PropertyMetadata GetMetadataForTableAndColumn(string tableName, string columnName)
        {
            TsFieldMetaData ret = _sqlCustomDescriptionService.GetFieldDefinitionForTableAndColumn(tableName, columnName);

            return ConvertFullFieldDefinitionToMetadata(ret);
        }

        /// <summary>
        /// Retrieves the metadata for multiple tables (as a dictionary keyed by column name).
        /// </summary>
        /// <param name="tableNames">The names of the tables to retrieve the metadata for.</param>
        /// <returns>A dictionary containing the PropertyMetadata of each column from each table within it.</returns>
        protected IDictionary<string, PropertyMetadata> GetMetadataForTablesAsDict(IEnumerable<string> tableNames)
        {
            IEnumerable<TsTableMetaDataPair> tableMetaData = _sqlCustomDescriptionService.GetFieldDefinitionsForTables(tableNames);

            var dict = new Dictionary<string, PropertyMetadata>();

            foreach (var table in tableMetaData)
            {
                foreach (var field in table.TableMetaData)
                {
                    var p = ConvertFullFieldDefinitionToMetadata(field, PervasiveDataTableNames.CustomFieldsTables.Contains(table.TableName));

                    if (!dict.ContainsKey(p.Name))
                    {
                        dict.Add(p.Name, p);
                    }
                }
            }

            return dict;
        }

        /// <summary>
        /// Retrieves the metadata for multiple tables (as a dictionary of the table name to the list of property metadata for its fields).
        /// </summary>
        /// <param name="tableNames">The names of the tables to retrieve the metadata for.</param>
        /// <returns>A dictionary containing the PropertyMetadata of each column from each table within it.</returns>
        protected IDictionary<string, IEnumerable<PropertyMetadata>> GetMetadataForTablesAsPropertyMetadata(IEnumerable<string> tableNames)
        {
            // Every table name in the result becomes a dictionary key, and a table name returned
            // twice makes Add throw. Callers should pass names without duplicates.
            IEnumerable<TsTableMetaDataPair> tableMetaDataPairs = _sqlCustomDescriptionService.GetFieldDefinitionsForTables(tableNames);

            var dict = new Dictionary<string, IEnumerable<PropertyMetadata>>();

            foreach (var table in tableMetaDataPairs)
            {
                // add a key value pair to the dictionary with the table name as the key
                // and all the properties in that table in a list
                dict.Add(table.TableName, table.TableMetaData.Select((tableMetaData) =>
                    ConvertFullFieldDefinitionToMetadata(tableMetaData, PervasiveDataTableNames.CustomFieldsTables.Contains(table.TableName))));
            }

            return dict;
        }

        protected IEnumerable<TsTableMetaDataPair> GetMetadataPairsForTables(IEnumerable<string> tableNames)
        {
            return _sqlCustomDescriptionService.GetFieldDefinitionsForTables(tableNames);
        }

        #region Private methods
        private PropertyMetadata ConvertFullFieldDefinitionToMetadata(TsFieldMetaData fullFieldDefinition, bool isCustomFieldsTable = false)
        {
            var metadata = new PropertyMetadata();

            // Custom-fields tables name their columns from the dictionary column name and map the
            // numeric field type to its custom type name. A missing visible flag counts as
            // visible, and a missing required flag falls back to the field's required-in-import
            // setting.
            if (isCustomFieldsTable)
            {
                metadata.Name = fullFieldDefinition.FieldDefinition.DictionaryColumnName;
                metadata.Visible = fullFieldDefinition.IsVisible ?? true;
                metadata.RequiredField = fullFieldDefinition.IsRequired ?? fullFieldDefinition.FieldDefinition.RequiredInImport;
                // A field type with no entry in TypeToString makes the dictionary lookup throw.
                metadata.FieldType = PervasiveCustomFieldTypes.TypeToString[(PervasiveCustomFieldTypes.Type)fullFieldDefinition.FieldDefinition.FieldType];
            }
            else
            {
                metadata.Name = fullFieldDefinition.FieldDefinition.DefaultStandardColumnName;
                metadata.Visible = fullFieldDefinition.IsVisible;
                metadata.RequiredField = fullFieldDefinition.IsRequired;
                metadata.FieldType = fullFieldDefinition.FieldDefinition.DataType;
            }

            metadata.FieldLabel = fullFieldDefinition.FieldDefinition.Description;
            metadata.CustomDescription = fullFieldDefinition.FieldDefinition.Description;

            // If field length is 0, maximum length is taken from default width
            metadata.UnformattedMaxLength = fullFieldDefinition.FieldDefinition.FieldLength == 0 ? fullFieldDefinition.FieldDefinition.DefaultWidth : fullFieldDefinition.FieldDefinition.FieldLength;
            // Each section beyond the first two adds one character to the formatted length. For
            // example, Length 10 with 4 sections gives 12. A Length of -1 or below falls back to
            // the unformatted maximum.
            metadata.FormattedMaxLength = fullFieldDefinition.FieldDefinition.Length > -1 ? fullFieldDefinition.FieldDefinition.Length + (fullFieldDefinition.Sections?.Count() > 2 ? fullFieldDefinition.Sections.Count() - 2 : 0) : metadata.UnformattedMaxLength;
            metadata.AllCaps = fullFieldDefinition.FieldDefinition.Capitalize;
            metadata.RightJustify = fullFieldDefinition.FieldDefinition.RightJustify;
            metadata.Percent = fullFieldDefinition.FieldDefinition.IsPercentValue;
            metadata.Signed = fullFieldDefinition.FieldDefinition.IsSignedValue;
            metadata.TotalThisField = fullFieldDefinition.FieldDefinition.IsTotalValue;
            metadata.Commas = fullFieldDefinition.FieldDefinition.DisplayWithCommas;
            metadata.ReadOnly = fullFieldDefinition.IsReadonly;
            metadata.DisallowZero = fullFieldDefinition.FieldDefinition.OnlyAllowNonzeroEntry;
            // Stored as the inverse of the display-if-zero flag.
            metadata.LeaveBlankIfZero = !fullFieldDefinition.FieldDefinition.DisplayIfZero;
            metadata.DecimalPlaces = fullFieldDefinition.FieldDefinition.NumberDecimalDigits;
            // The custom list stays unset when the field has no list, so callers can tell a field
            // without a pick list from one whose list is empty.
            if (fullFieldDefinition.CustomList != null)
            {
                metadata.CustomList = new VelreLor.AccountingCore.Entities.TSCustomList() { Default = fullFieldDefinition.CustomListDefault, List = fullFieldDefinition.CustomList };
            }
            metadata.DefaultValue = fullFieldDefinition.FieldDefinition.DefaultValue;

            // A field code of 0 means there is no key field to look up, so no example format is
            // set. This lookup runs once per converted field.
            if (fullFieldDefinition.FieldDefinition.FieldCode != 0)
            {
                var keyFieldInfo = _sqlCustomDescriptionService.GetKeyFieldInfo(fullFieldDefinition.FieldDefinition.FieldCode, 0);

                metadata.ExampleFormat = keyFieldInfo?.ExampleFormat;
                metadata.ExampleFormatWithSectionNames = keyFieldInfo?.ExampleFormatWithSectionNames;
            }

            return metadata;
        }
        #endregion
    }
}

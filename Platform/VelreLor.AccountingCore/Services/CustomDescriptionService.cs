using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Sage.Data.ELNETIA.Transactional;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace VelreLor.AccountingCore.Services
{
    /// <summary>
    /// The company's terms, masks and custom lists for the services: terms in texts ("[18I]"), a field code's
    /// sections (CTL_TS_SECTIONS of ts.ctl), its custom list (CTL_TS_CUSTOM_LIST), and the field definitions of
    /// the tables (from the data engine's schema).
    /// </summary>
    public class CustomDescriptionService : ICustomDescriptionService, ISQLCustomDescriptionService
    {
        private readonly string _folder;
        private readonly FormattingService _formatting;

        /// <summary>Reads the terms and masks of the host's data folder.</summary>
        public CustomDescriptionService(IVirtualDataFolder dataFolder)
        {
            _folder = dataFolder.Folder;
            _formatting = new FormattingService(new AccountingConnectionInfo(_folder, null, null));
        }

        /// <summary>The text with the company's terms in place of the term codes.</summary>
        public string GetCustomDescription(string text)
        {
            return _formatting.ReplaceDescriptions(text);
        }

        /// <summary>The text with the company's terms in place of the term codes.</summary>
        public Task<string> GetCustomDescriptionAsync(string text)
        {
            return Task.Run(() => GetCustomDescription(text));
        }

        /// <summary>The example format of a field code's mask ("XXX-XX"), with section names, and its unformatted length.</summary>
        public KeyFieldInfo GetKeyFieldInfo(int fieldCode, int segment)
        {
            List<DataRow> sections = Sections(fieldCode);
            return new KeyFieldInfo
            {
                ExampleFormat = string.Concat(sections.Select(s => new string('X', Convert.ToInt32(s["CSLEN"])) + Convert.ToString(s["CNPUNCT"]))),
                ExampleFormatWithSectionNames = string.Concat(sections.Select(s => Convert.ToString(s["CNDESC"]).Trim() + Convert.ToString(s["CNPUNCT"]))),
                UnformattedMaxLength = sections.Sum(s => Convert.ToInt32(s["CSLEN"])),
            };
        }

        /// <summary>The field code's custom list and its default value.</summary>
        public Tuple<string, IEnumerable<string>> GetCustomListWithDefault(int fieldCode)
        {
            DataTable table = CompanyStore.Open(_folder).GetTable("CTL_TS_CUSTOM_LIST", false);
            List<DataRow> rows = table == null ? new List<DataRow>() : table.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted && Convert.ToInt32(r["FLDCODE"]) == fieldCode).OrderBy(r => Convert.ToInt64(r["CLID"])).ToList();
            string defaultValue = rows.Where(r => r["CLDEF"] is bool && (bool)r["CLDEF"]).Select(r => Convert.ToString(r["CLDESC"])).FirstOrDefault() ?? string.Empty;
            return Tuple.Create(defaultValue, (IEnumerable<string>)rows.Select(r => Convert.ToString(r["CLDESC"])).ToList());
        }

        /// <inheritdoc/>
        public string FormatText(int fieldCode, int segment, string value)
        {
            return _formatting.FormatText(fieldCode, segment, value);
        }

        /// <inheritdoc/>
        public string UnformatText(int fieldCode, int segment, string value)
        {
            return _formatting.UnformatText(fieldCode, segment, value);
        }

        /// <summary>Whether the field code's first section is kept in capitals.</summary>
        public bool GetAllCapsForField(int fieldCode)
        {
            return Sections(fieldCode).Select(s => Convert.ToBoolean(s["CNTCAP"])).FirstOrDefault();
        }

        /// <summary>Whether the field code's first section is right-justified.</summary>
        public bool GetRightJustify(int fieldCode)
        {
            return Sections(fieldCode).Select(s => Convert.ToBoolean(s["CNTRJ"])).FirstOrDefault();
        }

        /// <summary>The unformatted length of a field code's mask.</summary>
        public int GetFieldLength(int fieldCode)
        {
            return Sections(fieldCode).Sum(s => Convert.ToInt32(s["CSLEN"]));
        }

        /// <summary>The section names of a field code's mask.</summary>
        public IEnumerable<string> GetSectionsForFieldCode(int fieldCode, int segment)
        {
            return Sections(fieldCode).Select(s => Convert.ToString(s["CNDESC"]).Trim()).ToList();
        }

        /// <summary>The combo items of a field: the items the caller reads for the member, the first as the default.</summary>
        public Tuple<int, TSCustomList> GetComboListItems(string fileNameExtension, string fieldName, Func<string, IEnumerable<ItemAlpha>> items, string propertyName)
        {
            List<string> list = (items == null ? Enumerable.Empty<ItemAlpha>() : items(propertyName ?? fieldName) ?? Enumerable.Empty<ItemAlpha>()).Select(i => i.ToString()).ToList();
            return Tuple.Create(list.Count, new TSCustomList { Default = list.FirstOrDefault() ?? string.Empty, List = list });
        }

        /// <summary>A field's definition: the caller's own reading for the member, else the plain definition of its length.</summary>
        public FieldDef GetFieldDefinition(string fileNameExtension, string fieldName, Func<string, FieldDef> alternate, string propertyName)
        {
            return (alternate == null ? null : alternate(propertyName ?? fieldName)) ?? new FieldDef { NumericSigned = true };
        }

        /// <summary>The definition of a table's column from the schema (null when the schema has no such column).</summary>
        public TsFieldMetaData GetFieldDefinitionForTableAndColumn(string tableName, string columnName)
        {
            DataTable table = Schema.CreateTable(tableName);
            if (table == null || !table.Columns.Contains(columnName))
            {
                return null;
            }

            return MetaDataOf(table.Columns[columnName]);
        }

        /// <summary>The definitions of the columns of each table the schema lists.</summary>
        public IEnumerable<TsTableMetaDataPair> GetFieldDefinitionsForTables(IEnumerable<string> tableNames)
        {
            return tableNames.Select(n => new { Name = n, Table = Schema.CreateTable(n) ?? Repositories.ReplicaViewColumns.CreateTable(n) ?? CustomFieldTable(n) }).Where(t => t.Table != null)
                .Select(t => new TsTableMetaDataPair { TableName = t.Name, TableMetaData = t.Table.Columns.Cast<DataColumn>().Select(MetaDataOf).ToList() }).ToList();
        }

        /// <summary>The key field's metadata (the services read none of its values yet).</summary>
        public KeyFieldMetaDataInfo GetKeyFieldMetaDataInfo(int fieldCode, string fieldName)
        {
            return new KeyFieldMetaDataInfo();
        }

        private static TsFieldMetaData MetaDataOf(DataColumn column)
        {
            return new TsFieldMetaData
            {
                FieldDefinition = new FieldDefinition
                {
                    DictionaryColumnName = column.ColumnName,
                    DefaultStandardColumnName = column.ColumnName,
                    DataType = column.DataType.FullName,
                    Description = column.Caption,
                    FieldType = (int)CustomFieldType(column.DataType),
                    Length = column.DataType == typeof(string) ? TextLength(column.ColumnName) : 15,
                    FieldLength = column.DataType == typeof(string) ? TextLength(column.ColumnName) : 15,
                    IsSignedValue = column.DataType != typeof(string),
                },
                CustomList = new List<string>(),
                CustomListDefault = string.Empty,
                Sections = new List<string>(),
                IsRequired = false,
            };
        }

        // A custom field table's view (FILE__TABLE_CUSTOM_FIELDS): the columns of the company's table, which
        // holds the key and the custom fields the company added (each column's caption is its description).
        private DataTable CustomFieldTable(string viewName)
        {
            string tableName = viewName.Replace("__", "_");
            return PervasiveDataTableNames.CustomFieldsTables.Contains(viewName)
                ? CompanyStore.Open(_folder).GetTable(tableName, false) ?? Schema.CreateTable(tableName) : null;
        }

        // Texts are 30 long; a contact id is a Guid's text (36).
        private static int TextLength(string columnName)
        {
            return columnName == "Contact_ID" ? 36 : 30;
        }

        private static PervasiveCustomFieldTypes.Type CustomFieldType(Type type)
        {
            return type == typeof(string) ? PervasiveCustomFieldTypes.Type.X_ALPHA : type == typeof(bool) ? PervasiveCustomFieldTypes.Type.X_CHECKBOX
                : type == typeof(DateTime) ? PervasiveCustomFieldTypes.Type.X_DATE : PervasiveCustomFieldTypes.Type.X_NUMERIC;
        }

        private List<DataRow> Sections(int fieldCode)
        {
            DataTable table = CompanyStore.Open(_folder).GetTable("CTL_TS_SECTIONS", false);
            return table == null ? new List<DataRow>() : table.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted && Convert.ToInt32(r["FLDCODE"]) == fieldCode && Convert.ToInt32(r["SECTION"]) > 0)
                .OrderBy(r => Convert.ToInt32(r["SECTION"])).ToList();
        }
    }
}

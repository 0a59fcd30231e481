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
using Sage.Data.MetaData;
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

        /// <summary>
        /// The example format of a field code's mask ("XXX-XX"), with section names, and its unformatted length.
        /// Field code 0 is the GL module (<see cref="SystemModule.GL"/>): its key field is the account (field code 9)
        /// in a layout (<see cref="GlSetupLayoutType"/>): prefix A its section 1, B sections 1-2, C sections 1-3,
        /// the base accounts the base and suffix (sections 4-5).
        /// </summary>
        public KeyFieldInfo GetKeyFieldInfo(int fieldCode, int segment)
        {
            List<DataRow> sections = fieldCode != (int)SystemModule.GL ? Sections(fieldCode)
                : Sections(9).Where(s => segment == (int)GlSetupLayoutType.BaseAccounts ? Convert.ToInt32(s["SECTION"]) >= 4 : Convert.ToInt32(s["SECTION"]) <= segment).ToList();
            return new KeyFieldInfo
            {
                ExampleFormat = string.Concat(sections.Select((s, i) => new string('X', Convert.ToInt32(s["CSLEN"])) + Punctuation(sections, i))),
                ExampleFormatWithSectionNames = string.Concat(sections.Select((s, i) => Convert.ToString(s["CNDESC"]).Trim() + Punctuation(sections, i))),
                UnformattedMaxLength = sections.Sum(s => Convert.ToInt32(s["CSLEN"])),
            };
        }

        /// <inheritdoc/>
        public Task<Tuple<bool, string>> IsValidEntryAsync(int fieldCode, int segment, string value, int maxLength)
        {
            return Task.Run(() =>
            {
                int length = GetFieldLength(fieldCode);
                int limit = length > 0 ? length : maxLength;
                if (string.IsNullOrWhiteSpace(value))
                {
                    return Tuple.Create(false, "An entry is required.");
                }

                return value.Length <= limit ? Tuple.Create(true, string.Empty) : Tuple.Create(false, string.Format("The entry is longer than {0} characters.", limit));
            });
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

        // A column's definition: a number's digits, decimals and sign from its format in the schema (else 15 digits,
        // no decimals, signed unless its type is unsigned); the custom list of the field code the data dictionary
        // gives its store column, when the company keeps one (else none).
        private TsFieldMetaData MetaDataOf(DataColumn column)
        {
            bool text = column.DataType == typeof(string);
            int digits = column.ExtendedProperties["Digits"] as int? ?? 15;
            Tuple<string, IEnumerable<string>> list = CustomListOf(column);
            return new TsFieldMetaData
            {
                FieldDefinition = new FieldDefinition
                {
                    DictionaryColumnName = column.ColumnName,
                    DefaultStandardColumnName = column.ColumnName,
                    DataType = column.DataType.FullName,
                    Description = column.Caption,
                    FieldType = (int)CustomFieldType(column.DataType),
                    Length = text ? TextLength(column.ColumnName) : digits,
                    FieldLength = text ? TextLength(column.ColumnName) : digits,
                    NumberDecimalDigits = column.ExtendedProperties["Decimals"] as int? ?? 0,
                    IsSignedValue = column.ExtendedProperties["Signed"] as bool? ?? (!text && Type.GetTypeCode(column.DataType) != TypeCode.Byte && !column.DataType.Name.StartsWith("UInt", StringComparison.Ordinal)),
                },
                CustomList = list == null ? null : list.Item2.ToList(),
                CustomListDefault = list == null ? string.Empty : list.Item1,
                Sections = new List<string>(),
                IsRequired = false,
            };
        }

        private Tuple<string, IEnumerable<string>> CustomListOf(DataColumn column)
        {
            string table = column.ExtendedProperties["Table"] as string ?? column.Table.TableName;
            string name = column.ExtendedProperties["Column"] as string ?? column.ColumnName;
            IDataField field = Schema.CreateTable(table) == null ? null : new MetaDataLoader().GetMetaData(table, MetaDataLoader.ConnectionType.ClientOffline)[name];
            Tuple<string, IEnumerable<string>> list = field == null || field.CorrespondenceCode == 0 ? null : GetCustomListWithDefault(field.CorrespondenceCode);
            return list != null && list.Item2.Any() ? list : null;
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

        // The punctuation after a section, none after the last.
        private static string Punctuation(List<DataRow> sections, int index)
        {
            return index < sections.Count - 1 ? Convert.ToString(sections[index]["CNPUNCT"]) : string.Empty;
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

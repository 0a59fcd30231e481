/*
 * Stores the custom field values of one table's records in a separate table, where the key columns
 * name the record and every other column is one custom field. Get finds a row by key and builds a
 * CustomFields object from the row's non-key columns. Set checks whether a row exists and then
 * inserts or updates through ObjectAdd or ObjectUpdate. KeyOf turns a key dictionary into a value
 * array ordered like the table's key columns. ValuesOf flattens the key and field values into one
 * dictionary for writing. Column names are compared ignoring case throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.Data.MetaData;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The custom field values of the records of one table, kept in a custom field table of the data folder:
    /// one row a record, its key columns, then one column per custom field (the company adds the columns).
    /// </summary>
    public class CustomFieldsRepository : ICustomFieldsRepository
    {
        /// <summary>
        /// The one table every method reads and writes; its KeyColumns list sets both the lookup
        /// order in KeyOf and which columns count as key rather than custom field.
        /// </summary>
        private readonly PervasiveTable _table;

        /// <summary>Opens the custom field table with its key columns.</summary>
        public CustomFieldsRepository(IVirtualDataFolder dataFolder, string tableName, params string[] keyColumns)
        {
            _table = new PervasiveTable(dataFolder.Folder, tableName, keyColumns);
        }

        /// <inheritdoc/>
        public IEnumerable<IDataField> FetchCustomFieldsMetaData()
        {
            // Columns are compared to key columns ignoring case, so with key AUACCT and two added
            // columns the result has two definitions; ToList fixes the list when called.
            return _table.Columns().Where(c => !_table.KeyColumns.Contains(c.ColumnName, StringComparer.OrdinalIgnoreCase))
                .Select(c => (IDataField)new CustomFieldDefinition(c.ColumnName)).ToList();
        }

        /// <inheritdoc/>
        public CustomFields Get(IDictionary<string, object> key)
        {
            DataRow row = _table.Find(KeyOf(key));
            // No row for the key gives null, not an empty set of fields.
            if (row == null)
            {
                return null;
            }

            // The object is marked Clean because its values match the stored row just read.
            var fields = new CustomFields { PrimaryKey = key, EditedState = EditedState.Clean };
            foreach (DataColumn column in row.Table.Columns)
            {
                if (!_table.KeyColumns.Contains(column.ColumnName, StringComparer.OrdinalIgnoreCase))
                {
                    var field = new CustomFields.CustomFieldData(fields, new CustomFieldDefinition(column.ColumnName));
                    // DBNull becomes null, so callers see a plain null for an empty column.
                    field.CurrentValue = row[column] is DBNull ? null : row[column];
                    fields.Fields[column.ColumnName] = field;
                }
            }

            return fields;
        }

        /// <inheritdoc/>
        public void ObjectAdd(CustomFields customFields)
        {
            _table.Insert(ValuesOf(customFields));
        }

        /// <inheritdoc/>
        public void ObjectUpdate(CustomFields customFields)
        {
            _table.Update(ValuesOf(customFields));
        }

        /// <inheritdoc/>
        public void Remove(IDictionary<string, object> key)
        {
            _table.Delete(KeyOf(key));
        }

        /// <summary>Adds the record's fields, or writes them over the stored ones.</summary>
        public void Set(CustomFields customFields)
        {
            // Existence decides between insert and update, so a caller never has to know whether
            // the row was written before.
            if (_table.Find(KeyOf(customFields.PrimaryKey)) == null)
            {
                ObjectAdd(customFields);
            }
            else
            {
                ObjectUpdate(customFields);
            }

            // Set to Clean only after the write returns; an exception from the insert or update
            // leaves the state unchanged.
            customFields.EditedState = EditedState.Clean;
        }

        private object[] KeyOf(IDictionary<string, object> key)
        {
            // A key column missing from the dictionary puts null in its slot; for KeyColumns
            // AUACCT and key {AUACCT: "1000"} the array is ["1000"].
            return _table.KeyColumns.Select(c => key.ContainsKey(c) ? key[c] : null).ToArray();
        }

        private static Dictionary<string, object> ValuesOf(CustomFields customFields)
        {
            // Copying with an ignore-case comparer throws if the key holds two names differing
            // only in case.
            var values = new Dictionary<string, object>(customFields.PrimaryKey, StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, CustomFields.CustomFieldData> field in customFields.Fields)
            {
                // The field's own FieldName wins over its dictionary name; a field sharing a key
                // column's name writes over that key value.
                values[field.Value.FieldName ?? field.Key] = field.Value.CurrentValue;
            }

            return values;
        }
    }
}

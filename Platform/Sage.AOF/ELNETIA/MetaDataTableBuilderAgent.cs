using System.Collections.Specialized;
using System.Data;
using Sage.AOF;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Business.ELNETIA
{
    /// <summary>
    /// Builds an empty table with the named columns of a stored table, typed as the store's schema types them,
    /// and adds it to the DataSet held in the working set under <see cref="DataSetName"/> (created when absent).
    /// </summary>
    public class MetaDataTableBuilderAgent : Agent
    {
        private readonly StringCollection _columns = new StringCollection();

        /// <summary>The stored table whose column types are used.</summary>
        public string SourceTableName { get; set; }

        /// <summary>The working set key of the DataSet.</summary>
        public string DataSetName { get; set; }

        /// <summary>The name of the table built.</summary>
        public string DataTableName { get; set; }

        /// <summary>The columns to build, in order; none means all the stored table's columns.</summary>
        public StringCollection Columns
        {
            get { return _columns; }
        }

        /// <inheritdoc/>
        protected override void OnActivate()
        {
            DataTable source = Schema.CreateTable(SourceTableName);
            if (source == null)
            {
                throw new DataException("Unknown table " + SourceTableName + ".");
            }

            DataTable table = new DataTable(DataTableName);
            foreach (DataColumn column in source.Columns)
            {
                if (_columns.Count == 0)
                {
                    table.Columns.Add(column.ColumnName, column.DataType);
                }
            }

            foreach (string name in _columns)
            {
                if (!source.Columns.Contains(name))
                {
                    throw new DataException(SourceTableName + " has no column " + name + ".");
                }

                table.Columns.Add(name, source.Columns[name].DataType);
            }

            DataSet dataSet;
            if (workingSet.Contains(DataSetName))
            {
                dataSet = (DataSet)workingSet.GetValue(DataSetName);
            }
            else
            {
                dataSet = new DataSet(DataSetName);
                workingSet.SetValue(DataSetName, dataSet);
            }

            dataSet.Tables.Add(table);
        }
    }
}

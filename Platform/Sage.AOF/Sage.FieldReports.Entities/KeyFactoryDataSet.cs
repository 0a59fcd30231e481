using System;
using System.Data;
using Sage.Data.ELNETIA.Provider;

namespace Sage.FieldReports.Entities
{
    /// <summary>
    /// The typed DataSet of the key factory: one table, <c>KeyFactory</c>, with the columns of
    /// PJM_MASTER_KEY_FACTORY (a key's name and its last id).
    /// </summary>
    [Serializable]
    public class KeyFactoryDataSet : DataSet
    {
        /// <summary>Creates the DataSet with its empty table.</summary>
        public KeyFactoryDataSet()
        {
            DataSetName = "KeyFactoryDataSet";
            Tables.Add(new KeyFactoryDataTable(true));
        }

        /// <summary>The key factory table.</summary>
        public KeyFactoryDataTable KeyFactory => (KeyFactoryDataTable)Tables["KeyFactory"];

        /// <summary>The key factory table.</summary>
        [Serializable]
        public class KeyFactoryDataTable : DataTable
        {
            /// <summary>Creates the table, with its columns when asked.</summary>
            public KeyFactoryDataTable(bool withColumns)
                : base("KeyFactory")
            {
                if (withColumns)
                {
                    foreach (DataColumn column in Schema.CreateTable("PJM_MASTER_KEY_FACTORY").Columns)
                    {
                        Columns.Add(column.ColumnName, column.DataType);
                    }

                    PrimaryKey = new[] { Columns["KFNAME"] };
                }
            }

            /// <summary>A new key row.</summary>
            public KeyFactoryRow NewKeyFactoryRow()
            {
                return (KeyFactoryRow)NewRow();
            }

            /// <summary>Adds a key row.</summary>
            public void AddKeyFactoryRow(KeyFactoryRow row)
            {
                Rows.Add(row);
            }

            /// <inheritdoc/>
            protected override DataTable CreateInstance()
            {
                return new KeyFactoryDataTable(false);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                return typeof(KeyFactoryRow);
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new KeyFactoryRow(builder);
            }
        }

        /// <summary>A key row.</summary>
        public class KeyFactoryRow : DataRow
        {
            internal KeyFactoryRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The key's name.</summary>
            public string KFNAME { get { return (string)this["KFNAME"]; } set { this["KFNAME"] = value; } }

            /// <summary>The last id given for the key.</summary>
            public double KFID { get { return (double)this["KFID"]; } set { this["KFID"] = value; } }
        }
    }
}

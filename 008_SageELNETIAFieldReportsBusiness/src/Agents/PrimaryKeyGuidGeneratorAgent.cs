/*
 * Generates a primary key for each new row of a table whose primary key has exactly one column. A
 * column with MaxLength 36 gets a new GUID string. Otherwise a double column gets the next id from
 * the key factory under the PJDocument resource key. Any other key column leaves new rows
 * untouched.
 */
using System;
using System.Data;
using Sage.Business.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.Data.AOF;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    class PrimaryKeyGuidGeneratorAgent : EntityRulesAgent
    {
        private const int guidLength = 36;  //length of a guid in string representation
        private const int keyfactoryMaxLength = 10; //length of a keyfactory key
        private string keyColumn = "";

        protected override void OnActivate()
        {
            // Tables with no primary key or a composite key get no handler.
            if (1 == dataTable.PrimaryKey.Length)
            {
                DataColumn column = dataTable.PrimaryKey[0];

                if (column != null)
                {
                    // Checked before the type, so a 36-character column always takes the GUID
                    // path.
                    if (guidLength == column.MaxLength)
                    {
                        keyColumn = column.ColumnName;
                        dataTable.TableNewRow += new DataTableNewRowEventHandler(dataTable_TableNewRow);
                    }
                    else if (column.DataType == typeof(double))
                    {
                        keyColumn = column.ColumnName;
                        dataTable.TableNewRow += new DataTableNewRowEventHandler(dataTable_TableNewRowForKeyFactory);
                    }
                }
            }
        }

        private void dataTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Guid.ToString() gives the 36-character hyphenated form, which fits the column's
            // MaxLength.
            e.Row[keyColumn] = System.Guid.NewGuid().ToString();
        }
        
        private void dataTable_TableNewRowForKeyFactory(object sender, DataTableNewRowEventArgs e)
        {
            KeyFactoryService kf = new KeyFactoryService();
            e.Row[keyColumn] = kf.GetNextId(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.PJDocument, new WorkingSet());
        }
    }
}

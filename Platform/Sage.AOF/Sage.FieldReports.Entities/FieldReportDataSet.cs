using System;
using System.Data;
using Sage.Data.ELNETIA.Provider;

namespace Sage.FieldReports.Entities
{
    /// <summary>
    /// The typed DataSet of one field report: the header, its twelve sections and the document contacts. Each
    /// table is named after its entity and has the columns of its data table in the schema (the memo columns
    /// <c>__NOTES__</c> and <c>__LINKS__</c> are the notes editor's, not the entity's); the contact columns are
    /// added by the rules agents. Deleting a header deletes its sections.
    /// </summary>
    [Serializable]
    public class FieldReportDataSet : DataSet
    {
        private static readonly string[,] _sections =
        {
            // table, data table, key, parent table, parent key column
            { "FieldReportEquipment", "PJF_FIELDREPORTS_EQUIPMENT", "EQID", "FieldReport", "EQFRID" },
            { "FieldReportEvent", "PJF_FIELDREPORTS_EVENT", "EVID", "FieldReport", "EVFRID" },
            { "FieldReportExtraWorkOrderChangeOrder", "PJF_FIELDREPORTS_EXTRA", "EXID", "FieldReport", "EXFRID" },
            { "FieldReportJournalEntry", "PJF_FIELDREPORTS_JOURNAL_ENTRY", "JID", "FieldReport", "JFRID" },
            { "FieldReportLabor", "PJF_FIELDREPORTS_LABOR", "LID", "FieldReport", "LFRID" },
            { "FieldReportMaterial", "PJF_FIELDREPORTS_MATERIAL", "MTID", "FieldReport", "MTFRID" },
            { "FieldReportSubcontractor", "PJF_FIELDREPORTS_SUBCONTRACTOR", "SUBID", "FieldReport", "SFRID" },
            { "FieldReportSubcontractorHoursWorked", "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", "SHWID", "FieldReportSubcontractor", "SHSUBID" },
            { "FieldReportVisitor", "PJF_FIELDREPORTS_VISITOR", "VSID", "FieldReport", "VSFRID" },
            { "FieldReportWeatherSiteCondition", "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", "WTID", "FieldReport", "WTFRID" },
            { "FieldReportWorkActivitiesAndProgress", "PJF_FIELDREPORTS_WORK_ACTIVITIES", "WRID", "FieldReport", "WRFRID" },
            { "FieldReportPayrollTime", "PJF_FIELDREPORTS_PAYROLL_TIME", "PRID", "FieldReport", "PRFRID" },
        };

        /// <summary>Creates the DataSet with its empty tables and relations.</summary>
        public FieldReportDataSet()
        {
            DataSetName = "FieldReportDataSet";
            Tables.Add(new FieldReportDataTable(true));
            for (int i = 0; i < _sections.GetLength(0); i++)
            {
                DataTable table = _sections[i, 0] == "FieldReportPayrollTime" ? new FieldReportPayrollTimeDataTable(true) : new DataTable(_sections[i, 0]);
                if (table.Columns.Count == 0)
                {
                    AddColumns(table, _sections[i, 1]);
                }

                table.PrimaryKey = new[] { table.Columns[_sections[i, 2]] };
                Tables.Add(table);
                DataTable parent = Tables[_sections[i, 3]];
                Relations.Add(_sections[i, 3] + "_" + _sections[i, 0], parent.PrimaryKey[0], table.Columns[_sections[i, 4]]);
            }

            Tables.Add(new PJDocumentContactDataTable(true));
        }

        /// <summary>The header.</summary>
        public FieldReportDataTable FieldReport => (FieldReportDataTable)Tables["FieldReport"];

        /// <summary>The equipment section.</summary>
        public DataTable FieldReportEquipment => Tables["FieldReportEquipment"];

        /// <summary>The events section.</summary>
        public DataTable FieldReportEvent => Tables["FieldReportEvent"];

        /// <summary>The extra work orders and change orders section.</summary>
        public DataTable FieldReportExtraWorkOrderChangeOrder => Tables["FieldReportExtraWorkOrderChangeOrder"];

        /// <summary>The journal section.</summary>
        public DataTable FieldReportJournalEntry => Tables["FieldReportJournalEntry"];

        /// <summary>The labor section.</summary>
        public DataTable FieldReportLabor => Tables["FieldReportLabor"];

        /// <summary>The material section.</summary>
        public DataTable FieldReportMaterial => Tables["FieldReportMaterial"];

        /// <summary>The subcontractors section.</summary>
        public DataTable FieldReportSubcontractor => Tables["FieldReportSubcontractor"];

        /// <summary>The hours worked of the subcontractors.</summary>
        public DataTable FieldReportSubcontractorHoursWorked => Tables["FieldReportSubcontractorHoursWorked"];

        /// <summary>The visitors section.</summary>
        public DataTable FieldReportVisitor => Tables["FieldReportVisitor"];

        /// <summary>The weather and site conditions section.</summary>
        public DataTable FieldReportWeatherSiteCondition => Tables["FieldReportWeatherSiteCondition"];

        /// <summary>The work activities and progress section.</summary>
        public DataTable FieldReportWorkActivitiesAndProgress => Tables["FieldReportWorkActivitiesAndProgress"];

        /// <summary>The payroll time section.</summary>
        public FieldReportPayrollTimeDataTable FieldReportPayrollTime => (FieldReportPayrollTimeDataTable)Tables["FieldReportPayrollTime"];

        /// <summary>The contacts of the report's documents.</summary>
        public PJDocumentContactDataTable PJDocumentContact => (PJDocumentContactDataTable)Tables["PJDocumentContact"];

        private static void AddColumns(DataTable table, string dataTableName)
        {
            foreach (DataColumn column in Schema.CreateTable(dataTableName).Columns)
            {
                if (!column.ColumnName.StartsWith("__", StringComparison.Ordinal))
                {
                    table.Columns.Add(column.ColumnName, column.DataType);
                }
            }
        }

        /// <summary>The header table.</summary>
        [Serializable]
        public class FieldReportDataTable : DataTable
        {
            /// <summary>Creates the table, with its columns when asked.</summary>
            public FieldReportDataTable(bool withColumns)
                : base("FieldReport")
            {
                if (withColumns)
                {
                    AddColumns(this, "PJF_FIELDREPORTS_FIELD_REPORT");
                    PrimaryKey = new[] { Columns["FRID"] };
                }
            }

            /// <summary>A new header row.</summary>
            public FieldReportRow NewFieldReportRow()
            {
                return (FieldReportRow)NewRow();
            }

            /// <summary>Adds a header row.</summary>
            public void AddFieldReportRow(FieldReportRow row)
            {
                Rows.Add(row);
            }

            /// <inheritdoc/>
            protected override DataTable CreateInstance()
            {
                return new FieldReportDataTable(false);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                return typeof(FieldReportRow);
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FieldReportRow(builder);
            }
        }

        /// <summary>A header row.</summary>
        public class FieldReportRow : DataRow
        {
            internal FieldReportRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The report's id.</summary>
            public double FRID
            {
                get { return (double)this["FRID"]; }
                set { this["FRID"] = value; }
            }

            /// <summary>The report number.</summary>
            public string FRNUM
            {
                get { return (string)this["FRNUM"]; }
                set { this["FRNUM"] = value; }
            }

            /// <summary>Whether the report number is null.</summary>
            public bool IsFRNUMNull()
            {
                return IsNull("FRNUM");
            }
        }

        /// <summary>The payroll time table.</summary>
        [Serializable]
        public class FieldReportPayrollTimeDataTable : DataTable
        {
            /// <summary>Creates the table, with its columns when asked.</summary>
            public FieldReportPayrollTimeDataTable(bool withColumns)
                : base("FieldReportPayrollTime")
            {
                if (withColumns)
                {
                    AddColumns(this, "PJF_FIELDREPORTS_PAYROLL_TIME");
                }
            }

            /// <inheritdoc/>
            protected override DataTable CreateInstance()
            {
                return new FieldReportPayrollTimeDataTable(false);
            }
        }

        /// <summary>The document contacts table.</summary>
        [Serializable]
        public class PJDocumentContactDataTable : DataTable
        {
            /// <summary>Creates the table, with its columns when asked.</summary>
            public PJDocumentContactDataTable(bool withColumns)
                : base("PJDocumentContact")
            {
                if (withColumns)
                {
                    AddColumns(this, "PJD_DOCUMENT_DOCUMENT_CONTACT");
                }
            }

            /// <summary>A new contact row.</summary>
            public PJDocumentContactRow NewPJDocumentContactRow()
            {
                return (PJDocumentContactRow)NewRow();
            }

            /// <summary>Adds a contact row.</summary>
            public void AddPJDocumentContactRow(PJDocumentContactRow row)
            {
                Rows.Add(row);
            }

            /// <inheritdoc/>
            protected override DataTable CreateInstance()
            {
                return new PJDocumentContactDataTable(false);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                return typeof(PJDocumentContactRow);
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PJDocumentContactRow(builder);
            }
        }

        /// <summary>A document contact row.</summary>
        public class PJDocumentContactRow : DataRow
        {
            internal PJDocumentContactRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The document's id.</summary>
            public double DID { get { return (double)this["DID"]; } set { this["DID"] = value; } }

            /// <summary>The contact's use on the document.</summary>
            public short DCTYPE { get { return (short)this["DCTYPE"]; } set { this["DCTYPE"] = value; } }

            /// <summary>The display sequence.</summary>
            public uint DSEQ { get { return (uint)this["DSEQ"]; } set { this["DSEQ"] = value; } }

            /// <summary>The contact's id.</summary>
            public string DCID { get { return (string)this["DCID"]; } set { this["DCID"] = value; } }

            /// <summary>The job's index.</summary>
            public double DDJOB { get { return (double)this["DDJOB"]; } set { this["DDJOB"] = value; } }

            /// <summary>The document type.</summary>
            public short DDTYPE { get { return (short)this["DDTYPE"]; } set { this["DDTYPE"] = value; } }

            /// <summary>The field report's id.</summary>
            public double DDFRID { get { return (double)this["DDFRID"]; } set { this["DDFRID"] = value; } }

            /// <summary>The equipment row's id.</summary>
            public double DDFEQID { get { return (double)this["DDFEQID"]; } set { this["DDFEQID"] = value; } }

            /// <summary>The event row's id.</summary>
            public double DDFEVID { get { return (double)this["DDFEVID"]; } set { this["DDFEVID"] = value; } }

            /// <summary>The extra work order row's id.</summary>
            public double DDFEXID { get { return (double)this["DDFEXID"]; } set { this["DDFEXID"] = value; } }

            /// <summary>The labor row's id.</summary>
            public double DDFRLID { get { return (double)this["DDFRLID"]; } set { this["DDFRLID"] = value; } }

            /// <summary>The material row's id.</summary>
            public double DDFRMID { get { return (double)this["DDFRMID"]; } set { this["DDFRMID"] = value; } }

            /// <summary>The subcontractor row's id.</summary>
            public double DDFSBID { get { return (double)this["DDFSBID"]; } set { this["DDFSBID"] = value; } }

            /// <summary>The visitor row's id.</summary>
            public double DDFRVID { get { return (double)this["DDFRVID"]; } set { this["DDFRVID"] = value; } }

            /// <summary>The work activity row's id.</summary>
            public double DDFWAID { get { return (double)this["DDFWAID"]; } set { this["DDFWAID"] = value; } }
        }
    }
}

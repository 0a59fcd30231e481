/*
 * Defines a typed DataSet built by hand. It holds six named tables, and each table is a DataTable
 * subclass whose constructor declares its typed columns with non-null defaults. Each table also
 * has a matching row class with typed properties. The DataSet's properties find their tables by
 * name, so each string passed to a table's base constructor must match its lookup. Rows are made
 * through NewRow, which calls the table's NewRowFromBuilder override, so the casts in the New…Row
 * methods succeed. Row getters map DBNull to an empty string, false or zero; setters write
 * straight to the column.
 */
using System;
using System.Data;

namespace Sage.ELNETIA.EstimatingInterface.Data
{
    /// <summary>
    /// The Job Cost records an estimate import reads and adds (the job's extras, cost codes and categories, the
    /// company's standard cost codes and categories) and the problems the validation finds. The tables and columns
    /// are those of the data files (master.jcm); the standard cost code's SPCAT1..12 and SPUD1..12 are read by name.
    /// </summary>
    public class ValidationDS : DataSet
    {
        /// <summary>Creates the data set with its empty tables.</summary>
        public ValidationDS()
        {
            // DataSetName becomes the root element name when the set is written or read as XML.
            DataSetName = "ValidationDS";
            // The tables are added in this order, but the properties below look them up by name,
            // so reordering these lines does not affect them.
            Tables.Add(new ValidationErrorDataTable());
            Tables.Add(new JCM_MASTER_EXTRADataTable());
            Tables.Add(new JCM_MASTER_COST_CODEDataTable());
            Tables.Add(new JCM_MASTER_CATEGORYDataTable());
            Tables.Add(new JCM_MASTER_STANDARD_COST_CODEDataTable());
            Tables.Add(new JCM_MASTER_STANDARD_CATEGORYDataTable());
        }

        /// <summary>The ValidationError table.</summary>
        public ValidationErrorDataTable ValidationErrors
        {
            // If the table were removed from Tables, the lookup would give null, and the cast of
            // null gives null as well.
            get { return (ValidationErrorDataTable)Tables["ValidationError"]; }
        }

        /// <summary>The JCM_MASTER_EXTRA table.</summary>
        public JCM_MASTER_EXTRADataTable JCM_MASTER_EXTRA
        {
            // The name must match the string this table's constructor passes to base; otherwise
            // the lookup gives null.
            get { return (JCM_MASTER_EXTRADataTable)Tables["JCM_MASTER_EXTRA"]; }
        }

        /// <summary>The JCM_MASTER_COST_CODE table.</summary>
        public JCM_MASTER_COST_CODEDataTable JCM_MASTER_COST_CODE
        {
            get { return (JCM_MASTER_COST_CODEDataTable)Tables["JCM_MASTER_COST_CODE"]; }
        }

        /// <summary>The JCM_MASTER_CATEGORY table.</summary>
        public JCM_MASTER_CATEGORYDataTable JCM_MASTER_CATEGORY
        {
            get { return (JCM_MASTER_CATEGORYDataTable)Tables["JCM_MASTER_CATEGORY"]; }
        }

        /// <summary>The JCM_MASTER_STANDARD_COST_CODE table.</summary>
        public JCM_MASTER_STANDARD_COST_CODEDataTable JCM_MASTER_STANDARD_COST_CODE
        {
            // Gives the typed table, but its row type exposes no properties for SPCAT1..12 or
            // SPUD1..12; those values are read through the row's string indexer.
            get { return (JCM_MASTER_STANDARD_COST_CODEDataTable)Tables["JCM_MASTER_STANDARD_COST_CODE"]; }
        }

        /// <summary>The JCM_MASTER_STANDARD_CATEGORY table.</summary>
        public JCM_MASTER_STANDARD_CATEGORYDataTable JCM_MASTER_STANDARD_CATEGORY
        {
            get { return (JCM_MASTER_STANDARD_CATEGORYDataTable)Tables["JCM_MASTER_STANDARD_CATEGORY"]; }
        }

        /// <summary>The rows of ValidationError.</summary>
        public class ValidationErrorDataTable : DataTable
        {
            /// <summary>Creates the table with its columns.</summary>
            public ValidationErrorDataTable()
                : base("ValidationError")
            {
                // With a DefaultValue of string.Empty, a row from NewValidationErrorRow reads ""
                // in every column before any set; DBNull appears only if written or loaded
                // explicitly.
                Columns.Add("Phase_Item", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("CostCode_Category", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("Problem", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("Resolution", typeof(string)).DefaultValue = string.Empty;
            }

            /// <summary>The number of rows.</summary>
            public int Count
            {
                // Rows.Count still counts rows marked Deleted until AcceptChanges removes them.
                get { return Rows.Count; }
            }

            /// <summary>Creates a row of this table (not yet added).</summary>
            public ValidationErrorRow NewValidationErrorRow()
            {
                // NewRow builds the row through NewRowFromBuilder below, so this cast holds; the
                // row stays detached until it is added.
                return (ValidationErrorRow)NewRow();
            }

            /// <summary>Adds a row.</summary>
            public void AddValidationErrorRow(ValidationErrorRow row)
            {
                // Rows.Add throws if the row is already in a table.
                Rows.Add(row);
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // This override makes NewRow, and rows built while loading data, come out as
                // ValidationErrorRow instead of plain DataRow.
                return new ValidationErrorRow(builder);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                // Tells DataTable which row class it holds, so typed arrays of rows can be built
                // for it.
                return typeof(ValidationErrorRow);
            }
        }

        /// <summary>The rows of JCM_MASTER_EXTRA.</summary>
        public class JCM_MASTER_EXTRADataTable : DataTable
        {
            /// <summary>Creates the table with its columns.</summary>
            public JCM_MASTER_EXTRADataTable()
                : base("JCM_MASTER_EXTRA")
            {
                // XJOB and EXTRA name the job and its extra; the status defaults to 0 for a new
                // row.
                Columns.Add("XJOB", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("EXTRA", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("XDESC", typeof(string)).DefaultValue = string.Empty;
                // The default is written as (short)0 so its type matches the Int16 column.
                Columns.Add("XSTATUS", typeof(short)).DefaultValue = (short)0;
            }

            /// <summary>The number of rows.</summary>
            public int Count
            {
                // Counts every row in Rows, including those marked Deleted.
                get { return Rows.Count; }
            }

            /// <summary>Creates a row of this table (not yet added).</summary>
            public JCM_MASTER_EXTRARow NewJCM_MASTER_EXTRARow()
            {
                // The cast relies on the NewRowFromBuilder override of this table.
                return (JCM_MASTER_EXTRARow)NewRow();
            }

            /// <summary>Adds a row.</summary>
            public void AddJCM_MASTER_EXTRARow(JCM_MASTER_EXTRARow row)
            {
                Rows.Add(row);
            }

            /// <summary>Adds a row of an extra of a job.</summary>
            public JCM_MASTER_EXTRARow AddJCM_MASTER_EXTRARow(string job, string extra, string description, short status)
            {
                JCM_MASTER_EXTRARow row = NewJCM_MASTER_EXTRARow();
                row.XJOB = job;
                row.EXTRA = extra;
                row.XDESC = description;
                row.XSTATUS = status;
                // The row is added after all four columns are set, so it enters the table already
                // complete.
                Rows.Add(row);
                return row;
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new JCM_MASTER_EXTRARow(builder);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                return typeof(JCM_MASTER_EXTRARow);
            }
        }

        /// <summary>The rows of JCM_MASTER_COST_CODE.</summary>
        public class JCM_MASTER_COST_CODEDataTable : DataTable
        {
            /// <summary>Creates the table with its columns.</summary>
            public JCM_MASTER_COST_CODEDataTable()
                : base("JCM_MASTER_COST_CODE")
            {
                // PJOB, PEXTRA and PHASE place the cost code under a job and extra; the remaining
                // columns default to empty, false or zero.
                Columns.Add("PJOB", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("PEXTRA", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("PHASE", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("PDESC", typeof(string)).DefaultValue = string.Empty;
                // Boolean columns default to false, so a new row never reads DBNull from them.
                Columns.Add("PGPHASE", typeof(bool)).DefaultValue = false;
                Columns.Add("PCTYPE", typeof(short)).DefaultValue = (short)0;
                // The overhead column holds a double and defaults to 0.0.
                Columns.Add("POVRHT", typeof(double)).DefaultValue = 0.0;
                Columns.Add("PPUDESC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("PUDESC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("PSNDBL", typeof(bool)).DefaultValue = false;
                Columns.Add("PUEWSL", typeof(bool)).DefaultValue = false;
                Columns.Add("PTAXEX", typeof(short)).DefaultValue = (short)0;
                Columns.Add("PSTATUS", typeof(short)).DefaultValue = (short)0;
                // PCSTACC holds one cost account text; the standard tables hold three, A, B and C.
                Columns.Add("PCSTACC", typeof(string)).DefaultValue = string.Empty;
            }

            /// <summary>The number of rows.</summary>
            public int Count
            {
                // Same as Rows.Count, including rows marked Deleted.
                get { return Rows.Count; }
            }

            /// <summary>Creates a row of this table (not yet added).</summary>
            public JCM_MASTER_COST_CODERow NewJCM_MASTER_COST_CODERow()
            {
                // Returns a detached JCM_MASTER_COST_CODERow; AddJCM_MASTER_COST_CODERow puts it
                // into the table.
                return (JCM_MASTER_COST_CODERow)NewRow();
            }

            /// <summary>Adds a row.</summary>
            public void AddJCM_MASTER_COST_CODERow(JCM_MASTER_COST_CODERow row)
            {
                Rows.Add(row);
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes NewRow produce JCM_MASTER_COST_CODERow, which the cast above depends on.
                return new JCM_MASTER_COST_CODERow(builder);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                return typeof(JCM_MASTER_COST_CODERow);
            }
        }

        /// <summary>The rows of JCM_MASTER_CATEGORY.</summary>
        public class JCM_MASTER_CATEGORYDataTable : DataTable
        {
            /// <summary>Creates the table with its columns.</summary>
            public JCM_MASTER_CATEGORYDataTable()
                : base("JCM_MASTER_CATEGORY")
            {
                // CJOB, CEXTRA and CPHASE tie the category to a job, an extra and a cost code; CAT
                // is the category itself.
                Columns.Add("CJOB", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("CEXTRA", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("CPHASE", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("CAT", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("CDESC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("CCTYPE", typeof(short)).DefaultValue = (short)0;
                Columns.Add("CUDESC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("CTAXEX", typeof(short)).DefaultValue = (short)0;
                Columns.Add("CSTATUS", typeof(short)).DefaultValue = (short)0;
                // CCSTACC holds a single cost account, like PCSTACC on the cost code table.
                Columns.Add("CCSTACC", typeof(string)).DefaultValue = string.Empty;
            }

            /// <summary>The number of rows.</summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>Creates a row of this table (not yet added).</summary>
            public JCM_MASTER_CATEGORYRow NewJCM_MASTER_CATEGORYRow()
            {
                // The cast holds because NewRowFromBuilder below creates JCM_MASTER_CATEGORYRow.
                return (JCM_MASTER_CATEGORYRow)NewRow();
            }

            /// <summary>Adds a row.</summary>
            public void AddJCM_MASTER_CATEGORYRow(JCM_MASTER_CATEGORYRow row)
            {
                Rows.Add(row);
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Needed for NewRow and for rows loaded into this table to be
                // JCM_MASTER_CATEGORYRow.
                return new JCM_MASTER_CATEGORYRow(builder);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                return typeof(JCM_MASTER_CATEGORYRow);
            }
        }

        /// <summary>The rows of JCM_MASTER_STANDARD_COST_CODE.</summary>
        public class JCM_MASTER_STANDARD_COST_CODEDataTable : DataTable
        {
            /// <summary>Creates the table with its columns.</summary>
            public JCM_MASTER_STANDARD_COST_CODEDataTable()
                : base("JCM_MASTER_STANDARD_COST_CODE")
            {
                // The standard cost code has no job or extra columns; it is keyed by SPHASE alone.
                Columns.Add("SPHASE", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPDESC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPGPHAS", typeof(bool)).DefaultValue = false;
                Columns.Add("SPCTYPE", typeof(short)).DefaultValue = (short)0;
                Columns.Add("SPOVRHT", typeof(double)).DefaultValue = 0.0;
                Columns.Add("SPUDESC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCUDSC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPSNDBL", typeof(bool)).DefaultValue = false;
                Columns.Add("SPUEWSL", typeof(bool)).DefaultValue = false;
                Columns.Add("SPTAXEX", typeof(short)).DefaultValue = (short)0;
                // Three cost account columns, A, B and C, one for each group; the row type has a
                // property for each.
                Columns.Add("SPCACCA", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCACCB", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCACCC", typeof(string)).DefaultValue = string.Empty;
                // The twelve SPCAT columns and, from SPUD1, the twelve SPUD columns are string
                // columns with no row properties; they are read as row["SPCAT1"] through
                // row["SPCAT12"] and likewise for SPUD.
                Columns.Add("SPCAT1", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT2", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT3", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT4", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT5", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT6", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT7", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT8", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT9", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT10", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT11", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPCAT12", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD1", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD2", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD3", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD4", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD5", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD6", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD7", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD8", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD9", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD10", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD11", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SPUD12", typeof(string)).DefaultValue = string.Empty;
            }

            /// <summary>The number of rows.</summary>
            public int Count
            {
                // Counts every row in Rows, including those marked Deleted.
                get { return Rows.Count; }
            }

            /// <summary>Creates a row of this table (not yet added).</summary>
            public JCM_MASTER_STANDARD_COST_CODERow NewJCM_MASTER_STANDARD_COST_CODERow()
            {
                // Detached until added; every column already holds its default.
                return (JCM_MASTER_STANDARD_COST_CODERow)NewRow();
            }

            /// <summary>Adds a row.</summary>
            public void AddJCM_MASTER_STANDARD_COST_CODERow(JCM_MASTER_STANDARD_COST_CODERow row)
            {
                Rows.Add(row);
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes rows of this table JCM_MASTER_STANDARD_COST_CODERow, so the cast in the
                // New… method holds.
                return new JCM_MASTER_STANDARD_COST_CODERow(builder);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                return typeof(JCM_MASTER_STANDARD_COST_CODERow);
            }
        }

        /// <summary>The rows of JCM_MASTER_STANDARD_CATEGORY.</summary>
        public class JCM_MASTER_STANDARD_CATEGORYDataTable : DataTable
        {
            /// <summary>Creates the table with its columns.</summary>
            public JCM_MASTER_STANDARD_CATEGORYDataTable()
                : base("JCM_MASTER_STANDARD_CATEGORY")
            {
                // The standard category is keyed by SCAT alone, with three cost account columns,
                // A, B and C, like the standard cost code.
                Columns.Add("SCAT", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SCDESC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SCCTYPE", typeof(short)).DefaultValue = (short)0;
                Columns.Add("SCUDESC", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SCTAXEX", typeof(short)).DefaultValue = (short)0;
                Columns.Add("SCCACCA", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SCCACCB", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("SCCACCC", typeof(string)).DefaultValue = string.Empty;
            }

            /// <summary>The number of rows.</summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>Creates a row of this table (not yet added).</summary>
            public JCM_MASTER_STANDARD_CATEGORYRow NewJCM_MASTER_STANDARD_CATEGORYRow()
            {
                // The cast relies on NewRowFromBuilder returning JCM_MASTER_STANDARD_CATEGORYRow.
                return (JCM_MASTER_STANDARD_CATEGORYRow)NewRow();
            }

            /// <summary>Adds a row.</summary>
            public void AddJCM_MASTER_STANDARD_CATEGORYRow(JCM_MASTER_STANDARD_CATEGORYRow row)
            {
                Rows.Add(row);
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Needed for NewRow and for loaded rows to use the typed row class.
                return new JCM_MASTER_STANDARD_CATEGORYRow(builder);
            }

            /// <inheritdoc/>
            protected override Type GetRowType()
            {
                return typeof(JCM_MASTER_STANDARD_CATEGORYRow);
            }
        }

        /// <summary>A row of ValidationError.</summary>
        public class ValidationErrorRow : DataRow
        {
            /// <summary>
            /// Internal, so rows are made only through the table's NewRow path, which supplies the
            /// builder.
            /// </summary>
            internal ValidationErrorRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The Phase_Item column.</summary>
            public string Phase_Item
            {
                // DBNull becomes an empty string, so callers never have to test for DBNull.
                get { return this["Phase_Item"] is DBNull ? string.Empty : (string)this["Phase_Item"]; }
                // Writes the value as given; there is no length or content check.
                set { this["Phase_Item"] = value; }
            }

            /// <summary>The CostCode_Category column.</summary>
            public string CostCode_Category
            {
                get { return this["CostCode_Category"] is DBNull ? string.Empty : (string)this["CostCode_Category"]; }
                set { this["CostCode_Category"] = value; }
            }

            /// <summary>The Problem column.</summary>
            public string Problem
            {
                get { return this["Problem"] is DBNull ? string.Empty : (string)this["Problem"]; }
                set { this["Problem"] = value; }
            }

            /// <summary>The Resolution column.</summary>
            public string Resolution
            {
                get { return this["Resolution"] is DBNull ? string.Empty : (string)this["Resolution"]; }
                set { this["Resolution"] = value; }
            }
        }

        /// <summary>A row of JCM_MASTER_EXTRA.</summary>
        public class JCM_MASTER_EXTRARow : DataRow
        {
            internal JCM_MASTER_EXTRARow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The XJOB column.</summary>
            public string XJOB
            {
                // The same DBNull-to-empty rule as the other string columns.
                get { return this["XJOB"] is DBNull ? string.Empty : (string)this["XJOB"]; }
                set { this["XJOB"] = value; }
            }

            /// <summary>The EXTRA column.</summary>
            public string EXTRA
            {
                get { return this["EXTRA"] is DBNull ? string.Empty : (string)this["EXTRA"]; }
                set { this["EXTRA"] = value; }
            }

            /// <summary>The XDESC column.</summary>
            public string XDESC
            {
                get { return this["XDESC"] is DBNull ? string.Empty : (string)this["XDESC"]; }
                set { this["XDESC"] = value; }
            }

            /// <summary>The XSTATUS column.</summary>
            public short XSTATUS
            {
                // Unboxing to short works because the column type is Int16, and DBNull gives 0.
                get { return this["XSTATUS"] is DBNull ? (short)0 : (short)this["XSTATUS"]; }
                set { this["XSTATUS"] = value; }
            }
        }

        /// <summary>A row of JCM_MASTER_COST_CODE.</summary>
        public class JCM_MASTER_COST_CODERow : DataRow
        {
            internal JCM_MASTER_COST_CODERow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The PJOB column.</summary>
            public string PJOB
            {
                // Every string getter on this row follows the same rule: DBNull reads as "".
                get { return this["PJOB"] is DBNull ? string.Empty : (string)this["PJOB"]; }
                set { this["PJOB"] = value; }
            }

            /// <summary>The PEXTRA column.</summary>
            public string PEXTRA
            {
                get { return this["PEXTRA"] is DBNull ? string.Empty : (string)this["PEXTRA"]; }
                set { this["PEXTRA"] = value; }
            }

            /// <summary>The PHASE column.</summary>
            public string PHASE
            {
                get { return this["PHASE"] is DBNull ? string.Empty : (string)this["PHASE"]; }
                set { this["PHASE"] = value; }
            }

            /// <summary>The PDESC column.</summary>
            public string PDESC
            {
                get { return this["PDESC"] is DBNull ? string.Empty : (string)this["PDESC"]; }
                set { this["PDESC"] = value; }
            }

            /// <summary>The PGPHASE column.</summary>
            public bool PGPHASE
            {
                // DBNull reads as false, the same as the column's default.
                get { return this["PGPHASE"] is DBNull ? false : (bool)this["PGPHASE"]; }
                set { this["PGPHASE"] = value; }
            }

            /// <summary>The PCTYPE column.</summary>
            public short PCTYPE
            {
                // The unboxing cast needs an Int16, which the column type guarantees for stored
                // values.
                get { return this["PCTYPE"] is DBNull ? (short)0 : (short)this["PCTYPE"]; }
                set { this["PCTYPE"] = value; }
            }

            /// <summary>The POVRHT column.</summary>
            public double POVRHT
            {
                // DBNull reads as 0.0; stored values are doubles, per the column type.
                get { return this["POVRHT"] is DBNull ? 0.0 : (double)this["POVRHT"]; }
                set { this["POVRHT"] = value; }
            }

            /// <summary>The PPUDESC column.</summary>
            public string PPUDESC
            {
                get { return this["PPUDESC"] is DBNull ? string.Empty : (string)this["PPUDESC"]; }
                set { this["PPUDESC"] = value; }
            }

            /// <summary>The PUDESC column.</summary>
            public string PUDESC
            {
                get { return this["PUDESC"] is DBNull ? string.Empty : (string)this["PUDESC"]; }
                set { this["PUDESC"] = value; }
            }

            /// <summary>The PSNDBL column.</summary>
            public bool PSNDBL
            {
                get { return this["PSNDBL"] is DBNull ? false : (bool)this["PSNDBL"]; }
                set { this["PSNDBL"] = value; }
            }

            /// <summary>The PUEWSL column.</summary>
            public bool PUEWSL
            {
                get { return this["PUEWSL"] is DBNull ? false : (bool)this["PUEWSL"]; }
                set { this["PUEWSL"] = value; }
            }

            /// <summary>The PTAXEX column.</summary>
            public short PTAXEX
            {
                get { return this["PTAXEX"] is DBNull ? (short)0 : (short)this["PTAXEX"]; }
                set { this["PTAXEX"] = value; }
            }

            /// <summary>The PSTATUS column.</summary>
            public short PSTATUS
            {
                get { return this["PSTATUS"] is DBNull ? (short)0 : (short)this["PSTATUS"]; }
                set { this["PSTATUS"] = value; }
            }

            /// <summary>The PCSTACC column.</summary>
            public string PCSTACC
            {
                get { return this["PCSTACC"] is DBNull ? string.Empty : (string)this["PCSTACC"]; }
                // Writes straight to the column; a null value follows DataRow's own rules for
                // null.
                set { this["PCSTACC"] = value; }
            }
        }

        /// <summary>A row of JCM_MASTER_CATEGORY.</summary>
        public class JCM_MASTER_CATEGORYRow : DataRow
        {
            /// <summary>
            /// Created only through JCM_MASTER_CATEGORYDataTable.NewRowFromBuilder.
            /// </summary>
            internal JCM_MASTER_CATEGORYRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The CJOB column.</summary>
            public string CJOB
            {
                get { return this["CJOB"] is DBNull ? string.Empty : (string)this["CJOB"]; }
                set { this["CJOB"] = value; }
            }

            /// <summary>The CEXTRA column.</summary>
            public string CEXTRA
            {
                get { return this["CEXTRA"] is DBNull ? string.Empty : (string)this["CEXTRA"]; }
                set { this["CEXTRA"] = value; }
            }

            /// <summary>The CPHASE column.</summary>
            public string CPHASE
            {
                get { return this["CPHASE"] is DBNull ? string.Empty : (string)this["CPHASE"]; }
                set { this["CPHASE"] = value; }
            }

            /// <summary>The CAT column.</summary>
            public string CAT
            {
                // CAT is read like every string column here: DBNull gives "".
                get { return this["CAT"] is DBNull ? string.Empty : (string)this["CAT"]; }
                set { this["CAT"] = value; }
            }

            /// <summary>The CDESC column.</summary>
            public string CDESC
            {
                get { return this["CDESC"] is DBNull ? string.Empty : (string)this["CDESC"]; }
                set { this["CDESC"] = value; }
            }

            /// <summary>The CCTYPE column.</summary>
            public short CCTYPE
            {
                // DBNull gives 0; otherwise the stored Int16 is unboxed.
                get { return this["CCTYPE"] is DBNull ? (short)0 : (short)this["CCTYPE"]; }
                set { this["CCTYPE"] = value; }
            }

            /// <summary>The CUDESC column.</summary>
            public string CUDESC
            {
                get { return this["CUDESC"] is DBNull ? string.Empty : (string)this["CUDESC"]; }
                set { this["CUDESC"] = value; }
            }

            /// <summary>The CTAXEX column.</summary>
            public short CTAXEX
            {
                get { return this["CTAXEX"] is DBNull ? (short)0 : (short)this["CTAXEX"]; }
                set { this["CTAXEX"] = value; }
            }

            /// <summary>The CSTATUS column.</summary>
            public short CSTATUS
            {
                // Status is an Int16 column; DBNull reads as 0, the same as its default.
                get { return this["CSTATUS"] is DBNull ? (short)0 : (short)this["CSTATUS"]; }
                set { this["CSTATUS"] = value; }
            }

            /// <summary>The CCSTACC column.</summary>
            public string CCSTACC
            {
                get { return this["CCSTACC"] is DBNull ? string.Empty : (string)this["CCSTACC"]; }
                set { this["CCSTACC"] = value; }
            }
        }

        /// <summary>A row of JCM_MASTER_STANDARD_COST_CODE.</summary>
        public class JCM_MASTER_STANDARD_COST_CODERow : DataRow
        {
            /// <summary>
            /// This row type has properties only for the first thirteen columns, through SPCACCC;
            /// the SPCAT and SPUD columns are reached through this row's string indexer.
            /// </summary>
            internal JCM_MASTER_STANDARD_COST_CODERow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The SPHASE column.</summary>
            public string SPHASE
            {
                get { return this["SPHASE"] is DBNull ? string.Empty : (string)this["SPHASE"]; }
                set { this["SPHASE"] = value; }
            }

            /// <summary>The SPDESC column.</summary>
            public string SPDESC
            {
                get { return this["SPDESC"] is DBNull ? string.Empty : (string)this["SPDESC"]; }
                set { this["SPDESC"] = value; }
            }

            /// <summary>The SPGPHAS column.</summary>
            public bool SPGPHAS
            {
                // DBNull reads as false.
                get { return this["SPGPHAS"] is DBNull ? false : (bool)this["SPGPHAS"]; }
                set { this["SPGPHAS"] = value; }
            }

            /// <summary>The SPCTYPE column.</summary>
            public short SPCTYPE
            {
                get { return this["SPCTYPE"] is DBNull ? (short)0 : (short)this["SPCTYPE"]; }
                set { this["SPCTYPE"] = value; }
            }

            /// <summary>The SPOVRHT column.</summary>
            public double SPOVRHT
            {
                // DBNull reads as 0.0.
                get { return this["SPOVRHT"] is DBNull ? 0.0 : (double)this["SPOVRHT"]; }
                set { this["SPOVRHT"] = value; }
            }

            /// <summary>The SPUDESC column.</summary>
            public string SPUDESC
            {
                get { return this["SPUDESC"] is DBNull ? string.Empty : (string)this["SPUDESC"]; }
                set { this["SPUDESC"] = value; }
            }

            /// <summary>The SPCUDSC column.</summary>
            public string SPCUDSC
            {
                get { return this["SPCUDSC"] is DBNull ? string.Empty : (string)this["SPCUDSC"]; }
                set { this["SPCUDSC"] = value; }
            }

            /// <summary>The SPSNDBL column.</summary>
            public bool SPSNDBL
            {
                get { return this["SPSNDBL"] is DBNull ? false : (bool)this["SPSNDBL"]; }
                set { this["SPSNDBL"] = value; }
            }

            /// <summary>The SPUEWSL column.</summary>
            public bool SPUEWSL
            {
                get { return this["SPUEWSL"] is DBNull ? false : (bool)this["SPUEWSL"]; }
                set { this["SPUEWSL"] = value; }
            }

            /// <summary>The SPTAXEX column.</summary>
            public short SPTAXEX
            {
                get { return this["SPTAXEX"] is DBNull ? (short)0 : (short)this["SPTAXEX"]; }
                set { this["SPTAXEX"] = value; }
            }

            /// <summary>The SPCACCA column.</summary>
            public string SPCACCA
            {
                // SPCACCA, SPCACCB and SPCACCC hold the A, B and C accounts, one per cost account
                // group.
                get { return this["SPCACCA"] is DBNull ? string.Empty : (string)this["SPCACCA"]; }
                set { this["SPCACCA"] = value; }
            }

            /// <summary>The SPCACCB column.</summary>
            public string SPCACCB
            {
                get { return this["SPCACCB"] is DBNull ? string.Empty : (string)this["SPCACCB"]; }
                set { this["SPCACCB"] = value; }
            }

            /// <summary>The SPCACCC column.</summary>
            public string SPCACCC
            {
                get { return this["SPCACCC"] is DBNull ? string.Empty : (string)this["SPCACCC"]; }
                set { this["SPCACCC"] = value; }
            }
        }

        /// <summary>A row of JCM_MASTER_STANDARD_CATEGORY.</summary>
        public class JCM_MASTER_STANDARD_CATEGORYRow : DataRow
        {
            /// <summary>
            /// Created only through JCM_MASTER_STANDARD_CATEGORYDataTable.NewRowFromBuilder.
            /// </summary>
            internal JCM_MASTER_STANDARD_CATEGORYRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>The SCAT column.</summary>
            public string SCAT
            {
                get { return this["SCAT"] is DBNull ? string.Empty : (string)this["SCAT"]; }
                set { this["SCAT"] = value; }
            }

            /// <summary>The SCDESC column.</summary>
            public string SCDESC
            {
                get { return this["SCDESC"] is DBNull ? string.Empty : (string)this["SCDESC"]; }
                set { this["SCDESC"] = value; }
            }

            /// <summary>The SCCTYPE column.</summary>
            public short SCCTYPE
            {
                // DBNull reads as 0; otherwise the stored Int16 is unboxed.
                get { return this["SCCTYPE"] is DBNull ? (short)0 : (short)this["SCCTYPE"]; }
                set { this["SCCTYPE"] = value; }
            }

            /// <summary>The SCUDESC column.</summary>
            public string SCUDESC
            {
                get { return this["SCUDESC"] is DBNull ? string.Empty : (string)this["SCUDESC"]; }
                set { this["SCUDESC"] = value; }
            }

            /// <summary>The SCTAXEX column.</summary>
            public short SCTAXEX
            {
                get { return this["SCTAXEX"] is DBNull ? (short)0 : (short)this["SCTAXEX"]; }
                set { this["SCTAXEX"] = value; }
            }

            /// <summary>The SCCACCA column.</summary>
            public string SCCACCA
            {
                // SCCACCA, SCCACCB and SCCACCC parallel the three cost account columns of the
                // standard cost code; DBNull reads as "".
                get { return this["SCCACCA"] is DBNull ? string.Empty : (string)this["SCCACCA"]; }
                set { this["SCCACCA"] = value; }
            }

            /// <summary>The SCCACCB column.</summary>
            public string SCCACCB
            {
                get { return this["SCCACCB"] is DBNull ? string.Empty : (string)this["SCCACCB"]; }
                set { this["SCCACCB"] = value; }
            }

            /// <summary>The SCCACCC column.</summary>
            public string SCCACCC
            {
                get { return this["SCCACCC"] is DBNull ? string.Empty : (string)this["SCCACCC"]; }
                set { this["SCCACCC"] = value; }
            }
        }
    }
}

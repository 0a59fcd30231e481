/*
 * Reads rows from two field-report tables, material and payroll time, through an IDataBridge scan
 * and wraps each result in a new DataSet. Every method follows the same path: it rejects a null
 * connection, lists the columns to return, puts its arguments into a hashtable keyed by name, and
 * leaves the where-column and sort hashtables empty. It then calls ExecuteScan with the table name
 * and a filter expression that refers to arguments by those hashtable keys. The returned table
 * becomes the DataSet's first table, and its row count is reported through recordsaffected. The
 * attributes on each method repeat the column list, table name, call string and query text for
 * that same scan, and no state is kept between calls.
 */
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures
	{
        /// <summary>
        /// Scans PJF_FIELDREPORTS_MATERIAL with the fixed filter text " _RNF_ = -1,-1 " and no
        /// arguments, asking for sixteen columns. This is the only material method whose column
        /// list ends with MTRWID.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP", "MTRWID" }, new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP", "MTRWID" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" })]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportMaterial_SCHEMA () AS SELECT MTID, MTFRID, MTTNUM, MTRDDTM, MTQTY, MTQTUOM, MTDESC, MTPO, MTCUST1, MTCUST2, MTCUST3, MTCUST4, MTSTMP, MTDSTMP, MTTSTMP ,MTRWID FROM PJF_FIELDREPORTS_MATERIAL WHERE _RNF_=-1,-1")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportMaterial_SCHEMA ")]
		[StoredProcedureColumns("MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP", "MTRWID")]
		public static System.Data.DataSet spPJFieldReportMaterial_SCHEMA (Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{
			// A null bridge throws StoredProcedureException("Bad Connection") before any
			// collection is built, so no scan is attempted.
			if (dbconnection == null) { throw new StoredProcedureException("Bad Connection"); }
		
			System.Data.DataSet internalDataSet = new System.Data.DataSet();
			// This StringCollection is the projection handed to the scan. Its names appear in the
			// same order as the StoredProcedureColumns attribute above, so a change to one list
			// belongs in the other.
			System.Collections.Specialized.StringCollection internalSearchColumns = new System.Collections.Specialized.StringCollection();
			
			internalSearchColumns.Add("MTID");
			internalSearchColumns.Add("MTFRID");
			internalSearchColumns.Add("MTTNUM");
			internalSearchColumns.Add("MTRDDTM");
			internalSearchColumns.Add("MTQTY");
			internalSearchColumns.Add("MTQTUOM");
			internalSearchColumns.Add("MTDESC");
			internalSearchColumns.Add("MTPO");
			internalSearchColumns.Add("MTCUST1");
			internalSearchColumns.Add("MTCUST2");
			internalSearchColumns.Add("MTCUST3");
			internalSearchColumns.Add("MTCUST4");
			internalSearchColumns.Add("MTSTMP");
			internalSearchColumns.Add("MTDSTMP");
			internalSearchColumns.Add("MTTSTMP");
			// MTRWID is requested here but not in the four filtered material methods below, so
			// their tables have fifteen columns where this one has sixteen.
			internalSearchColumns.Add("MTRWID");
			// All three hashtables stay empty because the filter text names no argument and no
			// sort or where-column entries are wanted.
			System.Collections.Hashtable internalWhereParams = new System.Collections.Hashtable();
			System.Collections.Hashtable internalWhereColumns = new System.Collections.Hashtable();
			System.Collections.Hashtable internalSortColumns = new System.Collections.Hashtable();
		
			// An out parameter must be assigned before the method returns. Zero holds until the
			// returned table's row count is read inside the null guard below.
			recordsaffected = 0;
			System.Data.DataTable internalTable = null;
			// The filter text is passed through verbatim. LockAction.None asks the bridge for no
			// lock on the rows it reads, and the trailing empty string is passed unchanged.
			internalTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL", " _RNF_ = -1,-1 ", internalWhereParams, internalWhereColumns, internalSearchColumns, internalSortColumns, Sage.Data.ELNETIA.LockAction.None, "");
			internalDataSet.Tables.Add(internalTable);
			if (internalTable != null)
			{
				// An empty Sort string tells the DataView to apply no ordering. The default view
				// therefore shows rows in the order the scan put them in the table.
				internalDataSet.Tables[0].DefaultView.Sort = "";
				// recordsaffected is the number of rows read, not a count of rows changed. A scan
				// that fills the table with three rows reports 3.
				recordsaffected = internalDataSet.Tables[0].Rows.Count;
			}
			

			// Callers read the result as Tables[0] of the returned DataSet.
			return internalDataSet;
		}

        /// <summary>
        /// Returns the material rows whose MTPO equals the given purchase order, with fifteen
        /// columns.
        /// </summary>
        [StoredProcedureColumns("MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP")]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportMaterialByPurchaseOrder (@PurchaseOrder String, @WhereClause System.String) AS SELECT MTID, MTFRID, MTTNUM, MTRDDTM, MTQTY, MTQTUOM, MTDESC, MTPO, MTCUST1, MTCUST2, MTCUST3, MTCUST4, MTSTMP, MTDSTMP, MTTSTMP FROM PJF_FIELDREPORTS_MATERIAL WHERE MTPO = @PurchaseOrder")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportMaterialByPurchaseOrder [!String:PurchaseOrder:Default:@PurchaseOrder], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureAliasInformation(new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP" }, new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" })]
		public static System.Data.DataSet spPJFieldReportMaterialByPurchaseOrder (string __paramPurchaseOrder, string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{

			// Same guard as the other methods: a null bridge fails here, before any argument is
			// stored.
			if (dbconnection == null) { throw new StoredProcedureException("Bad Connection"); }
		
			System.Data.DataSet internalDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection internalSearchColumns = new System.Collections.Specialized.StringCollection();
			
			internalSearchColumns.Add("MTID");
			internalSearchColumns.Add("MTFRID");
			internalSearchColumns.Add("MTTNUM");
			internalSearchColumns.Add("MTRDDTM");
			internalSearchColumns.Add("MTQTY");
			internalSearchColumns.Add("MTQTUOM");
			internalSearchColumns.Add("MTDESC");
			internalSearchColumns.Add("MTPO");
			internalSearchColumns.Add("MTCUST1");
			internalSearchColumns.Add("MTCUST2");
			internalSearchColumns.Add("MTCUST3");
			internalSearchColumns.Add("MTCUST4");
			internalSearchColumns.Add("MTSTMP");
			internalSearchColumns.Add("MTDSTMP");
			internalSearchColumns.Add("MTTSTMP");
			System.Collections.Hashtable internalWhereParams = new System.Collections.Hashtable();
			
			// The key "__paramPurchaseOrder" must match, character for character, the name inside
			// the filter text passed to ExecuteScan. Renaming one without the other leaves the
			// filter naming a key that has no entry here.
			internalWhereParams.Add("__paramPurchaseOrder", __paramPurchaseOrder);
			internalWhereParams.Add("__paramWhereClause", __paramWhereClause);
			System.Collections.Hashtable internalWhereColumns = new System.Collections.Hashtable();
			System.Collections.Hashtable internalSortColumns = new System.Collections.Hashtable();
		
			recordsaffected = 0;
			System.Data.DataTable internalTable = null;
			// The filter names the argument by its hashtable key instead of splicing the value
			// into the text. For a purchase order of "PO-1", the string stays " MTPO =
			// __paramPurchaseOrder ", and "PO-1" travels only in internalWhereParams.
			internalTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL", " MTPO = __paramPurchaseOrder ", internalWhereParams, internalWhereColumns, internalSearchColumns, internalSortColumns, Sage.Data.ELNETIA.LockAction.None, "");
			internalDataSet.Tables.Add(internalTable);
			if (internalTable != null)
			{
				internalDataSet.Tables[0].DefaultView.Sort = "";
				// The count is taken from Tables[0], the table added just above, so it equals the
				// number of matching material rows the bridge returned.
				recordsaffected = internalDataSet.Tables[0].Rows.Count;
			}
			

			return internalDataSet;
		}

        /// <summary>
        /// Returns the material rows whose MTTNUM equals the given ticket number, with the same
        /// fifteen columns as the purchase-order lookup.
        /// </summary>
        [StoredProcedureColumns("MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP")]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportMaterialByTicketNumber (@TicketNumber String, @WhereClause System.String) AS SELECT MTID, MTFRID, MTTNUM, MTRDDTM, MTQTY, MTQTUOM, MTDESC, MTPO, MTCUST1, MTCUST2, MTCUST3, MTCUST4, MTSTMP, MTDSTMP, MTTSTMP FROM PJF_FIELDREPORTS_MATERIAL WHERE MTTNUM = @TicketNumber")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportMaterialByTicketNumber [!String:TicketNumber:Default:@TicketNumber], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureAliasInformation(new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP" }, new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" })]
		public static System.Data.DataSet spPJFieldReportMaterialByTicketNumber (string __paramTicketNumber, string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{

			if (dbconnection == null) { throw new StoredProcedureException("Bad Connection"); }
		
			System.Data.DataSet internalDataSet = new System.Data.DataSet();
			// This list matches the purchase-order method's list exactly. Keep the material
			// lookups aligned if a column is added, because callers may read any of them into the
			// same shape.
			System.Collections.Specialized.StringCollection internalSearchColumns = new System.Collections.Specialized.StringCollection();
			
			internalSearchColumns.Add("MTID");
			internalSearchColumns.Add("MTFRID");
			internalSearchColumns.Add("MTTNUM");
			internalSearchColumns.Add("MTRDDTM");
			internalSearchColumns.Add("MTQTY");
			internalSearchColumns.Add("MTQTUOM");
			internalSearchColumns.Add("MTDESC");
			internalSearchColumns.Add("MTPO");
			internalSearchColumns.Add("MTCUST1");
			internalSearchColumns.Add("MTCUST2");
			internalSearchColumns.Add("MTCUST3");
			internalSearchColumns.Add("MTCUST4");
			internalSearchColumns.Add("MTSTMP");
			internalSearchColumns.Add("MTDSTMP");
			internalSearchColumns.Add("MTTSTMP");
			System.Collections.Hashtable internalWhereParams = new System.Collections.Hashtable();
			
			// The ticket number is stored under "__paramTicketNumber", the name the filter below
			// refers to.
			internalWhereParams.Add("__paramTicketNumber", __paramTicketNumber);
			internalWhereParams.Add("__paramWhereClause", __paramWhereClause);
			System.Collections.Hashtable internalWhereColumns = new System.Collections.Hashtable();
			System.Collections.Hashtable internalSortColumns = new System.Collections.Hashtable();
		
			recordsaffected = 0;
			System.Data.DataTable internalTable = null;
			// This call differs from the purchase-order scan only in the column compared (MTTNUM)
			// and the argument key it names.
			internalTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL", " MTTNUM = __paramTicketNumber ", internalWhereParams, internalWhereColumns, internalSearchColumns, internalSortColumns, Sage.Data.ELNETIA.LockAction.None, "");
			internalDataSet.Tables.Add(internalTable);
			if (internalTable != null)
			{
				internalDataSet.Tables[0].DefaultView.Sort = "";
				// With no matching tickets, the table the bridge returns has zero rows and
				// recordsaffected stays 0.
				recordsaffected = internalDataSet.Tables[0].Rows.Count;
			}
			

			return internalDataSet;
		}

        /// <summary>
        /// Returns the material rows whose MTFRID equals the given field report id. The id is typed
        /// as double in both the method signature and the call string attribute
        /// ([!Double:FieldReportId...]).
        /// </summary>
        [StoredProcedureAliasInformation(new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP" }, new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" })]
		[StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportMaterialByFieldReportId [!Double:FieldReportId:Default:@FieldReportId], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureColumns("MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP")]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportMaterialByFieldReportId (@FieldReportId Double, @WhereClause System.String) AS SELECT MTID, MTFRID, MTTNUM, MTRDDTM, MTQTY, MTQTUOM, MTDESC, MTPO, MTCUST1, MTCUST2, MTCUST3, MTCUST4, MTSTMP, MTDSTMP, MTTSTMP FROM PJF_FIELDREPORTS_MATERIAL WHERE MTFRID = @FieldReportId")]
		public static System.Data.DataSet spPJFieldReportMaterialByFieldReportId (double __paramFieldReportId, string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{

			// Rejects a null bridge before the double argument is boxed into the hashtable.
			if (dbconnection == null) { throw new StoredProcedureException("Bad Connection"); }
		
			System.Data.DataSet internalDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection internalSearchColumns = new System.Collections.Specialized.StringCollection();
			
			internalSearchColumns.Add("MTID");
			internalSearchColumns.Add("MTFRID");
			internalSearchColumns.Add("MTTNUM");
			internalSearchColumns.Add("MTRDDTM");
			internalSearchColumns.Add("MTQTY");
			internalSearchColumns.Add("MTQTUOM");
			internalSearchColumns.Add("MTDESC");
			internalSearchColumns.Add("MTPO");
			internalSearchColumns.Add("MTCUST1");
			internalSearchColumns.Add("MTCUST2");
			internalSearchColumns.Add("MTCUST3");
			internalSearchColumns.Add("MTCUST4");
			internalSearchColumns.Add("MTSTMP");
			internalSearchColumns.Add("MTDSTMP");
			internalSearchColumns.Add("MTTSTMP");
			System.Collections.Hashtable internalWhereParams = new System.Collections.Hashtable();
			
			// The double is boxed into the Hashtable as a System.Double, unlike the string
			// arguments of the purchase-order and ticket lookups. Whatever compares MTFRID
			// receives it as that numeric type, not as text.
			internalWhereParams.Add("__paramFieldReportId", __paramFieldReportId);
			internalWhereParams.Add("__paramWhereClause", __paramWhereClause);
			System.Collections.Hashtable internalWhereColumns = new System.Collections.Hashtable();
			System.Collections.Hashtable internalSortColumns = new System.Collections.Hashtable();
		
			recordsaffected = 0;
			System.Data.DataTable internalTable = null;
			// Only the column MTFRID and the key __paramFieldReportId separate this scan from the
			// other filtered material scans. The lock action and the trailing empty string are the
			// same.
			internalTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL", " MTFRID = __paramFieldReportId ", internalWhereParams, internalWhereColumns, internalSearchColumns, internalSortColumns, Sage.Data.ELNETIA.LockAction.None, "");
			internalDataSet.Tables.Add(internalTable);
			if (internalTable != null)
			{
				internalDataSet.Tables[0].DefaultView.Sort = "";
				// One field report can own several material rows, and the count reports all of the
				// rows returned for that id.
				recordsaffected = internalDataSet.Tables[0].Rows.Count;
			}
			

			return internalDataSet;
		}

        /// <summary>
        /// Returns the material rows whose MTID equals the given id. Like the field-report lookup,
        /// the id is passed as a double.
        /// </summary>
        [StoredProcedureColumns("MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_MATERIAL")]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportMaterialById [!Double:Id:Default:@Id], [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureAliasInformation(new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP" }, new string[] { "MTID", "MTFRID", "MTTNUM", "MTRDDTM", "MTQTY", "MTQTUOM", "MTDESC", "MTPO", "MTCUST1", "MTCUST2", "MTCUST3", "MTCUST4", "MTSTMP", "MTDSTMP", "MTTSTMP" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" }, new string[] { "PJF_FIELDREPORTS_MATERIAL" })]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportMaterialById (@Id Double, @WhereClause System.String) AS SELECT MTID, MTFRID, MTTNUM, MTRDDTM, MTQTY, MTQTUOM, MTDESC, MTPO, MTCUST1, MTCUST2, MTCUST3, MTCUST4, MTSTMP, MTDSTMP, MTTSTMP FROM PJF_FIELDREPORTS_MATERIAL WHERE MTID = @Id")]
		public static System.Data.DataSet spPJFieldReportMaterialById (double __paramId, string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{

			// Same null-connection guard. Nothing is allocated before it throws.
			if (dbconnection == null) { throw new StoredProcedureException("Bad Connection"); }
		
			System.Data.DataSet internalDataSet = new System.Data.DataSet();
			System.Collections.Specialized.StringCollection internalSearchColumns = new System.Collections.Specialized.StringCollection();
			
			internalSearchColumns.Add("MTID");
			internalSearchColumns.Add("MTFRID");
			internalSearchColumns.Add("MTTNUM");
			internalSearchColumns.Add("MTRDDTM");
			internalSearchColumns.Add("MTQTY");
			internalSearchColumns.Add("MTQTUOM");
			internalSearchColumns.Add("MTDESC");
			internalSearchColumns.Add("MTPO");
			internalSearchColumns.Add("MTCUST1");
			internalSearchColumns.Add("MTCUST2");
			internalSearchColumns.Add("MTCUST3");
			internalSearchColumns.Add("MTCUST4");
			internalSearchColumns.Add("MTSTMP");
			internalSearchColumns.Add("MTDSTMP");
			internalSearchColumns.Add("MTTSTMP");
			System.Collections.Hashtable internalWhereParams = new System.Collections.Hashtable();
			
			// The key "__paramId" is the name the filter text below uses. The double value is
			// boxed as System.Double, as in the field-report lookup.
			internalWhereParams.Add("__paramId", __paramId);
			internalWhereParams.Add("__paramWhereClause", __paramWhereClause);
			System.Collections.Hashtable internalWhereColumns = new System.Collections.Hashtable();
			System.Collections.Hashtable internalSortColumns = new System.Collections.Hashtable();
		
			recordsaffected = 0;
			System.Data.DataTable internalTable = null;
			// The filter compares MTID with the argument named __paramId. Nothing in this method
			// limits the result to one row, so callers should still read the count.
			internalTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_MATERIAL", " MTID = __paramId ", internalWhereParams, internalWhereColumns, internalSearchColumns, internalSortColumns, Sage.Data.ELNETIA.LockAction.None, "");
			internalDataSet.Tables.Add(internalTable);
			if (internalTable != null)
			{
				internalDataSet.Tables[0].DefaultView.Sort = "";
				// Callers can test recordsaffected to see whether the id matched any rows, without
				// inspecting the table.
				recordsaffected = internalDataSet.Tables[0].Rows.Count;
			}
			

			return internalDataSet;
		}

        /// <summary>
        /// Scans PJF_FIELDREPORTS_PAYROLL_TIME for eighteen columns, PRID through PRTSTMP. This is
        /// the only method here that reads the payroll time table.
        /// </summary>
        [StoredProcedureColumns("PRID", "PRFRID", "PREMPID", "PRTDATE", "PRTPID", "PRUNITS", "PREXTRA", "PRCC", "PRCAT", "PRTOBAT", "PRSENT", "PRCUST1", "PRCUST2", "PRCUST3", "PRCUST4", "PRSTMP", "PRDSTMP", "PRTSTMP")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_PAYROLL_TIME")]
		[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportPayrollTime [!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureAliasInformation(new string[] { "PRID", "PRFRID", "PREMPID", "PRTDATE", "PRTPID", "PRUNITS", "PREXTRA", "PRCC", "PRCAT", "PRTOBAT", "PRSENT", "PRCUST1", "PRCUST2", "PRCUST3", "PRCUST4", "PRSTMP", "PRDSTMP", "PRTSTMP" }, new string[] { "PRID", "PRFRID", "PREMPID", "PRTDATE", "PRTPID", "PRUNITS", "PREXTRA", "PRCC", "PRCAT", "PRTOBAT", "PRSENT", "PRCUST1", "PRCUST2", "PRCUST3", "PRCUST4", "PRSTMP", "PRDSTMP", "PRTSTMP" }, new string[] { "PJF_FIELDREPORTS_PAYROLL_TIME" }, new string[] { "PJF_FIELDREPORTS_PAYROLL_TIME" })]
		[StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJFieldReportPayrollTime (@WhereClause String) AS SELECT PRID, PRFRID, PREMPID, PRTDATE, PRTPID, PRUNITS, PREXTRA, PRCC, PRCAT, PRTOBAT, PRSENT, PRCUST1, PRCUST2, PRCUST3, PRCUST4, PRSTMP, PRDSTMP, PRTSTMP FROM PJF_FIELDREPORTS_PAYROLL_TIME")]
		public static System.Data.DataSet spPJFieldReportPayrollTime (string __paramWhereClause, Sage.Data.ELNETIA.IDataBridge dbconnection, out int recordsaffected)
		{

			// A null bridge throws StoredProcedureException("Bad Connection"), as in the material
			// methods.
			if (dbconnection == null) { throw new StoredProcedureException("Bad Connection"); }
		
			System.Data.DataSet internalDataSet = new System.Data.DataSet();
			// The payroll column list has no MT columns. Its eighteen names match the
			// StoredProcedureColumns attribute in order, PRCUST1 to PRCUST4 included.
			System.Collections.Specialized.StringCollection internalSearchColumns = new System.Collections.Specialized.StringCollection();
			
			internalSearchColumns.Add("PRID");
			internalSearchColumns.Add("PRFRID");
			internalSearchColumns.Add("PREMPID");
			internalSearchColumns.Add("PRTDATE");
			internalSearchColumns.Add("PRTPID");
			internalSearchColumns.Add("PRUNITS");
			internalSearchColumns.Add("PREXTRA");
			internalSearchColumns.Add("PRCC");
			internalSearchColumns.Add("PRCAT");
			internalSearchColumns.Add("PRTOBAT");
			internalSearchColumns.Add("PRSENT");
			internalSearchColumns.Add("PRCUST1");
			internalSearchColumns.Add("PRCUST2");
			internalSearchColumns.Add("PRCUST3");
			internalSearchColumns.Add("PRCUST4");
			internalSearchColumns.Add("PRSTMP");
			internalSearchColumns.Add("PRDSTMP");
			internalSearchColumns.Add("PRTSTMP");
			System.Collections.Hashtable internalWhereParams = new System.Collections.Hashtable();
			
			// The WhereClause argument is the only entry stored, under "__paramWhereClause".
			internalWhereParams.Add("__paramWhereClause", __paramWhereClause);
			System.Collections.Hashtable internalWhereColumns = new System.Collections.Hashtable();
			System.Collections.Hashtable internalSortColumns = new System.Collections.Hashtable();
		
			recordsaffected = 0;
			System.Data.DataTable internalTable = null;
			// The filter text is an empty string, so nothing in this method narrows the scan by a
			// column value. Every restriction on which payroll rows come back lies in the bridge
			// call itself.
			internalTable = dbconnection.ExecuteScan("PJF_FIELDREPORTS_PAYROLL_TIME", "", internalWhereParams, internalWhereColumns, internalSearchColumns, internalSortColumns, Sage.Data.ELNETIA.LockAction.None, "");
			internalDataSet.Tables.Add(internalTable);
			if (internalTable != null)
			{
				internalDataSet.Tables[0].DefaultView.Sort = "";
				// Because no column filter is applied here, the count can be as large as the
				// number of payroll time rows the scan returns.
				recordsaffected = internalDataSet.Tables[0].Rows.Count;
			}
			

			// As with the material methods, the payroll rows are read from Tables[0] of the
			// returned DataSet.
			return internalDataSet;
		}
    }
}

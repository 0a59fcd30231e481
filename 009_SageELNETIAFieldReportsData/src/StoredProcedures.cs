/*
 * Runs a set of fixed table lookups over an IDataBridge and returns each result as a DataSet, with
 * the number of rows fetched given back through an out parameter. Every method follows the same
 * sequence. It rejects a null bridge, then builds fresh parameter, sort, identity and alias
 * collections. It calls ExecuteScan with a table name and filter text, places the returned
 * DataTable in a new DataSet, clears the default view's sort and reports the row count. The
 * attributes above each method restate the lookup as a table name, a column list, a CREATE
 * PROCEDURE text, a call string and paired alias arrays. Every collection is created inside the
 * call, so no state is shared between lookups.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Data.OleDb;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsData
{
	public partial class StoredProcedures
	{
		/// <summary>
		/// Looks up ABM_MASTER_COMPANY rows whose CNAME or CSORTAS equals the one name argument and
		/// returns every column. The filter text passed to ExecuteScan restates the WHERE clause of
		/// the CREATE PROCEDURE text in the attributes, so the two should change together. Example:
		/// passing "ABC" returns both a row with CNAME "ABC" and a row where only CSORTAS is "ABC".
		/// </summary>
		[StoredProcedureTableName("ABM_MASTER_COMPANY")]
		[StoredProcedureColumns("*")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetCompaniesByName [!String:NAME:Default:@NAME]")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "ABM_MASTER_COMPANY" }, new string[] { "ABM_MASTER_COMPANY" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetCompaniesByName (@NAME String) AS SELECT * FROM ABM_MASTER_COMPANY WHERE CNAME=@NAME OR CSORTAS=@NAME")]
		public static DataSet GetCompaniesByName( String __paramNAME,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			// A null bridge is rejected before anything is built. Because the method exits by
			// throwing, the out parameter need not be assigned on this path.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			// A new DataSet is made on each call, so the object returned is not shared with any
			// other call.
			DataSet dataset = new DataSet();

			// Left empty here, matching the "*" column list. The methods that name their columns
			// fill this collection with those same names in the same order.
			StringCollection sortcolumns = new StringCollection();


			Hashtable parameters = new Hashtable();
			// The key is spelled exactly like the __paramNAME token in the filter text below, so
			// renaming either one means renaming both. Hashtable accepts a null value, so a null
			// name is still passed on to ExecuteScan.
			parameters.Add( "__paramNAME" , __paramNAME );
 
			// Stays empty in every method here. The alias table is also empty everywhere except
			// GetAllContacts.
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			// Zero is the count reported unless a table comes back from the scan.
			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// Scans the table named by the first argument using the filter text and the parameter
			// table. The lock argument is the enum value zero in every method here, and the last
			// argument is always an empty string.
			renamedpslocal = dbconnection.ExecuteScan( "ABM_MASTER_COMPANY" , @" CNAME = __paramNAME   OR   CSORTAS = __paramNAME " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			// The scanned table becomes the DataSet's only table, so callers read the result as
			// Tables[0].
			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				// Clearing the default view's sort leaves the view in the row order the scan
				// returned.
				dataset.Tables[0].DefaultView.Sort = "" ;

				// The count is the number of rows fetched, not a count of changed rows: three
				// matching companies give 3.
				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Runs the same steps as the company name lookup, applied to ABM_MASTER_PERSON. Here PNAME
		/// and PSORTAS are the two columns that may equal the name.
		/// </summary>
		[StoredProcedureColumns("*")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetPersonsByName (@NAME String) AS SELECT * FROM ABM_MASTER_PERSON WHERE PNAME=@NAME OR PSORTAS=@NAME")]
		[StoredProcedureTableName("ABM_MASTER_PERSON")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPersonsByName [!String:NAME:Default:@NAME]")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "ABM_MASTER_PERSON" }, new string[] { "ABM_MASTER_PERSON" })]
		public static DataSet GetPersonsByName( String __paramNAME,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();


			Hashtable parameters = new Hashtable();
			// Keyed to match the __paramNAME token in the person filter.
			parameters.Add( "__paramNAME" , __paramNAME );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// The OR lets a person be found by sort-as text even when PNAME differs from the
			// argument.
			renamedpslocal = dbconnection.ExecuteScan( "ABM_MASTER_PERSON" , @" PNAME = __paramNAME   OR   PSORTAS = __paramNAME " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				// Reports how many persons matched on either column.
				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}


		/// <summary>
		/// Fetches all columns of company rows whose CCTID equals the ID string. Nothing here
		/// limits the result to one row: recordsaffected tells the caller how many came back, and 0
		/// means no match.
		/// </summary>
		[StoredProcedureTableName("ABM_MASTER_COMPANY")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetCompanyByID [!String:ID:Default:@ID]")]
		[StoredProcedureColumns("*")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "ABM_MASTER_COMPANY" }, new string[] { "ABM_MASTER_COMPANY" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetCompanyByID (@ID String) AS SELECT * FROM ABM_MASTER_COMPANY WHERE CCTID=@ID")]
		public static DataSet GetCompanyByID( String __paramID,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();


			Hashtable parameters = new Hashtable();
			// Keyed as __paramID to match the token in the CCTID filter.
			parameters.Add( "__paramID" , __paramID );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			renamedpslocal = dbconnection.ExecuteScan( "ABM_MASTER_COMPANY" , @" CCTID = __paramID " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Fetches all columns of ABM_MASTER_PERSON rows whose PCTID equals the ID string. It
		/// follows the same single-equality shape as the company ID lookup, and may likewise return
		/// any number of rows.
		/// </summary>
		[StoredProcedureTableName("ABM_MASTER_PERSON")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetPersonByID (@ID String) AS SELECT * FROM ABM_MASTER_PERSON WHERE PCTID=@ID")]
		[StoredProcedureColumns("*")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPersonByID [!String:ID:Default:@ID]")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "ABM_MASTER_PERSON" }, new string[] { "ABM_MASTER_PERSON" })]
		public static DataSet GetPersonByID( String __paramID,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();


			Hashtable parameters = new Hashtable();
			parameters.Add( "__paramID" , __paramID );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// Only the table and the compared column differ from the company ID lookup; the
			// parameter key __paramID is the same.
			renamedpslocal = dbconnection.ExecuteScan( "ABM_MASTER_PERSON" , @" PCTID = __paramID " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Fetches all columns of ABM_MASTER_CONTACT rows whose CTID equals the ID string. CTID is
		/// the column GetNameAndIDOfAllContacts returns, so an ID taken from that list can be
		/// passed here.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetContactByID [!String:ID:Default:@ID]")]
		[StoredProcedureTableName("ABM_MASTER_CONTACT")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetContactByID (@ID String) AS SELECT * FROM ABM_MASTER_CONTACT WHERE CTID=@ID")]
		[StoredProcedureColumns("*")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "ABM_MASTER_CONTACT" }, new string[] { "ABM_MASTER_CONTACT" })]
		public static DataSet GetContactByID( String __paramID,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();


			Hashtable parameters = new Hashtable();
			parameters.Add( "__paramID" , __paramID );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			renamedpslocal = dbconnection.ExecuteScan( "ABM_MASTER_CONTACT" , @" CTID = __paramID " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}


		/// <summary>
		/// Returns GMCTNAM, GMCTID and GMTYPE from ABM_MASTER_GROUP_MEMBER rows whose GMGCTID
		/// equals the argument, skipping rows whose GMTYPE is 3. Unlike the "*" lookups, this
		/// method also fills the sort column list because the CREATE text names only these three
		/// columns.
		/// </summary>
		[StoredProcedureColumns("GMCTNAM", "GMCTID", "GMTYPE")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetJCL (@GMGCTID String) AS SELECT  GMCTNAM, GMCTID, GMTYPE FROM ABM_MASTER_GROUP_MEMBER WHERE GMTYPE<>3 AND GMGCTID=@GMGCTID")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetJCL [!String:GMGCTID:Default:@GMGCTID]")]
		[StoredProcedureTableName("ABM_MASTER_GROUP_MEMBER")]
		[StoredProcedureAliasInformation(new string[] { "GMCTNAM", "GMCTID", "GMTYPE" }, new string[] { "GMCTNAM", "GMCTID", "GMTYPE" }, new string[] { "ABM_MASTER_GROUP_MEMBER" }, new string[] { "ABM_MASTER_GROUP_MEMBER" })]
		public static DataSet GetJCL( String __paramGMGCTID,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();

			// These three names mirror StoredProcedureColumns in the same order. Adding a selected
			// column means adding it to that attribute, to the alias information and to this list.
			sortcolumns.Add("GMCTNAM");
			sortcolumns.Add("GMCTID");
			sortcolumns.Add("GMTYPE");


			Hashtable parameters = new Hashtable();
			parameters.Add( "__paramGMGCTID" , __paramGMGCTID );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// Both conditions must hold, so a member row with a matching GMGCTID but a GMTYPE of 3
			// is left out.
			renamedpslocal = dbconnection.ExecuteScan( "ABM_MASTER_GROUP_MEMBER" , @" GMTYPE <> 3   AND   GMGCTID = __paramGMGCTID " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Lists CTNAME and CTID for every ABM_MASTER_CONTACT row whose CTTYPE is not 3, and takes
		/// no arguments. The CREATE text renames the columns to GMCTNAM and GMCTID, the same names
		/// GetJCL returns, so both results share column names.
		/// </summary>
		[StoredProcedureColumns("CTNAME", "CTID")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetAllContacts () AS SELECT  CTNAME AS GMCTNAM,CTID AS GMCTID FROM ABM_MASTER_CONTACT WHERE CTTYPE<>3")]
		[StoredProcedureTableName("ABM_MASTER_CONTACT")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetAllContacts ")]
		[StoredProcedureAliasInformation(new string[] { "GMCTNAM", "GMCTID" }, new string[] { "CTNAME", "CTID" }, new string[] { "ABM_MASTER_CONTACT" }, new string[] { "ABM_MASTER_CONTACT" })]
		public static DataSet GetAllContacts(

													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();

			// The sort list uses the source names CTNAME and CTID, not the aliases, in the order
			// of StoredProcedureColumns.
			sortcolumns.Add("CTNAME");
			sortcolumns.Add("CTID");

			Hashtable parameters = new Hashtable();

			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			// Each entry is keyed by source column, with its AS name as the value, matching the
			// two paired arrays in StoredProcedureAliasInformation. Hashtable.Add throws on a
			// repeated key, so a source column can carry only one alias.
			aliases.Add( "CTID", "GMCTID" );
			aliases.Add( "CTNAME", "GMCTNAM" );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// The filter repeats the WHERE clause and has no parameter token, so the empty
			// parameter table is enough.
			renamedpslocal = dbconnection.ExecuteScan( "ABM_MASTER_CONTACT" , @" CTTYPE <> 3 " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}
		
		/// <summary>
		/// Returns CTID and CTNAME for contacts with no CTTYPE exclusion and no aliases. Because
		/// the CREATE text has no WHERE clause, type 3 contacts appear here but not in
		/// GetAllContacts.
		/// </summary>
		[StoredProcedureColumns("CTID", "CTNAME")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetNameAndIDOfAllContacts ")]
		[StoredProcedureTableName("ABM_MASTER_CONTACT")]
		[StoredProcedureAliasInformation(new string[] { "CTID", "CTNAME" }, new string[] { "CTID", "CTNAME" }, new string[] { "ABM_MASTER_CONTACT" }, new string[] { "ABM_MASTER_CONTACT" })]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetNameAndIDOfAllContacts () AS SELECT  CTID,CTNAME FROM ABM_MASTER_CONTACT")]
		public static DataSet GetNameAndIDOfAllContacts(

													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();

			// CTID comes first here, following this procedure's column list, whereas
			// GetAllContacts lists CTNAME first.
			sortcolumns.Add("CTID");
			sortcolumns.Add("CTNAME");

			Hashtable parameters = new Hashtable();

			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// The filter text carries no condition, in line with the CREATE text having no WHERE
			// clause.
			renamedpslocal = dbconnection.ExecuteScan( "ABM_MASTER_CONTACT" , @"" , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Returns JDESC, JNAME, JNUM and JSTATUS for PJM_MASTER_JOB rows whose JDUAL is TRUE and
		/// whose JSTATUS equals any of the three Int16 arguments. Passing repeated values narrows
		/// the set: for example, 1, 2, 2 matches status 1 or 2.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetPJJobNames (@STATUS1 Int16,@STATUS2 Int16,@STATUS3 Int16) AS SELECT  JDESC,JNAME,JNUM,JSTATUS FROM    PJM_MASTER_JOB WHERE (JSTATUS=@STATUS1 OR JSTATUS=@STATUS2 OR JSTATUS=@STATUS3) and JDUAL=TRUE")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPJJobNames [!Int16:STATUS1:Default:@STATUS1], [!Int16:STATUS2:Default:@STATUS2], [!Int16:STATUS3:Default:@STATUS3]")]
		[StoredProcedureAliasInformation(new string[] { "JDESC", "JNAME", "JNUM", "JSTATUS" }, new string[] { "JDESC", "JNAME", "JNUM", "JSTATUS" }, new string[] { "PJM_MASTER_JOB" }, new string[] { "PJM_MASTER_JOB" })]
		[StoredProcedureColumns("JDESC", "JNAME", "JNUM", "JSTATUS")]
		[StoredProcedureTableName("PJM_MASTER_JOB")]
		public static DataSet GetPJJobNames( Int16 __paramSTATUS1,
													 Int16 __paramSTATUS2,
													 Int16 __paramSTATUS3,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();

			sortcolumns.Add("JDESC");
			sortcolumns.Add("JNAME");
			sortcolumns.Add("JNUM");
			sortcolumns.Add("JSTATUS");


			Hashtable parameters = new Hashtable();
			// Each of the three keys matches one token in the filter. Boxing the Int16 values into
			// the Hashtable keeps their type as Int16.
			parameters.Add( "__paramSTATUS1" , __paramSTATUS1 );
 parameters.Add( "__paramSTATUS2" , __paramSTATUS2 );
 parameters.Add( "__paramSTATUS3" , __paramSTATUS3 );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// The CREATE text groups the three status tests and applies JDUAL=TRUE once, while
			// this filter repeats JDUAL = TRUE inside each OR branch. Since AND binds tighter than
			// OR, the two agree. A row with JSTATUS 2 and JDUAL TRUE matches when any argument is
			// 2, but a row with JSTATUS 2 and JDUAL FALSE does not.
			renamedpslocal = dbconnection.ExecuteScan( "PJM_MASTER_JOB" , @" (   JSTATUS = __paramSTATUS1   AND   JDUAL = TRUE   OR   JSTATUS = __paramSTATUS2   AND   JDUAL = TRUE   OR   JSTATUS = __paramSTATUS3   AND   JDUAL = TRUE   ) " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Fetches every column of PJM_MASTER_JOB rows whose JNUM equals the job number string.
		/// GetPJJobJCLId runs the same filter but returns only JCNTLST.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPJJobByNumber [!String:JOBNUM:Default:@JOBNUM]")]
		[StoredProcedureTableName("PJM_MASTER_JOB")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJM_MASTER_JOB" }, new string[] { "PJM_MASTER_JOB" })]
		[StoredProcedureColumns("*")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetPJJobByNumber (@JOBNUM String) AS SELECT * FROM PJM_MASTER_JOB WHERE JNUM=@JOBNUM")]
		public static DataSet GetPJJobByNumber( String __paramJOBNUM,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();


			Hashtable parameters = new Hashtable();
			// Keyed as __paramJOBNUM to match the JNUM filter token.
			parameters.Add( "__paramJOBNUM" , __paramJOBNUM );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			renamedpslocal = dbconnection.ExecuteScan( "PJM_MASTER_JOB" , @" JNUM = __paramJOBNUM " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Returns only the JCNTLST column for jobs whose JNUM matches, and names that single
		/// column in the sort list as well.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetPJJobJCLId (@JOBNUM String) AS SELECT JCNTLST FROM PJM_MASTER_JOB WHERE JNUM=@JOBNUM")]
		[StoredProcedureAliasInformation(new string[] { "JCNTLST" }, new string[] { "JCNTLST" }, new string[] { "PJM_MASTER_JOB" }, new string[] { "PJM_MASTER_JOB" })]
		[StoredProcedureTableName("PJM_MASTER_JOB")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetPJJobJCLId [!String:JOBNUM:Default:@JOBNUM]")]
		[StoredProcedureColumns("JCNTLST")]
		public static DataSet GetPJJobJCLId( String __paramJOBNUM,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();

			sortcolumns.Add("JCNTLST");


			Hashtable parameters = new Hashtable();
			parameters.Add( "__paramJOBNUM" , __paramJOBNUM );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// Uses the same filter text as GetPJJobByNumber; only the column and sort lists
			// differ.
			renamedpslocal = dbconnection.ExecuteScan( "PJM_MASTER_JOB" , @" JNUM = __paramJOBNUM " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Returns JOB, JDESC and JSTATUS from JCM_MASTER_JOB for rows whose JOB equals the string
		/// argument. This table is searched on JOB, not on JNUM as in the PJM_MASTER_JOB lookups.
		/// </summary>
		[StoredProcedureColumns("JOB", "JDESC", "JSTATUS")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetJCJobStatusByJobNumber (@JOB String) AS SELECT JOB,JDESC,JSTATUS FROM JCM_MASTER_JOB WHERE JOB=@JOB")]
		[StoredProcedureTableName("JCM_MASTER_JOB")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetJCJobStatusByJobNumber [!String:JOB:Default:@JOB]")]
		[StoredProcedureAliasInformation(new string[] { "JOB", "JDESC", "JSTATUS" }, new string[] { "JOB", "JDESC", "JSTATUS" }, new string[] { "JCM_MASTER_JOB" }, new string[] { "JCM_MASTER_JOB" })]
		public static DataSet GetJCJobStatusByJobNumber( String __paramJOB,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();

			sortcolumns.Add("JOB");
			sortcolumns.Add("JDESC");
			sortcolumns.Add("JSTATUS");


			Hashtable parameters = new Hashtable();
			parameters.Add( "__paramJOB" , __paramJOB );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// When no job matches, the row count below is 0, which is how a caller can tell the
			// job was not found.
			renamedpslocal = dbconnection.ExecuteScan( "JCM_MASTER_JOB" , @" JOB = __paramJOB " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Reads only JCERT for JCM_MASTER_JOB rows matching JOB. It shares the filter of
		/// GetJCJobStatusByJobNumber and differs only in the single selected and sorted column.
		/// </summary>
		[StoredProcedureAliasInformation(new string[] { "JCERT" }, new string[] { "JCERT" }, new string[] { "JCM_MASTER_JOB" }, new string[] { "JCM_MASTER_JOB" })]
		[StoredProcedureColumns("JCERT")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetJCJobDailyEntryByJobNumber (@JOB String) AS SELECT JCERT FROM JCM_MASTER_JOB WHERE JOB=@JOB")]
		[StoredProcedureTableName("JCM_MASTER_JOB")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetJCJobDailyEntryByJobNumber [!String:JOB:Default:@JOB]")]
		public static DataSet GetJCJobDailyEntryByJobNumber( String __paramJOB,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();

			sortcolumns.Add("JCERT");


			Hashtable parameters = new Hashtable();
			parameters.Add( "__paramJOB" , __paramJOB );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			renamedpslocal = dbconnection.ExecuteScan( "JCM_MASTER_JOB" , @" JOB = __paramJOB " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		/// <summary>
		/// Fetches all columns of JCM_MASTER_EXTRA rows where XJOB equals the job number and EXTRA
		/// equals the extra argument; both must match. This is the only lookup here with two string
		/// arguments, and the call string lists them in the same order as the method parameters.
		/// </summary>
		[StoredProcedureColumns("*")]
		[StoredProcedureTableName("JCM_MASTER_EXTRA")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE GetExtra (@JOBNUM  String,@EXTRA String) AS SELECT * FROM JCM_MASTER_EXTRA WHERE XJOB=@JOBNUM AND EXTRA=@EXTRA")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;GetExtra [!String:JOBNUM:Default:@JOBNUM], [!String:EXTRA:Default:@EXTRA]")]
		[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "JCM_MASTER_EXTRA" }, new string[] { "JCM_MASTER_EXTRA" })]
		public static DataSet GetExtra( String __paramJOBNUM,
													 String __paramEXTRA,
													 IDataBridge dbconnection, out Int32 recordsaffected)
		{
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}

			DataSet dataset = new DataSet();

			StringCollection sortcolumns = new StringCollection();


			Hashtable parameters = new Hashtable();
			// There is one key per token in the filter. The order of the Add calls does not matter
			// to a Hashtable; only the spelling of each key does.
			parameters.Add( "__paramJOBNUM" , __paramJOBNUM );
 parameters.Add( "__paramEXTRA" , __paramEXTRA );
 
			Hashtable identityColumnInfo = new Hashtable();


			Hashtable aliases = new Hashtable( );

			recordsaffected = 0;


			DataTable renamedpslocal = null;


			// The job column here is XJOB, not JOB as in JCM_MASTER_JOB, so a job number taken
			// from those lookups is compared against XJOB.
			renamedpslocal = dbconnection.ExecuteScan( "JCM_MASTER_EXTRA" , @" XJOB = __paramJOBNUM   AND   EXTRA = __paramEXTRA " , parameters, identityColumnInfo , sortcolumns ,  aliases, (Sage.Data.ELNETIA.LockAction)0, @"" );


			dataset.Tables.Add( renamedpslocal );

			if (null != renamedpslocal)
			{
				dataset.Tables[0].DefaultView.Sort = "" ;

				// Counts rows that match both the job and the extra, giving 0 when no row has that
				// pair of values.
				recordsaffected = dataset.Tables[0].Rows.Count;
			}
			return dataset ;
		


		}

		
	}
}

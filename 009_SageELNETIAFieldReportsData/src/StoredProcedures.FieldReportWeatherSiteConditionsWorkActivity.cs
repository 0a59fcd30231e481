/*
 * Supplies static query methods for two field-report tables, each carrying attributes that record
 * its procedure text, target table, call signature and column list, and each doing its work
 * through the caller's IDataBridge. Every method first rejects a null bridge with
 * StoredProcedureException. It then fills a Hashtable of named parameter values and hands the
 * bridge a table name plus a filter string that names those values. The delete method runs through
 * ExecuteNonQuery with QueryType.Delete and passes on the bridge's affected count. The four read
 * methods run through ExecuteScan with an explicit column list and LockAction.NoLock, wrap the
 * returned DataTable in a new DataSet, and report its row count. Nothing is kept between calls, so
 * the methods can be called in any order.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;



namespace Sage.ELNETIA.FieldReportsData
{
	

	public partial class StoredProcedures
	{
		/// <summary>
		/// Deletes weather and site-condition rows only where every one of the twenty supplied
		/// columns equals the value the caller originally read; WTRWID is not part of the filter. A
		/// row that has changed in any one of those columns since it was read no longer satisfies
		/// the filter. In the call string each bracket pairs a type, a column, the Original tag and
		/// an @ name, in the same order as the method's parameters. When a column is added, keep
		/// the attributes, the parameter list, the Hashtable keys and the filter text in step.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWeatherSiteConditions_DELETE (@Original_WTID System.Double, @Original_WTFRID System.Double, @Original_WTFRTIM System.String, @Original_WTTOTIM System.String, @Original_WTWTHR System.String, @Original_WTPRCPT System.Double, @Original_WTPRUOM System.String, @Original_WTHMDTY System.String, @Original_WTWIND System.String, @Original_WTSKY System.String, @Original_WTTMP System.Double, @Original_WTTMUOM System.String, @Original_WTGDCDN System.String, @Original_WTCUST1 System.String, @Original_WTCUST2 System.DateTime, @Original_WTCUST3 System.Boolean, @Original_WTCUST4 System.Double, @Original_WTSTMP System.String, @Original_WTDSTMP System.DateTime, @Original_WTTSTMP System.DateTime) AS DELETE FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS WHERE WTID=@Original_WTID and WTFRID=@Original_WTFRID and WTFRTIM=@Original_WTFRTIM and WTTOTIM=@Original_WTTOTIM and WTWTHR=@Original_WTWTHR and WTPRCPT=@Original_WTPRCPT and WTPRUOM=@Original_WTPRUOM and WTHMDTY=@Original_WTHMDTY and WTWIND=@Original_WTWIND and WTSKY=@Original_WTSKY and WTTMP=@Original_WTTMP and WTTMUOM=@Original_WTTMUOM and WTGDCDN=@Original_WTGDCDN and WTCUST1=@Original_WTCUST1 and WTCUST2=@Original_WTCUST2 and WTCUST3=@Original_WTCUST3 and WTCUST4=@Original_WTCUST4 and WTSTMP=@Original_WTSTMP and WTDSTMP=@Original_WTDSTMP and WTTSTMP=@Original_WTTSTMP")]		
		[StoredProcedureTableName("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWeatherSiteConditions_DELETE " + "[!Double:WTID:Original:@Original_WTID], " + "[!Double:WTFRID:Original:@Original_WTFRID], " + "[!String:WTFRTIM:Original:@Original_WTFRTIM], " + "[!String:WTTOTIM:Original:@Original_WTTOTIM], " + "[!String:WTWTHR:Original:@Original_WTWTHR], " + "[!Double:WTPRCPT:Original:@Original_WTPRCPT], " + "[!String:WTPRUOM:Original:@Original_WTPRUOM], " + "[!String:WTHMDTY:Original:@Original_WTHMDTY], " + "[!String:WTWIND:Original:@Original_WTWIND], " + "[!String:WTSKY:Original:@Original_WTSKY], " + "[!Double:WTTMP:Original:@Original_WTTMP], " + "[!String:WTTMUOM:Original:@Original_WTTMUOM], " + "[!String:WTGDCDN:Original:@Original_WTGDCDN], " + "[!String:WTCUST1:Original:@Original_WTCUST1], " + "[!DateTime:WTCUST2:Original:@Original_WTCUST2], " + "[!Boolean:WTCUST3:Original:@Original_WTCUST3], " + "[!Double:WTCUST4:Original:@Original_WTCUST4], " + "[!String:WTSTMP:Original:@Original_WTSTMP], " + "[!DateTime:WTDSTMP:Original:@Original_WTDSTMP], " + "[!DateTime:WTTSTMP:Original:@Original_WTTSTMP]")]
		[StoredProcedureAliasInformation(
			new String [] {},
			new String [] {},
			new String [] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"},
			new String [] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
		public static void spPJFieldReportWeatherSiteConditions_DELETE(double __paramOriginal_WTID, double __paramOriginal_WTFRID, string __paramOriginal_WTFRTIM, string __paramOriginal_WTTOTIM, string __paramOriginal_WTWTHR, double __paramOriginal_WTPRCPT, string __paramOriginal_WTPRUOM, string __paramOriginal_WTHMDTY, string __paramOriginal_WTWIND, string __paramOriginal_WTSKY, double __paramOriginal_WTTMP, string __paramOriginal_WTTMUOM, string __paramOriginal_WTGDCDN, string __paramOriginal_WTCUST1, object __paramOriginal_WTCUST2, bool __paramOriginal_WTCUST3, double __paramOriginal_WTCUST4, string __paramOriginal_WTSTMP, object __paramOriginal_WTDSTMP, object __paramOriginal_WTTSTMP, IDataBridge dbconnection, out int recordsaffected)
		{
			// The null check runs before any parameter work, so a missing bridge surfaces as
			// StoredProcedureException("Bad Connection") rather than as a NullReferenceException
			// from the ExecuteNonQuery call below.
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
 		
			// Each key is spelled exactly like the token that names it in the filter string passed
			// to ExecuteNonQuery, for example __paramOriginal_WTID, so renaming one side means
			// renaming the other. A Hashtable looks up by key, so the order of the Add calls has
			// no effect, but adding the same key twice throws ArgumentException.
			System.Collections.Hashtable __parameters__ = new System.Collections.Hashtable();
			__parameters__.Add("__paramOriginal_WTID", __paramOriginal_WTID);

			__parameters__.Add("__paramOriginal_WTFRID", __paramOriginal_WTFRID);

			__parameters__.Add("__paramOriginal_WTFRTIM", __paramOriginal_WTFRTIM);

			__parameters__.Add("__paramOriginal_WTTOTIM", __paramOriginal_WTTOTIM);

			__parameters__.Add("__paramOriginal_WTWTHR", __paramOriginal_WTWTHR);

			__parameters__.Add("__paramOriginal_WTPRCPT", __paramOriginal_WTPRCPT);

			__parameters__.Add("__paramOriginal_WTPRUOM", __paramOriginal_WTPRUOM);

			__parameters__.Add("__paramOriginal_WTHMDTY", __paramOriginal_WTHMDTY);

			__parameters__.Add("__paramOriginal_WTWIND", __paramOriginal_WTWIND);

			__parameters__.Add("__paramOriginal_WTSKY", __paramOriginal_WTSKY);

			__parameters__.Add("__paramOriginal_WTTMP", __paramOriginal_WTTMP);

			__parameters__.Add("__paramOriginal_WTTMUOM", __paramOriginal_WTTMUOM);

			__parameters__.Add("__paramOriginal_WTGDCDN", __paramOriginal_WTGDCDN);

			__parameters__.Add("__paramOriginal_WTCUST1", __paramOriginal_WTCUST1);

			// WTCUST2, WTDSTMP and WTTSTMP arrive typed as object even though the call attribute
			// declares them DateTime, so whatever value the caller passes is stored in the table
			// as given.
			__parameters__.Add("__paramOriginal_WTCUST2", __paramOriginal_WTCUST2);

			__parameters__.Add("__paramOriginal_WTCUST3", __paramOriginal_WTCUST3);

			__parameters__.Add("__paramOriginal_WTCUST4", __paramOriginal_WTCUST4);

			__parameters__.Add("__paramOriginal_WTSTMP", __paramOriginal_WTSTMP);

			__parameters__.Add("__paramOriginal_WTDSTMP", __paramOriginal_WTDSTMP);

			__parameters__.Add("__paramOriginal_WTTSTMP", __paramOriginal_WTTSTMP);

			// Starts at zero; the out argument of ExecuteNonQuery then supplies the count the
			// caller receives.
			recordsaffected = 0;
			
			// The bridge receives the table name, the filter text, the parameter table, null in
			// the fourth position and QueryType.Delete. The affected count comes back through the
			// out argument and goes straight to this method's caller.
			dbconnection.ExecuteNonQuery(
				"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"					
				, @" WTID = __paramOriginal_WTID   AND   WTFRID = __paramOriginal_WTFRID   AND   WTFRTIM = __paramOriginal_WTFRTIM   AND   WTTOTIM = __paramOriginal_WTTOTIM   AND   WTWTHR = __paramOriginal_WTWTHR   AND   WTPRCPT = __paramOriginal_WTPRCPT   AND   WTPRUOM = __paramOriginal_WTPRUOM   AND   WTHMDTY = __paramOriginal_WTHMDTY   AND   WTWIND = __paramOriginal_WTWIND   AND   WTSKY = __paramOriginal_WTSKY   AND   WTTMP = __paramOriginal_WTTMP   AND   WTTMUOM = __paramOriginal_WTTMUOM   AND   WTGDCDN = __paramOriginal_WTGDCDN   AND   WTCUST1 = __paramOriginal_WTCUST1   AND   WTCUST2 = __paramOriginal_WTCUST2   AND   WTCUST3 = __paramOriginal_WTCUST3   AND   WTCUST4 = __paramOriginal_WTCUST4   AND   WTSTMP = __paramOriginal_WTSTMP   AND   WTDSTMP = __paramOriginal_WTDSTMP   AND   WTTSTMP = __paramOriginal_WTTSTMP "
				, __parameters__
				, null
				, 
				QueryType.Delete
				,  out recordsaffected);
				
		}
		/// <summary>
		/// Reads the weather and site-condition table with a fixed filter and no query parameters,
		/// returning 21 columns: the twenty used by the other weather methods plus WTRWID. The
		/// parameter, order-by and alias tables are therefore all sent empty. The call string has
		/// no bracketed arguments, which matches a method whose only inputs are the bridge and the
		/// out count.
		/// </summary>
		[StoredProcedureAliasInformation(
			new String [] {"WTID","WTFRID","WTFRTIM","WTTOTIM","WTWTHR","WTPRCPT","WTPRUOM","WTHMDTY","WTWIND","WTSKY","WTTMP","WTTMUOM","WTGDCDN","WTCUST1","WTCUST2","WTCUST3","WTCUST4","WTSTMP","WTDSTMP","WTTSTMP","WTRWID"},
			new String [] {"WTID","WTFRID","WTFRTIM","WTTOTIM","WTWTHR","WTPRCPT","WTPRUOM","WTHMDTY","WTWIND","WTSKY","WTTMP","WTTMUOM","WTGDCDN","WTCUST1","WTCUST2","WTCUST3","WTCUST4","WTSTMP","WTDSTMP","WTTSTMP","WTRWID"},
			new String [] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"},
			new String [] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWeatherSiteConditions_SCHEMA " + "")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWeatherSiteConditions_SCHEMA ()  AS SELECT WTID,WTFRID,WTFRTIM,WTTOTIM,WTWTHR,WTPRCPT,WTPRUOM,WTHMDTY,WTWIND,WTSKY,WTTMP,WTTMUOM,WTGDCDN,WTCUST1,WTCUST2,WTCUST3,WTCUST4,WTSTMP,WTDSTMP,WTTSTMP " + ",WTRWID" + " FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS WHERE _RNF_=-1,-1")]
		[StoredProcedureColumns(
			new String [] {"WTID", "WTFRID", "WTFRTIM", "WTTOTIM", "WTWTHR", "WTPRCPT", "WTPRUOM", "WTHMDTY", "WTWIND", "WTSKY", "WTTMP", "WTTMUOM", "WTGDCDN", "WTCUST1", "WTCUST2", "WTCUST3", "WTCUST4", "WTSTMP", "WTDSTMP", "WTTSTMP","WTRWID"})]
		public static DataSet spPJFieldReportWeatherSiteConditions_SCHEMA(IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			// A new DataSet is built on each call, and the scan table becomes its first table; the
			// later Tables[0] references depend on that.
			DataSet SCHEMAData = new DataSet();
 		
 		
			// The column list fixes which columns the scan returns and mirrors the
			// StoredProcedureColumns attribute above, in the same order, ending with WTRWID.
			StringCollection columnNames = new StringCollection();
			columnNames.Add("WTID");
			columnNames.Add("WTFRID");
			columnNames.Add("WTFRTIM");
			columnNames.Add("WTTOTIM");
			columnNames.Add("WTWTHR");
			columnNames.Add("WTPRCPT");
			columnNames.Add("WTPRUOM");
			columnNames.Add("WTHMDTY");
			columnNames.Add("WTWIND");
			columnNames.Add("WTSKY");
			columnNames.Add("WTTMP");
			columnNames.Add("WTTMUOM");
			columnNames.Add("WTGDCDN");
			columnNames.Add("WTCUST1");
			columnNames.Add("WTCUST2");
			columnNames.Add("WTCUST3");
			columnNames.Add("WTCUST4");
			columnNames.Add("WTSTMP");
			columnNames.Add("WTDSTMP");
			columnNames.Add("WTTSTMP");
			columnNames.Add("WTRWID");

			System.Collections.Hashtable __parameters__ = new System.Collections.Hashtable();
			System.Collections.Hashtable __orderby__ = new System.Collections.Hashtable();
			System.Collections.Hashtable __columnaliases__ = new System.Collections.Hashtable();
			recordsaffected = 0;

			DataTable dt_1 = null;
			
			// The filter text is passed exactly as written. No ordering entries are given, so any
			// row order comes from the bridge.
			dt_1 = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"
				, @" _RNF_ = -1,-1 "
				, __parameters__
				, __orderby__
				, columnNames
				, __columnaliases__
				, LockAction.NoLock
				, ""
				);
				
			SCHEMAData.Tables.Add(dt_1);
			// When the bridge returns a table, setting Sort to an empty string clears any sort on
			// its default view. The row count then becomes recordsaffected, so here it counts rows
			// read, not rows changed; a scan returning 3 rows yields recordsaffected = 3.
			if(dt_1 != null)
			{
				SCHEMAData.Tables[0].DefaultView.Sort = "";
				recordsaffected = SCHEMAData.Tables[0].Rows.Count;
			}
			return SCHEMAData;
		}
		/// <summary>
		/// Returns the weather and site-condition rows whose WTFRID equals the given field report
		/// id, with the twenty columns listed in the attributes and without WTRWID. The call string
		/// binds FieldReportId and WhereClause with the Default tag, in the same order as the
		/// method's first two parameters.
		/// </summary>
		[StoredProcedureColumns(
			new String [] {"WTID", "WTFRID", "WTFRTIM", "WTTOTIM", "WTWTHR", "WTPRCPT", "WTPRUOM", "WTHMDTY", "WTWIND", "WTSKY", "WTTMP", "WTTMUOM", "WTGDCDN", "WTCUST1", "WTCUST2", "WTCUST3", "WTCUST4", "WTSTMP", "WTDSTMP", "WTTSTMP"})]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWeatherSiteConditionsByFieldReportId (@FieldReportId Double, @WhereClause String) AS SELECT WTID,WTFRID,WTFRTIM,WTTOTIM,WTWTHR,WTPRCPT,WTPRUOM,WTHMDTY,WTWIND,WTSKY,WTTMP,WTTMUOM,WTGDCDN,WTCUST1,WTCUST2,WTCUST3,WTCUST4,WTSTMP,WTDSTMP,WTTSTMP FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS WHERE WTFRID = @FieldReportId")]
		[StoredProcedureTableName("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWeatherSiteConditionsByFieldReportId " + "[!Double:FieldReportId:Default:@FieldReportId], " + "[!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureAliasInformation(
			new String [] {"WTID","WTFRID","WTFRTIM","WTTOTIM","WTWTHR","WTPRCPT","WTPRUOM","WTHMDTY","WTWIND","WTSKY","WTTMP","WTTMUOM","WTGDCDN","WTCUST1","WTCUST2","WTCUST3","WTCUST4","WTSTMP","WTDSTMP","WTTSTMP"},
			new String [] {"WTID","WTFRID","WTFRTIM","WTTOTIM","WTWTHR","WTPRCPT","WTPRUOM","WTHMDTY","WTWIND","WTSKY","WTTMP","WTTMUOM","WTGDCDN","WTCUST1","WTCUST2","WTCUST3","WTCUST4","WTSTMP","WTDSTMP","WTTSTMP"},
			new String [] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"},
			new String [] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
		public static DataSet spPJFieldReportWeatherSiteConditionsByFieldReportId(double __paramFieldReportId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet SCHEMAData = new DataSet();
 		
 		
			// Twenty names, the same list and order as the StoredProcedureColumns attribute;
			// WTRWID is deliberately absent here, unlike the schema read.
			StringCollection columnNames = new StringCollection();
			columnNames.Add("WTID");
			columnNames.Add("WTFRID");
			columnNames.Add("WTFRTIM");
			columnNames.Add("WTTOTIM");
			columnNames.Add("WTWTHR");
			columnNames.Add("WTPRCPT");
			columnNames.Add("WTPRUOM");
			columnNames.Add("WTHMDTY");
			columnNames.Add("WTWIND");
			columnNames.Add("WTSKY");
			columnNames.Add("WTTMP");
			columnNames.Add("WTTMUOM");
			columnNames.Add("WTGDCDN");
			columnNames.Add("WTCUST1");
			columnNames.Add("WTCUST2");
			columnNames.Add("WTCUST3");
			columnNames.Add("WTCUST4");
			columnNames.Add("WTSTMP");
			columnNames.Add("WTDSTMP");
			columnNames.Add("WTTSTMP");

			// __paramFieldReportId is the key that the filter text below refers to by name,
			// following the same naming rule as in the delete method.
			System.Collections.Hashtable __parameters__ = new System.Collections.Hashtable();
			__parameters__.Add("__paramFieldReportId", __paramFieldReportId);

			__parameters__.Add("__paramWhereClause", __paramWhereClause);

			System.Collections.Hashtable __orderby__ = new System.Collections.Hashtable();
			System.Collections.Hashtable __columnaliases__ = new System.Collections.Hashtable();
			recordsaffected = 0;

			DataTable dt_1 = null;
			
			// Any number of rows may carry the same WTFRID. If 2 rows match the id, the returned
			// table holds 2 rows and recordsaffected becomes 2.
			dt_1 = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"
				, @" WTFRID = __paramFieldReportId "
				, __parameters__
				, __orderby__
				, columnNames
				, __columnaliases__
				, LockAction.NoLock
				, ""
				);
				
			// The same wrapping as in the schema read: the scan table becomes Tables[0], its
			// default view sort is cleared, and its row count is reported.
			SCHEMAData.Tables.Add(dt_1);
			if(dt_1 != null)
			{
				SCHEMAData.Tables[0].DefaultView.Sort = "";
				recordsaffected = SCHEMAData.Tables[0].Rows.Count;
			}
			return SCHEMAData;
		}
		/// <summary>
		/// Fetches rows by WTID instead of by field report. Otherwise it is built the same way as
		/// the field-report lookup: the same twenty columns, empty order-by and alias tables,
		/// NoLock, and the same DataSet wrapping. The call string binds Id and WhereClause with the
		/// Default tag.
		/// </summary>
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWeatherSiteConditionsById " + "[!Double:Id:Default:@Id], " + "[!String:WhereClause:Default:@WhereClause]")]		
		[StoredProcedureTableName("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")]
		[StoredProcedureAliasInformation(
			new String [] {"WTID","WTFRID","WTFRTIM","WTTOTIM","WTWTHR","WTPRCPT","WTPRUOM","WTHMDTY","WTWIND","WTSKY","WTTMP","WTTMUOM","WTGDCDN","WTCUST1","WTCUST2","WTCUST3","WTCUST4","WTSTMP","WTDSTMP","WTTSTMP"},
			new String [] {"WTID","WTFRID","WTFRTIM","WTTOTIM","WTWTHR","WTPRCPT","WTPRUOM","WTHMDTY","WTWIND","WTSKY","WTTMP","WTTMUOM","WTGDCDN","WTCUST1","WTCUST2","WTCUST3","WTCUST4","WTSTMP","WTDSTMP","WTTSTMP"},
			new String [] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"},
			new String [] {"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"})]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWeatherSiteConditionsById (@Id Double, @WhereClause String) AS SELECT WTID,WTFRID,WTFRTIM,WTTOTIM,WTWTHR,WTPRCPT,WTPRUOM,WTHMDTY,WTWIND,WTSKY,WTTMP,WTTMUOM,WTGDCDN,WTCUST1,WTCUST2,WTCUST3,WTCUST4,WTSTMP,WTDSTMP,WTTSTMP FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS WHERE WTID = @Id")]
		[StoredProcedureColumns(
			new String [] {"WTID", "WTFRID", "WTFRTIM", "WTTOTIM", "WTWTHR", "WTPRCPT", "WTPRUOM", "WTHMDTY", "WTWIND", "WTSKY", "WTTMP", "WTTMUOM", "WTGDCDN", "WTCUST1", "WTCUST2", "WTCUST3", "WTCUST4", "WTSTMP", "WTDSTMP", "WTTSTMP"})]		
		public static DataSet spPJFieldReportWeatherSiteConditionsById(double __paramId, string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet SCHEMAData = new DataSet();
 		
 		
			// Twenty names matching the attribute list; keep this list and the
			// StoredProcedureColumns attribute identical when adding a column.
			StringCollection columnNames = new StringCollection();
			columnNames.Add("WTID");
			columnNames.Add("WTFRID");
			columnNames.Add("WTFRTIM");
			columnNames.Add("WTTOTIM");
			columnNames.Add("WTWTHR");
			columnNames.Add("WTPRCPT");
			columnNames.Add("WTPRUOM");
			columnNames.Add("WTHMDTY");
			columnNames.Add("WTWIND");
			columnNames.Add("WTSKY");
			columnNames.Add("WTTMP");
			columnNames.Add("WTTMUOM");
			columnNames.Add("WTGDCDN");
			columnNames.Add("WTCUST1");
			columnNames.Add("WTCUST2");
			columnNames.Add("WTCUST3");
			columnNames.Add("WTCUST4");
			columnNames.Add("WTSTMP");
			columnNames.Add("WTDSTMP");
			columnNames.Add("WTTSTMP");

			System.Collections.Hashtable __parameters__ = new System.Collections.Hashtable();
			// The key __paramId is the token that the filter text WTID = __paramId names.
			__parameters__.Add("__paramId", __paramId);

			__parameters__.Add("__paramWhereClause", __paramWhereClause);

			System.Collections.Hashtable __orderby__ = new System.Collections.Hashtable();
			System.Collections.Hashtable __columnaliases__ = new System.Collections.Hashtable();
			recordsaffected = 0;

			DataTable dt_1 = null;
			
			// Only rows whose WTID equals the given id pass the filter. A lookup that matches one
			// row gives recordsaffected = 1.
			dt_1 = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"
				, @" WTID = __paramId "
				, __parameters__
				, __orderby__
				, columnNames
				, __columnaliases__
				, LockAction.NoLock
				, ""
				);
				
			// The scan table becomes Tables[0] of the new DataSet, and its row count is what the
			// caller receives.
			SCHEMAData.Tables.Add(dt_1);
			if(dt_1 != null)
			{
				SCHEMAData.Tables[0].DefaultView.Sort = "";
				recordsaffected = SCHEMAData.Tables[0].Rows.Count;
			}
			return SCHEMAData;
		}
		/// <summary>
		/// Reads the work-activity table, a different table from the rest of this file, returning
		/// seventeen columns from WRID through WRTSTMP. Its only input besides the bridge is the
		/// WhereClause value, which the call string binds with the Default tag.
		/// </summary>
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spPJFieldReportWorkActivity (@WhereClause String) AS SELECT WRID,WRFRID,WRSTDT,WRENDDT,WRDESC,WREXTRA,WRCC,WRCAT,WRPCTCP,WRPRUNT,WRCUST1,WRCUST2,WRCUST3,WRCUST4,WRSTMP,WRDSTMP,WRTSTMP FROM PJF_FIELDREPORTS_WORK_ACTIVITIES")]
		[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll;Sage.ELNETIA.FieldReportsData.StoredProcedures;spPJFieldReportWorkActivity " + "[!String:WhereClause:Default:@WhereClause]")]
		[StoredProcedureAliasInformation(
			new String [] {"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"},
			new String [] {"WRID","WRFRID","WRSTDT","WRENDDT","WRDESC","WREXTRA","WRCC","WRCAT","WRPCTCP","WRPRUNT","WRCUST1","WRCUST2","WRCUST3","WRCUST4","WRSTMP","WRDSTMP","WRTSTMP"},
			new String [] {"PJF_FIELDREPORTS_WORK_ACTIVITIES"},
			new String [] {"PJF_FIELDREPORTS_WORK_ACTIVITIES"})]
		[StoredProcedureColumns(
			new String [] {"WRID", "WRFRID", "WRSTDT", "WRENDDT", "WRDESC", "WREXTRA", "WRCC", "WRCAT", "WRPCTCP", "WRPRUNT", "WRCUST1", "WRCUST2", "WRCUST3", "WRCUST4", "WRSTMP", "WRDSTMP", "WRTSTMP"})]
		[StoredProcedureTableName("PJF_FIELDREPORTS_WORK_ACTIVITIES")]
		public static DataSet spPJFieldReportWorkActivity(string __paramWhereClause, IDataBridge dbconnection, out int recordsaffected)
		{
			if(dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			
			DataSet SCHEMAData = new DataSet();
 		
 		
			// Seventeen names in the same order as the StoredProcedureColumns attribute; the scan
			// returns exactly these columns.
			StringCollection columnNames = new StringCollection();
			columnNames.Add("WRID");
			columnNames.Add("WRFRID");
			columnNames.Add("WRSTDT");
			columnNames.Add("WRENDDT");
			columnNames.Add("WRDESC");
			columnNames.Add("WREXTRA");
			columnNames.Add("WRCC");
			columnNames.Add("WRCAT");
			columnNames.Add("WRPCTCP");
			columnNames.Add("WRPRUNT");
			columnNames.Add("WRCUST1");
			columnNames.Add("WRCUST2");
			columnNames.Add("WRCUST3");
			columnNames.Add("WRCUST4");
			columnNames.Add("WRSTMP");
			columnNames.Add("WRDSTMP");
			columnNames.Add("WRTSTMP");

			// The WhereClause value is stored under the same key spelling used by the weather
			// methods.
			System.Collections.Hashtable __parameters__ = new System.Collections.Hashtable();
			__parameters__.Add("__paramWhereClause", __paramWhereClause);

			System.Collections.Hashtable __orderby__ = new System.Collections.Hashtable();
			System.Collections.Hashtable __columnaliases__ = new System.Collections.Hashtable();
			recordsaffected = 0;

			DataTable dt_1 = null;
			
			// The filter text is empty, in line with the original query text, which has no WHERE
			// clause.
			dt_1 = dbconnection.ExecuteScan(
				"PJF_FIELDREPORTS_WORK_ACTIVITIES"
				, @""
				, __parameters__
				, __orderby__
				, columnNames
				, __columnaliases__
				, LockAction.NoLock
				, ""
				);
				
			// The same DataSet wrapping as the other reads, so recordsaffected here is the number
			// of work-activity rows the scan returned.
			SCHEMAData.Tables.Add(dt_1);
			if(dt_1 != null)
			{
				SCHEMAData.Tables[0].DefaultView.Sort = "";
				recordsaffected = SCHEMAData.Tables[0].Rows.Count;
			}
			return SCHEMAData;
		}
	}
}

using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsData
{
  /// <summary>
  /// This class is auto generated. 
  /// Modifications to this code will be overwritten. 
  /// Last Generated.  IST : 12/20/2019 4:30:47 PM
  /// </summary>
	public partial class StoredProcedures
	{
		#region spAddOnsForChangeRequest
		/// <summary>
    /// This method executes a scan through the supplied data bridge.
    /// This method allows the user to perform a select
    /// on the PJD_DOCUMENT_ADD_ON table. 
    /// </summary>
	/// <param name="__paramchangeRequestID">Param will be converted to type OleDbType.Double</param>
	/// <param name="dbconnection">The user supplies a valid data bridge object as an argument</param>
	/// <param name="recordsaffected">Number of records selected by the query</param>
	/// <returns>DataSet with valid filled table or a DataSet with an empty table on error or if no records were found</returns>
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spAddOnsForChangeRequest (@changeRequestID System.Double) AS SELECT * FROM PJD_DOCUMENT_ADD_ON WHERE ACEID=@changeRequestID and _PUSHDOWN_=2")]
	[StoredProcedureColumns(new string[] { "*" })]
	[StoredProcedureTableName("PJD_DOCUMENT_ADD_ON")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAddOnsForChangeRequest [!Double:changeRequestID:Default:@changeRequestID]")]
	[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_ADD_ON" }, new string[] { "PJD_DOCUMENT_ADD_ON" })]
	public static DataSet spAddOnsForChangeRequest(double __paramchangeRequestID, IDataBridge dbconnection, out int recordsaffected	)
	{
      // A null bridge is rejected before any parameter table is built. Nothing is read, and
      // recordsaffected is never assigned because the method exits by throwing.
      if( dbconnection == null )
      {
        throw new StoredProcedureException("Bad Connection");
      }

      DataSet dataSet = new DataSet();
      // The collection is left empty, and it is passed as the column list for the scan.
      StringCollection columnsSelected = new StringCollection();
      
      // Keys in this table must match the names written into the condition string.
      Hashtable sqlWhereParameters = new Hashtable();
      // This is the only value the condition below refers to. No other key is needed because the
      // _PUSHDOWN_ value of 2 is written directly into the text.
      sqlWhereParameters.Add("__paramchangeRequestID", __paramchangeRequestID);

      
	      // This table is left empty for a scan, because no column values are written.
	      Hashtable parametersToBeCoerced = new Hashtable();

		// This table is passed empty, because the condition only uses sqlWhereParameters.
		Hashtable sqlParameters = new Hashtable();
      // The out parameter is set before the scan. This means it already holds 0 if the bridge
      // returns no table.
      recordsaffected = 0;
      DataTable results = null;

	  
      // The condition names the parameter key __paramchangeRequestID exactly as it was added to
      // sqlWhereParameters, so the key and the text must change together. The change request id is
      // matched against ACEID, and only rows whose _PUSHDOWN_ is 2 are returned.
      results = dbconnection.ExecuteScan("PJD_DOCUMENT_ADD_ON"," ACEID = __paramchangeRequestID   AND   _PUSHDOWN_ = 2 ", sqlWhereParameters, parametersToBeCoerced, columnsSelected, sqlParameters, LockAction.None, "");
      dataSet.Tables.Add( results );

      if( results != null )
      {
        // The sort is cleared so the default view keeps the order in which the bridge returned the
        // rows.
        dataSet.Tables[0].DefaultView.Sort = "";
        // The count is taken from the rows actually filled into the table. If the scan returned no
        // table, the value stays at 0.
        recordsaffected = dataSet.Tables[0].Rows.Count;
      }

      // The caller gets the data set even when the bridge returned no rows.
      return dataSet;

    }
    #endregion


	#region spAllAddOns

		/// <summary>
    /// This method executes a scan through the supplied data bridge.
    /// This method allows the user to perform a select
    /// on the PJD_DOCUMENT_ADD_ON table. 
    /// </summary>

	/// <param name="dbconnection">The user supplies a valid data bridge object as an argument</param>
	/// <param name="recordsaffected">Number of records selected by the query</param>
	/// <returns>DataSet with valid filled table or a DataSet with an empty table on error or if no records were found</returns>
    [StoredProcedureColumns(new string[] { "*" })]
	[StoredProcedureTableName("PJD_DOCUMENT_ADD_ON")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllAddOns ")]
	[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_ADD_ON" }, new string[] { "PJD_DOCUMENT_ADD_ON" })]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllAddOns() AS SELECT * FROM PJD_DOCUMENT_ADD_ON")]
	public static DataSet spAllAddOns( IDataBridge dbconnection, out int recordsaffected	)
	{
      // A null bridge fails here with StoredProcedureException before any work is done.
      if( dbconnection == null )
      {
        throw new StoredProcedureException("Bad Connection");
      }

      DataSet dataSet = new DataSet();
      // The column collection stays empty for the scan.
      StringCollection columnsSelected = new StringCollection();
      
      // This table stays empty because the scan has no condition.
      Hashtable sqlWhereParameters = new Hashtable();
      
	      // This table stays empty because a scan writes no values.
	      Hashtable parametersToBeCoerced = new Hashtable();

		// This table is passed empty, because there is no condition to fill it.
		Hashtable sqlParameters = new Hashtable();
      // The out parameter starts at 0, and it keeps that value when the scan returns no table.
      recordsaffected = 0;
      DataTable results = null;

	  
      // An empty condition reads the whole table. Unlike the per-request scan, there is no
      // _PUSHDOWN_ filter here, so rows with any _PUSHDOWN_ value are included.
      results = dbconnection.ExecuteScan("PJD_DOCUMENT_ADD_ON","", sqlWhereParameters, parametersToBeCoerced, columnsSelected, sqlParameters, LockAction.None, "");
      dataSet.Tables.Add( results );

      if( results != null )
      {
        // Clearing the sort keeps the view in the order in which the rows were read.
        dataSet.Tables[0].DefaultView.Sort = "";
        // The count comes from the filled table, so an empty table gives 0.
        recordsaffected = dataSet.Tables[0].Rows.Count;
      }

      // The caller gets the data set together with the count that was set above.
      return dataSet;

    }
    #endregion


	#region spAllAddOns_DELETE

		/// <summary>
    /// This method executes a non-query through the supplied data bridge.
    /// This method allows the user to perform a delete
    /// on the PJD_DOCUMENT_ADD_ON table. 
    /// </summary>

	/// <param name="__paramOriginal_AINDEX">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_AJOBID">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_ACN">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramOriginal_ACNI">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramOriginal_AJOB">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramOriginal_AEXTRA">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramOriginal_ACSTCOD">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramOriginal_ACAT">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramOriginal_ACEID">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_ASEQ">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_ADESC">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramOriginal_ATYPE">Param will be converted to type OleDbType.SmallInt</param>
	/// <param name="__paramOriginal_ABASE">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_APCT">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_AAMT">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_ALABOR">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_AMAT">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_ASUB">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_AEQ">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_AOV">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_AOT">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_ACUMUL">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_ACBASE">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_ACTPCT">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_ACTAMT">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramOriginal_AEFCN">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_AUB">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_AUCB">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_AUA">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_AUCA">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramOriginal_ALSST">Param will be converted to type OleDbType.SmallInt</param>
	/// <param name="__paramOriginal_AELSST">Param will be converted to type OleDbType.SmallInt</param>
	/// <param name="__paramOriginal_AOPSTP">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramOriginal_ADTSTP">Param will be converted to type OleDbType.Date.  This parameter can contain null values.</param>
	/// <param name="__paramOriginal_ATMSTP">Param will be converted to type OleDbType.Date.  This parameter can contain null values.</param>
	/// <param name="dbconnection">The user supplies a valid data bridge object as an argument</param>
	/// <param name="recordsaffected">Number of records deleted by the query</param>
	/// <returns>void</returns>
    [StoredProcedureTableName("PJD_DOCUMENT_ADD_ON")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllAddOns_DELETE [!Double:AINDEX:Original:@Original_AINDEX], [!Double:AJOBID:Original:@Original_AJOBID], [!String:ACN:Original:@Original_ACN], [!String:ACNI:Original:@Original_ACNI], [!String:AJOB:Original:@Original_AJOB], [!String:AEXTRA:Original:@Original_AEXTRA], [!String:ACSTCOD:Original:@Original_ACSTCOD], [!String:ACAT:Original:@Original_ACAT], [!Double:ACEID:Original:@Original_ACEID], [!Double:ASEQ:Original:@Original_ASEQ], [!String:ADESC:Original:@Original_ADESC], [!Int16:ATYPE:Original:@Original_ATYPE], [!Double:ABASE:Original:@Original_ABASE], [!Double:APCT:Original:@Original_APCT], [!Double:AAMT:Original:@Original_AAMT], [!Boolean:ALABOR:Original:@Original_ALABOR], [!Boolean:AMAT:Original:@Original_AMAT], [!Boolean:ASUB:Original:@Original_ASUB], [!Boolean:AEQ:Original:@Original_AEQ], [!Boolean:AOV:Original:@Original_AOV], [!Boolean:AOT:Original:@Original_AOT], [!Boolean:ACUMUL:Original:@Original_ACUMUL], [!Double:ACBASE:Original:@Original_ACBASE], [!Double:ACTPCT:Original:@Original_ACTPCT], [!Double:ACTAMT:Original:@Original_ACTAMT], [!Boolean:AEFCN:Original:@Original_AEFCN], [!Boolean:AUB:Original:@Original_AUB], [!Boolean:AUCB:Original:@Original_AUCB], [!Boolean:AUA:Original:@Original_AUA], [!Boolean:AUCA:Original:@Original_AUCA], [!Int16:ALSST:Original:@Original_ALSST], [!Int16:AELSST:Original:@Original_AELSST], [!String:AOPSTP:Original:@Original_AOPSTP], [!DateTime:ADTSTP:Original:@Original_ADTSTP], [!DateTime:ATMSTP:Original:@Original_ATMSTP]")]
	[StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJD_DOCUMENT_ADD_ON" }, new string[] { "PJD_DOCUMENT_ADD_ON" })]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllAddOns_DELETE (@Original_AINDEX System.Double, @Original_AJOBID System.Double, @Original_ACN System.String, @Original_ACNI System.String, @Original_AJOB System.String, @Original_AEXTRA System.String, @Original_ACSTCOD System.String, @Original_ACAT System.String, @Original_ACEID System.Double, @Original_ASEQ System.Double, @Original_ADESC System.String, @Original_ATYPE System.Int16, @Original_ABASE System.Double, @Original_APCT System.Double, @Original_AAMT System.Double, @Original_ALABOR System.Boolean, @Original_AMAT System.Boolean, @Original_ASUB System.Boolean, @Original_AEQ System.Boolean, @Original_AOV System.Boolean, @Original_AOT System.Boolean, @Original_ACUMUL System.Boolean, @Original_ACBASE System.Double, @Original_ACTPCT System.Double, @Original_ACTAMT System.Double, @Original_AEFCN System.Boolean, @Original_AUB System.Boolean, @Original_AUCB System.Boolean, @Original_AUA System.Boolean, @Original_AUCA System.Boolean, @Original_ALSST System.Int16, @Original_AELSST System.Int16, @Original_AOPSTP System.String, @Original_ADTSTP System.DateTime, @Original_ATMSTP System.DateTime) AS DELETE FROM PJD_DOCUMENT_ADD_ON WHERE AINDEX=@Original_AINDEX and AOPSTP=@Original_AOPSTP and ADTSTP=@Original_ADTSTP and ATMSTP=@Original_ATMSTP and _PUSHDOWN_=2")]
	public static void spAllAddOns_DELETE( double __paramOriginal_AINDEX, double __paramOriginal_AJOBID, string __paramOriginal_ACN, string __paramOriginal_ACNI, string __paramOriginal_AJOB, string __paramOriginal_AEXTRA, string __paramOriginal_ACSTCOD, string __paramOriginal_ACAT, double __paramOriginal_ACEID, double __paramOriginal_ASEQ, string __paramOriginal_ADESC, Int16 __paramOriginal_ATYPE, double __paramOriginal_ABASE, double __paramOriginal_APCT, double __paramOriginal_AAMT, bool __paramOriginal_ALABOR, bool __paramOriginal_AMAT, bool __paramOriginal_ASUB, bool __paramOriginal_AEQ, bool __paramOriginal_AOV, bool __paramOriginal_AOT, bool __paramOriginal_ACUMUL, double __paramOriginal_ACBASE, double __paramOriginal_ACTPCT, double __paramOriginal_ACTAMT, bool __paramOriginal_AEFCN, bool __paramOriginal_AUB, bool __paramOriginal_AUCB, bool __paramOriginal_AUA, bool __paramOriginal_AUCA, Int16 __paramOriginal_ALSST, Int16 __paramOriginal_AELSST, string __paramOriginal_AOPSTP, object __paramOriginal_ADTSTP, object __paramOriginal_ATMSTP,
 IDataBridge dbconnection, out int recordsaffected	)
		{
      // A null bridge throws before anything is deleted.
      if( dbconnection == null )
      {
        throw new StoredProcedureException("Bad Connection");
      }

      


      Hashtable sqlWhereParameters = new Hashtable();
      // Each key here is the __param name used in the delete condition below. Hashtable.Add throws
      // on a duplicate key, so every name must stay unique.
      sqlWhereParameters.Add("__paramOriginal_AINDEX",__paramOriginal_AINDEX);sqlWhereParameters.Add("__paramOriginal_AJOBID",__paramOriginal_AJOBID);sqlWhereParameters.Add("__paramOriginal_ACN",__paramOriginal_ACN);sqlWhereParameters.Add("__paramOriginal_ACNI",__paramOriginal_ACNI);sqlWhereParameters.Add("__paramOriginal_AJOB",__paramOriginal_AJOB);sqlWhereParameters.Add("__paramOriginal_AEXTRA",__paramOriginal_AEXTRA);sqlWhereParameters.Add("__paramOriginal_ACSTCOD",__paramOriginal_ACSTCOD);sqlWhereParameters.Add("__paramOriginal_ACAT",__paramOriginal_ACAT);sqlWhereParameters.Add("__paramOriginal_ACEID",__paramOriginal_ACEID);sqlWhereParameters.Add("__paramOriginal_ASEQ",__paramOriginal_ASEQ);sqlWhereParameters.Add("__paramOriginal_ADESC",__paramOriginal_ADESC);sqlWhereParameters.Add("__paramOriginal_ATYPE",__paramOriginal_ATYPE);sqlWhereParameters.Add("__paramOriginal_ABASE",__paramOriginal_ABASE);sqlWhereParameters.Add("__paramOriginal_APCT",__paramOriginal_APCT);sqlWhereParameters.Add("__paramOriginal_AAMT",__paramOriginal_AAMT);sqlWhereParameters.Add("__paramOriginal_ALABOR",__paramOriginal_ALABOR);sqlWhereParameters.Add("__paramOriginal_AMAT",__paramOriginal_AMAT);sqlWhereParameters.Add("__paramOriginal_ASUB",__paramOriginal_ASUB);sqlWhereParameters.Add("__paramOriginal_AEQ",__paramOriginal_AEQ);sqlWhereParameters.Add("__paramOriginal_AOV",__paramOriginal_AOV);sqlWhereParameters.Add("__paramOriginal_AOT",__paramOriginal_AOT);sqlWhereParameters.Add("__paramOriginal_ACUMUL",__paramOriginal_ACUMUL);sqlWhereParameters.Add("__paramOriginal_ACBASE",__paramOriginal_ACBASE);sqlWhereParameters.Add("__paramOriginal_ACTPCT",__paramOriginal_ACTPCT);sqlWhereParameters.Add("__paramOriginal_ACTAMT",__paramOriginal_ACTAMT);sqlWhereParameters.Add("__paramOriginal_AEFCN",__paramOriginal_AEFCN);sqlWhereParameters.Add("__paramOriginal_AUB",__paramOriginal_AUB);sqlWhereParameters.Add("__paramOriginal_AUCB",__paramOriginal_AUCB);sqlWhereParameters.Add("__paramOriginal_AUA",__paramOriginal_AUA);sqlWhereParameters.Add("__paramOriginal_AUCA",__paramOriginal_AUCA);sqlWhereParameters.Add("__paramOriginal_ALSST",__paramOriginal_ALSST);sqlWhereParameters.Add("__paramOriginal_AELSST",__paramOriginal_AELSST);sqlWhereParameters.Add("__paramOriginal_AOPSTP",__paramOriginal_AOPSTP);sqlWhereParameters.Add("__paramOriginal_ADTSTP",__paramOriginal_ADTSTP);sqlWhereParameters.Add("__paramOriginal_ATMSTP",__paramOriginal_ATMSTP);
      
// The value is reset to 0, and the bridge then overwrites it through its out parameter with the
// number of rows deleted.
recordsaffected = 0;
      
// Only four values decide which row is deleted: AINDEX together with the AOPSTP, ADTSTP and ATMSTP
// stamp values, limited to rows where _PUSHDOWN_ is 2. The other thirty-one entries are placed in
// the parameter table but are not named in the condition text, so a row whose other columns differ
// from the values passed is still deleted as long as those four match. If the stored stamp no
// longer equals the value passed, no row matches and recordsaffected comes back as 0 rather than
// raising an error. Callers that treat a zero count as a conflict rely on this behaviour.
dbconnection.ExecuteNonQuery("PJD_DOCUMENT_ADD_ON",
   " AINDEX = __paramOriginal_AINDEX   AND   " +
   "AOPSTP = __paramOriginal_AOPSTP   AND   " +
   "ADTSTP = __paramOriginal_ADTSTP   AND   " +
   "ATMSTP = __paramOriginal_ATMSTP   AND   " +
   "_PUSHDOWN_ = 2 ",
   sqlWhereParameters,
   null, QueryType.Delete, out recordsaffected);

    }
        #endregion


	#region spAllAddOns_INSERT

		/// <summary>
    /// This method executes a non-query through the supplied data bridge.
    /// This method allows the user to perform an Insert
    /// on the PJD_DOCUMENT_ADD_ON table. 
    /// </summary>

	/// <param name="__paramAINDEX">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramAJOBID">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramACN">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramACNI">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramAJOB">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramAEXTRA">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramACSTCOD">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramACAT">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramACEID">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramASEQ">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramADESC">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramATYPE">Param will be converted to type OleDbType.SmallInt</param>
	/// <param name="__paramABASE">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramAPCT">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramAAMT">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramALABOR">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramAMAT">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramASUB">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramAEQ">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramAOV">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramAOT">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramACUMUL">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramACBASE">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramACTPCT">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramACTAMT">Param will be converted to type OleDbType.Double</param>
	/// <param name="__paramAEFCN">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramAUB">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramAUCB">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramAUA">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramAUCA">Param will be converted to type OleDbType.Boolean</param>
	/// <param name="__paramALSST">Param will be converted to type OleDbType.SmallInt</param>
	/// <param name="__paramAELSST">Param will be converted to type OleDbType.SmallInt</param>
	/// <param name="__paramAOPSTP">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="__paramADTSTP">Param will be converted to type OleDbType.Date.  This parameter can contain null values.</param>
	/// <param name="__paramATMSTP">Param will be converted to type OleDbType.Date.  This parameter can contain null values.</param>
	/// <param name="__paramARWID">Param will be converted to type OleDbType.VarWChar</param>
	/// <param name="dbconnection">The user supplies a valid data bridge object as an argument</param>
	/// <param name="recordsaffected">Number of records inserted by the query</param>
	/// <returns>DataTable with the returned columns, or null if none were returned</returns>
    [StoredProcedureOriginalQuery("CREATE PROCEDURE spAllAddOns_INSERT (@AINDEX System.Double, @AJOBID System.Double, @ACN System.String, @ACNI System.String, @AJOB System.String, @AEXTRA System.String, @ACSTCOD System.String, @ACAT System.String, @ACEID System.Double, @ASEQ System.Double, @ADESC System.String, @ATYPE System.Int16, @ABASE System.Double, @APCT System.Double, @AAMT System.Double, @ALABOR System.Boolean, @AMAT System.Boolean, @ASUB System.Boolean, @AEQ System.Boolean, @AOV System.Boolean, @AOT System.Boolean, @ACUMUL System.Boolean, @ACBASE System.Double, @ACTPCT System.Double, @ACTAMT System.Double, @AEFCN System.Boolean, @AUB System.Boolean, @AUCB System.Boolean, @AUA System.Boolean, @AUCA System.Boolean, @ALSST System.Int16, @AELSST System.Int16, @AOPSTP System.String, @ADTSTP System.DateTime, @ATMSTP System.DateTime, @ARWID System.String) AS INSERT INTO PJD_DOCUMENT_ADD_ON (AINDEX, AJOBID, ACN, ACNI, AJOB, AEXTRA, ACSTCOD, ACAT, ACEID, ASEQ, ADESC, ATYPE, ABASE, APCT, AAMT, ALABOR, AMAT, ASUB, AEQ, AOV, AOT, ACUMUL, ACBASE, ACTPCT, ACTAMT, AEFCN, AUB, AUCB, AUA, AUCA, ALSST, AELSST, AOPSTP, ADTSTP, ATMSTP, ARWID) VALUES(@AINDEX, @AJOBID, @ACN, @ACNI, @AJOB, @AEXTRA, @ACSTCOD, @ACAT, @ACEID, @ASEQ, @ADESC, @ATYPE, @ABASE, @APCT, @AAMT, @ALABOR, @AMAT, @ASUB, @AEQ, @AOV, @AOT, @ACUMUL, @ACBASE, @ACTPCT, @ACTAMT, @AEFCN, @AUB, @AUCB, @AUA, @AUCA, @ALSST, @AELSST, @AOPSTP, @ADTSTP, @ATMSTP, @ARWID)")]
	[StoredProcedureTableName("PJD_DOCUMENT_ADD_ON")]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllAddOns_INSERT [!Double:AINDEX:Default:@AINDEX], [!Double:AJOBID:Default:@AJOBID], [!String:ACN:Default:@ACN], [!String:ACNI:Default:@ACNI], [!String:AJOB:Default:@AJOB], [!String:AEXTRA:Default:@AEXTRA], [!String:ACSTCOD:Default:@ACSTCOD], [!String:ACAT:Default:@ACAT], [!Double:ACEID:Default:@ACEID], [!Double:ASEQ:Default:@ASEQ], [!String:ADESC:Default:@ADESC], [!Int16:ATYPE:Default:@ATYPE], [!Double:ABASE:Default:@ABASE], [!Double:APCT:Default:@APCT], [!Double:AAMT:Default:@AAMT], [!Boolean:ALABOR:Default:@ALABOR], [!Boolean:AMAT:Default:@AMAT], [!Boolean:ASUB:Default:@ASUB], [!Boolean:AEQ:Default:@AEQ], [!Boolean:AOV:Default:@AOV], [!Boolean:AOT:Default:@AOT], [!Boolean:ACUMUL:Default:@ACUMUL], [!Double:ACBASE:Default:@ACBASE], [!Double:ACTPCT:Default:@ACTPCT], [!Double:ACTAMT:Default:@ACTAMT], [!Boolean:AEFCN:Default:@AEFCN], [!Boolean:AUB:Default:@AUB], [!Boolean:AUCB:Default:@AUCB], [!Boolean:AUA:Default:@AUA], [!Boolean:AUCA:Default:@AUCA], [!Int16:ALSST:Default:@ALSST], [!Int16:AELSST:Default:@AELSST], [!String:AOPSTP:Default:@AOPSTP], [!DateTime:ADTSTP:Default:@ADTSTP], [!DateTime:ATMSTP:Default:@ATMSTP], [!String:ARWID:Default:@ARWID]")]
	[StoredProcedureAliasInformation(new string[] { }, new string[] { }, new string[] { "PJD_DOCUMENT_ADD_ON" }, new string[] { "PJD_DOCUMENT_ADD_ON" })]
	
	public static DataTable spAllAddOns_INSERT( double __paramAINDEX, double __paramAJOBID, string __paramACN, string __paramACNI, string __paramAJOB, string __paramAEXTRA, string __paramACSTCOD, string __paramACAT, double __paramACEID, double __paramASEQ, string __paramADESC, Int16 __paramATYPE, double __paramABASE, double __paramAPCT, double __paramAAMT, bool __paramALABOR, bool __paramAMAT, bool __paramASUB, bool __paramAEQ, bool __paramAOV, bool __paramAOT, bool __paramACUMUL, double __paramACBASE, double __paramACTPCT, double __paramACTAMT, bool __paramAEFCN, bool __paramAUB, bool __paramAUCB, bool __paramAUA, bool __paramAUCA, Int16 __paramALSST, Int16 __paramAELSST, string __paramAOPSTP, object __paramADTSTP, object __paramATMSTP, string __paramARWID,
 IDataBridge dbconnection, out int recordsaffected)
		{
      // A null bridge throws before any row is built or written.
      if( dbconnection == null )
      {
        throw new StoredProcedureException("Bad Connection");
      }

      // The value starts at 0, and the bridge overwrites it with the number of rows inserted.
      recordsaffected = 0;

      Hashtable parametersToBeCoerced = new Hashtable();
      // This table pairs each bare column name with its value for the row being inserted. The date
      // and time stamps are the only entries that are converted here. A null or DBNull value is
      // passed through unchanged so the column can be stored empty, and any other value goes
      // through Convert.ToDateTime, which throws if the object cannot be read as a date. The
      // double parameters are stored as they are.
      parametersToBeCoerced.Add("AINDEX", __paramAINDEX); parametersToBeCoerced.Add("AJOBID", __paramAJOBID); parametersToBeCoerced.Add("ACN", __paramACN); parametersToBeCoerced.Add("ACNI", __paramACNI); parametersToBeCoerced.Add("AJOB", __paramAJOB); parametersToBeCoerced.Add("AEXTRA", __paramAEXTRA); parametersToBeCoerced.Add("ACSTCOD", __paramACSTCOD); parametersToBeCoerced.Add("ACAT", __paramACAT); parametersToBeCoerced.Add("ACEID", __paramACEID); parametersToBeCoerced.Add("ASEQ", __paramASEQ); parametersToBeCoerced.Add("ADESC", __paramADESC); parametersToBeCoerced.Add("ATYPE", __paramATYPE); parametersToBeCoerced.Add("ABASE", __paramABASE); parametersToBeCoerced.Add("APCT", __paramAPCT); parametersToBeCoerced.Add("AAMT", __paramAAMT); parametersToBeCoerced.Add("ALABOR", __paramALABOR); parametersToBeCoerced.Add("AMAT", __paramAMAT); parametersToBeCoerced.Add("ASUB", __paramASUB); parametersToBeCoerced.Add("AEQ", __paramAEQ); parametersToBeCoerced.Add("AOV", __paramAOV); parametersToBeCoerced.Add("AOT", __paramAOT); parametersToBeCoerced.Add("ACUMUL", __paramACUMUL); parametersToBeCoerced.Add("ACBASE", __paramACBASE); parametersToBeCoerced.Add("ACTPCT", __paramACTPCT); parametersToBeCoerced.Add("ACTAMT", __paramACTAMT); parametersToBeCoerced.Add("AEFCN", __paramAEFCN); parametersToBeCoerced.Add("AUB", __paramAUB); parametersToBeCoerced.Add("AUCB", __paramAUCB); parametersToBeCoerced.Add("AUA", __paramAUA); parametersToBeCoerced.Add("AUCA", __paramAUCA); parametersToBeCoerced.Add("ALSST", __paramALSST); parametersToBeCoerced.Add("AELSST", __paramAELSST); parametersToBeCoerced.Add("AOPSTP", __paramAOPSTP); parametersToBeCoerced.Add("ADTSTP", (__paramADTSTP == null || __paramADTSTP is DBNull) ? __paramADTSTP : Convert.ToDateTime(__paramADTSTP)); parametersToBeCoerced.Add("ATMSTP", (__paramATMSTP == null || __paramATMSTP is DBNull) ? __paramATMSTP : Convert.ToDateTime(__paramATMSTP)); parametersToBeCoerced.Add("ARWID", __paramARWID);

      Hashtable sqlParameters = new Hashtable();
      // The same values are added again under their __param names, which matches the naming the
      // scan and delete methods use in their condition text. The date and time stamps are stored
      // here as they were passed in, without the conversion applied above.
      sqlParameters.Add("__paramAINDEX", __paramAINDEX); sqlParameters.Add("__paramAJOBID", __paramAJOBID); sqlParameters.Add("__paramACN", __paramACN); sqlParameters.Add("__paramACNI", __paramACNI); sqlParameters.Add("__paramAJOB", __paramAJOB); sqlParameters.Add("__paramAEXTRA", __paramAEXTRA); sqlParameters.Add("__paramACSTCOD", __paramACSTCOD); sqlParameters.Add("__paramACAT", __paramACAT); sqlParameters.Add("__paramACEID", __paramACEID); sqlParameters.Add("__paramASEQ", __paramASEQ); sqlParameters.Add("__paramADESC", __paramADESC); sqlParameters.Add("__paramATYPE", __paramATYPE); sqlParameters.Add("__paramABASE", __paramABASE); sqlParameters.Add("__paramAPCT", __paramAPCT); sqlParameters.Add("__paramAAMT", __paramAAMT); sqlParameters.Add("__paramALABOR", __paramALABOR); sqlParameters.Add("__paramAMAT", __paramAMAT); sqlParameters.Add("__paramASUB", __paramASUB); sqlParameters.Add("__paramAEQ", __paramAEQ); sqlParameters.Add("__paramAOV", __paramAOV); sqlParameters.Add("__paramAOT", __paramAOT); sqlParameters.Add("__paramACUMUL", __paramACUMUL); sqlParameters.Add("__paramACBASE", __paramACBASE); sqlParameters.Add("__paramACTPCT", __paramACTPCT); sqlParameters.Add("__paramACTAMT", __paramACTAMT); sqlParameters.Add("__paramAEFCN", __paramAEFCN); sqlParameters.Add("__paramAUB", __paramAUB); sqlParameters.Add("__paramAUCB", __paramAUCB); sqlParameters.Add("__paramAUA", __paramAUA); sqlParameters.Add("__paramAUCA", __paramAUCA); sqlParameters.Add("__paramALSST", __paramALSST); sqlParameters.Add("__paramAELSST", __paramAELSST); sqlParameters.Add("__paramAOPSTP", __paramAOPSTP); sqlParameters.Add("__paramADTSTP", __paramADTSTP); sqlParameters.Add("__paramATMSTP", __paramATMSTP); sqlParameters.Add("__paramARWID", __paramARWID);

      // The table starts empty, and only the bridge adds columns to it. The check further down
      // depends on it having no columns unless something was returned.
      DataTable results = new DataTable();

      

      // The condition text is empty because an insert has no WHERE clause. The column values come
      // from parametersToBeCoerced, and results is passed in so the bridge can fill it with any
      // columns it returns for the new row.
      dbconnection.ExecuteNonQuery("PJD_DOCUMENT_ADD_ON",
      "",
        sqlParameters,
        parametersToBeCoerced,
        QueryType.Insert,
        results, out recordsaffected);

      // A table with no columns means nothing was returned, and in that case the caller gets null
      // rather than an empty table. Callers must check for null before they read the result, even
      // when recordsaffected shows that a row was written.
      if( results.Columns.Count >0 )
      {
        return results;
      }

      return null;

    }
    #endregion


	#region spChangeRequestTotalForChangeRequest
		/// <summary>
    /// This method executes a scan through the supplied data bridge.
    /// This method allows the user to perform a select
    /// on the PJD_DOCUMENT_CHANGE_REQUEST_TOTAL table. 
    /// </summary>
	/// <param name="__paramchangeRequestID">Param will be converted to type OleDbType.Double</param>
	/// <param name="dbconnection">The user supplies a valid data bridge object as an argument</param>
	/// <param name="recordsaffected">Number of records selected by the query</param>
	/// <returns>DataSet with valid filled table or a DataSet with an empty table on error or if no records were found</returns>
    [StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL")]
	[StoredProcedureColumns(new string[] { "*" })]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spChangeRequestTotalForChangeRequest [!Double:changeRequestID:Default:@changeRequestID]")]
	[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL" }, new string[] { "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL" })]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spChangeRequestTotalForChangeRequest (@changeRequestID System.Double) AS SELECT * FROM PJD_DOCUMENT_CHANGE_REQUEST_TOTAL WHERE CETID=@changeRequestID and _PUSHDOWN_=2")]
	public static DataSet spChangeRequestTotalForChangeRequest(double __paramchangeRequestID, IDataBridge dbconnection, out int recordsaffected	)
	{
      // A null bridge throws before the scan starts.
      if( dbconnection == null )
      {
        throw new StoredProcedureException("Bad Connection");
      }

      DataSet dataSet = new DataSet();
      // The column collection is left empty for the scan.
      StringCollection columnsSelected = new StringCollection();
      
      // Keys in this table must match the names written into the condition string.
      Hashtable sqlWhereParameters = new Hashtable();
      // The key must stay the same as the name used in the condition text passed to ExecuteScan.
      sqlWhereParameters.Add("__paramchangeRequestID", __paramchangeRequestID);

      
	      // This table stays empty because a scan writes nothing.
	      Hashtable parametersToBeCoerced = new Hashtable();

		// This table is passed empty, because the condition only uses sqlWhereParameters.
		Hashtable sqlParameters = new Hashtable();
      recordsaffected = 0;
      DataTable results = null;

	  
      // The key __paramchangeRequestID must match the name used in this condition text. Here the
      // id is matched against CETID rather than ACEID, and rows are again limited to those whose
      // _PUSHDOWN_ is 2.
      results = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL"," CETID = __paramchangeRequestID   AND   _PUSHDOWN_ = 2 ", sqlWhereParameters, parametersToBeCoerced, columnsSelected, sqlParameters, LockAction.None, "");
      dataSet.Tables.Add( results );

      if( results != null )
      {
        // The sort is cleared so the view follows the order in which the rows were read.
        dataSet.Tables[0].DefaultView.Sort = "";
        // The count is the number of total rows filled. It stays 0 when the scan returns no table.
        recordsaffected = dataSet.Tables[0].Rows.Count;
      }

      // The caller gets the data set with the total rows for this one request.
      return dataSet;

    }
    #endregion


	#region spAllChangeRequestTotals

		/// <summary>
    /// This method executes a scan through the supplied data bridge.
    /// This method allows the user to perform a select
    /// on the PJD_DOCUMENT_CHANGE_REQUEST_TOTAL table. 
    /// </summary>

	/// <param name="dbconnection">The user supplies a valid data bridge object as an argument</param>
	/// <param name="recordsaffected">Number of records selected by the query</param>
	/// <returns>DataSet with valid filled table or a DataSet with an empty table on error or if no records were found</returns>
    [StoredProcedureTableName("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL")]
	[StoredProcedureColumns(new string[] { "*" })]
	[StoredProcedureCall("call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllChangeRequestTotals ")]
	[StoredProcedureAliasInformation(new string[] { "*" }, new string[] { "*" }, new string[] { "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL" }, new string[] { "PJD_DOCUMENT_CHANGE_REQUEST_TOTAL" })]
	[StoredProcedureOriginalQuery("CREATE PROCEDURE spAllChangeRequestTotals () AS SELECT * FROM PJD_DOCUMENT_CHANGE_REQUEST_TOTAL")]
	public static DataSet spAllChangeRequestTotals( IDataBridge dbconnection, out int recordsaffected	)
	{
      // A null bridge throws before the scan starts.
      if( dbconnection == null )
      {
        throw new StoredProcedureException("Bad Connection");
      }

      DataSet dataSet = new DataSet();
      // The column collection stays empty for the scan.
      StringCollection columnsSelected = new StringCollection();
      
      // This table stays empty because the scan has no condition.
      Hashtable sqlWhereParameters = new Hashtable();
      
	      // This table stays empty because a scan writes nothing.
	      Hashtable parametersToBeCoerced = new Hashtable();

		// This table is passed empty, because there is no condition.
		Hashtable sqlParameters = new Hashtable();
      recordsaffected = 0;
      DataTable results = null;

	  
      // An empty condition reads every total row. There is no _PUSHDOWN_ filter, which differs
      // from spChangeRequestTotalForChangeRequest.
      results = dbconnection.ExecuteScan("PJD_DOCUMENT_CHANGE_REQUEST_TOTAL","", sqlWhereParameters, parametersToBeCoerced, columnsSelected, sqlParameters, LockAction.None, "");
      dataSet.Tables.Add( results );

      if( results != null )
      {
        // The sort is cleared so the view keeps the order in which the rows were read.
        dataSet.Tables[0].DefaultView.Sort = "";
        // The count covers every total row that was read.
        recordsaffected = dataSet.Tables[0].Rows.Count;
      }

      // The caller gets the data set holding every total row.
      return dataSet;

    }
    #endregion

  }
}

/*
 * Wraps table operations on four PJM_MASTER tables as static methods of a partial StoredProcedures
 * class. Each method takes an IDataBridge and typed values, and reports a row count through
 * recordsaffected. Every method first rejects a null bridge with a StoredProcedureException. It
 * then packs its arguments into Hashtables keyed either by column name or by the __param-prefixed
 * name that its filter text uses. Reads go through ExecuteScan and come back as a new DataSet
 * holding the scanned table; inserts, updates and deletes go through ExecuteNonQuery with a
 * QueryType. The attributes on each method record the procedure text, the call signature, the
 * target table and the column aliases alongside the code that runs.
 */
namespace Sage.ELNETIA.PJMoveJobsData {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using Sage.Data.ELNETIA;
    
    public partial class StoredProcedures {
        
        /// <summary>
        /// Deletes PJM_MASTER_JOB_CONTACT_LIST rows that match the original values of a row.
        /// Thirteen originals are taken, but the query text and the filter compare only JCLJID,
        /// JCLID, JCLOPST, JCLDTST and JCLTMST, plus the fixed _PUSHDOWN_ = 2 term. The call
        /// attribute lists the parameters in signature order, each with its type, its column, the
        /// Original marker and its procedure parameter name.
        /// </summary>
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllContacts_DELETE (@Original_JCLJID System.Double, @Original_JCLID System.Double, @Original_JCLCNID System.String, @Original_JCLTITL System.String, @Original_JCLROLE System.String, @Original_JCLPHN System.String, @Original_JCLMPHN System.String, @Original_JCLFAX System.String, @Original_JCLSS System.String, @Original_JCLJNUM System.String, @Original_JCLOPST System.String, @Original_JCLDTST System.DateTime, @Original_JCLTMST System.DateTime) AS DELETE FROM PJM_MASTER_JOB_CONTACT_LIST WHERE JCLJID=@Original_JCLJID and JCLID=@Original_JCLID and JCLOPST=@Original_JCLOPST and JCLDTST=@Original_JCLDTST and JCLTMST=@Original_JCLTMST and _PUSHDOWN_=2")]
[StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllContacts_DELETE [!Double:JCLJID:Original:@Original_JCLJID], [!Double:JCLID:Original:@Original_JCLID], [!String:JCLCNID:Original:@Original_JCLCNID], [!String:JCLTITL:Original:@Original_JCLTITL], [!String:JCLROLE:Original:@Original_JCLROLE], [!String:JCLPHN:Original:@Original_JCLPHN], [!String:JCLMPHN:Original:@Original_JCLMPHN], [!String:JCLFAX:Original:@Original_JCLFAX], [!String:JCLSS:Original:@Original_JCLSS], [!String:JCLJNUM:Original:@Original_JCLJNUM], [!String:JCLOPST:Original:@Original_JCLOPST], [!DateTime:JCLDTST:Original:@Original_JCLDTST], [!DateTime:JCLTMST:Original:@Original_JCLTMST]")]
[StoredProcedureTableName("PJM_MASTER_JOB_CONTACT_LIST")]
[StoredProcedureAliasInformation(new string[] {
            }, new string[] {
            }, new string[] {
            "PJM_MASTER_JOB_CONTACT_LIST"}, new string[] {
            "PJM_MASTER_JOB_CONTACT_LIST"})]
        public static void spAllContacts_DELETE(double __paramOriginal_JCLJID, double __paramOriginal_JCLID, string __paramOriginal_JCLCNID, string __paramOriginal_JCLTITL, string __paramOriginal_JCLROLE, string __paramOriginal_JCLPHN, string __paramOriginal_JCLMPHN, string __paramOriginal_JCLFAX, string __paramOriginal_JCLSS, string __paramOriginal_JCLJNUM, string __paramOriginal_JCLOPST, object __paramOriginal_JCLDTST, object __paramOriginal_JCLTMST, IDataBridge dbconnection, out int recordsaffected) {
            // A null bridge throws before any Hashtable is built, so nothing reaches the database.
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Keys carry the __param prefix because the filter text passed below names these same
            // keys, so a key and its token in the filter change together. The eight values that
            // the filter does not name still go into the table.
            Hashtable __parameters = new Hashtable();
            __parameters.Add("__paramOriginal_JCLJID", __paramOriginal_JCLJID);
            __parameters.Add("__paramOriginal_JCLID", __paramOriginal_JCLID);
            __parameters.Add("__paramOriginal_JCLCNID", __paramOriginal_JCLCNID);
            __parameters.Add("__paramOriginal_JCLTITL", __paramOriginal_JCLTITL);
            __parameters.Add("__paramOriginal_JCLROLE", __paramOriginal_JCLROLE);
            __parameters.Add("__paramOriginal_JCLPHN", __paramOriginal_JCLPHN);
            __parameters.Add("__paramOriginal_JCLMPHN", __paramOriginal_JCLMPHN);
            __parameters.Add("__paramOriginal_JCLFAX", __paramOriginal_JCLFAX);
            __parameters.Add("__paramOriginal_JCLSS", __paramOriginal_JCLSS);
            __parameters.Add("__paramOriginal_JCLJNUM", __paramOriginal_JCLJNUM);
            __parameters.Add("__paramOriginal_JCLOPST", __paramOriginal_JCLOPST);
            // The date and time originals are added as given, without the Convert.ToDateTime step
            // the insert methods use, so a null, a DBNull or any other object reaches the bridge
            // unchanged.
            __parameters.Add("__paramOriginal_JCLDTST", __paramOriginal_JCLDTST);
            __parameters.Add("__paramOriginal_JCLTMST", __paramOriginal_JCLTMST);
            // Starts at zero; the out argument of ExecuteNonQuery then assigns the count the
            // bridge reports.
            recordsaffected = 0;
            // This overload takes the __param Hashtable, null for the second table and no result
            // table. Every row equal on all five compared columns matches, so two rows that differ
            // only in, say, JCLPHN are both removed.
            dbconnection.ExecuteNonQuery("PJM_MASTER_JOB_CONTACT_LIST", @" JCLJID = __paramOriginal_JCLJID   AND   JCLID = __paramOriginal_JCLID   AND   JCLOPST = __paramOriginal_JCLOPST   AND   JCLDTST = __paramOriginal_JCLDTST   AND   JCLTMST = __paramOriginal_JCLTMST   AND   _PUSHDOWN_ = 2 ", __parameters, null, QueryType.Delete, out recordsaffected);
        }
        
        /// <summary>
        /// Inserts one row into PJM_MASTER_JOB_CONTACT_LIST from fourteen values, including
        /// JCLRWID, which the delete does not take. Every parameter in the call attribute is marked
        /// Default rather than Original, since there is no existing row to match.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllContacts_INSERT [!Double:JCLJID:Default:@JCLJID], [!Double:JCLID:Default:@JCLID], [!String:JCLCNID:Default:@JCLCNID], [!String:JCLTITL:Default:@JCLTITL], [!String:JCLROLE:Default:@JCLROLE], [!String:JCLPHN:Default:@JCLPHN], [!String:JCLMPHN:Default:@JCLMPHN], [!String:JCLFAX:Default:@JCLFAX], [!String:JCLSS:Default:@JCLSS], [!String:JCLJNUM:Default:@JCLJNUM], [!String:JCLOPST:Default:@JCLOPST], [!DateTime:JCLDTST:Default:@JCLDTST], [!DateTime:JCLTMST:Default:@JCLTMST], [!String:JCLRWID:Default:@JCLRWID]")]
[StoredProcedureAliasInformation(new string[] {
            }, new string[] {
            }, new string[] {
            "PJM_MASTER_JOB_CONTACT_LIST"}, new string[] {
            "PJM_MASTER_JOB_CONTACT_LIST"})]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllContacts_INSERT (@JCLJID System.Double, @JCLID System.Double, @JCLCNID System.String, @JCLTITL System.String, @JCLROLE System.String, @JCLPHN System.String, @JCLMPHN System.String, @JCLFAX System.String, @JCLSS System.String, @JCLJNUM System.String, @JCLOPST System.String, @JCLDTST System.DateTime, @JCLTMST System.DateTime, @JCLRWID System.String) AS INSERT INTO PJM_MASTER_JOB_CONTACT_LIST (JCLJID, JCLID, JCLCNID, JCLTITL, JCLROLE, JCLPHN, JCLMPHN, JCLFAX, JCLSS, JCLJNUM, JCLOPST, JCLDTST, JCLTMST, JCLRWID) VALUES(@JCLJID, @JCLID, @JCLCNID, @JCLTITL, @JCLROLE, @JCLPHN, @JCLMPHN, @JCLFAX, @JCLSS, @JCLJNUM, @JCLOPST, @JCLDTST, @JCLTMST, @JCLRWID)")]
        [StoredProcedureTableName("PJM_MASTER_JOB_CONTACT_LIST")]
        public static DataTable spAllContacts_INSERT(double __paramJCLJID, double __paramJCLID, string __paramJCLCNID, string __paramJCLTITL, string __paramJCLROLE, string __paramJCLPHN, string __paramJCLMPHN, string __paramJCLFAX, string __paramJCLSS, string __paramJCLJNUM, string __paramJCLOPST, object __paramJCLDTST, object __paramJCLTMST, string __paramJCLRWID, IDataBridge dbconnection, out int recordsaffected) {
            // Same null-bridge guard as the delete; it throws before recordsaffected or any
            // Hashtable is set.
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            // Column-keyed values: this is the set the insert writes, with the two dates
            // normalized below.
            Hashtable __parameters = new Hashtable();
            __parameters.Add("JCLJID", __paramJCLJID);
            __parameters.Add("JCLID", __paramJCLID);
            __parameters.Add("JCLCNID", __paramJCLCNID);
            __parameters.Add("JCLTITL", __paramJCLTITL);
            __parameters.Add("JCLROLE", __paramJCLROLE);
            __parameters.Add("JCLPHN", __paramJCLPHN);
            __parameters.Add("JCLMPHN", __paramJCLMPHN);
            __parameters.Add("JCLFAX", __paramJCLFAX);
            __parameters.Add("JCLSS", __paramJCLSS);
            __parameters.Add("JCLJNUM", __paramJCLJNUM);
            __parameters.Add("JCLOPST", __paramJCLOPST);
            // A null or DBNull date passes through unchanged so it can stand for a missing value.
            // Anything else goes through Convert.ToDateTime: a DateTime stays as it is, a
            // parseable string becomes a DateTime, and a value that cannot be converted throws
            // before the bridge is called.
            __parameters.Add("JCLDTST", (((__paramJCLDTST == null) 
                        || (__paramJCLDTST is System.DBNull)) 
                        ? __paramJCLDTST : Convert.ToDateTime(__paramJCLDTST)));
            // Gets the same null/DBNull pass-through and conversion as JCLDTST.
            __parameters.Add("JCLTMST", (((__paramJCLTMST == null) 
                        || (__paramJCLTMST is System.DBNull)) 
                        ? __paramJCLTMST : Convert.ToDateTime(__paramJCLTMST)));
            __parameters.Add("JCLRWID", __paramJCLRWID);
            // Carries the same fourteen values under __param names, with the date objects left raw
            // rather than converted.
            Hashtable __nativeParameters = new Hashtable();
            __nativeParameters.Add("__paramJCLJID", __paramJCLJID);
            __nativeParameters.Add("__paramJCLID", __paramJCLID);
            __nativeParameters.Add("__paramJCLCNID", __paramJCLCNID);
            __nativeParameters.Add("__paramJCLTITL", __paramJCLTITL);
            __nativeParameters.Add("__paramJCLROLE", __paramJCLROLE);
            __nativeParameters.Add("__paramJCLPHN", __paramJCLPHN);
            __nativeParameters.Add("__paramJCLMPHN", __paramJCLMPHN);
            __nativeParameters.Add("__paramJCLFAX", __paramJCLFAX);
            __nativeParameters.Add("__paramJCLSS", __paramJCLSS);
            __nativeParameters.Add("__paramJCLJNUM", __paramJCLJNUM);
            __nativeParameters.Add("__paramJCLOPST", __paramJCLOPST);
            __nativeParameters.Add("__paramJCLDTST", __paramJCLDTST);
            __nativeParameters.Add("__paramJCLTMST", __paramJCLTMST);
            __nativeParameters.Add("__paramJCLRWID", __paramJCLRWID);
            // Handed to the bridge to receive any returned rows; it starts with no columns.
            DataTable returnTable = new DataTable();
            // The insert passes an empty filter string. The __param-keyed table goes in the first
            // Hashtable slot and the column-keyed table in the second, the same first slot the
            // delete uses for its only table.
            dbconnection.ExecuteNonQuery("PJM_MASTER_JOB_CONTACT_LIST", @"", __nativeParameters, __parameters, QueryType.Insert, returnTable, out recordsaffected);
            // Returns the table only when the bridge added at least one column; a table still at
            // zero columns yields null, so callers must check for a null result.
            if ((returnTable.Columns.Count > 0)) {
                return returnTable;
            }
            return null;
        }
        
        /// <summary>
        /// Reads every column of PJM_MASTER_JOB_CUSTOM_FIELDS for rows whose JCFID equals the given
        /// job ID and whose _PUSHDOWN_ is 2.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spJobCustomFieldsForJob [!Double:jobID:Default:@jobID]")]
        [StoredProcedureTableName("PJM_MASTER_JOB_CUSTOM_FIELDS")]
        [StoredProcedureAliasInformation(new string[] {
            "*"}, new string[] {
            "*"}, new string[] {
            "PJM_MASTER_JOB_CUSTOM_FIELDS"}, new string[] {
            "PJM_MASTER_JOB_CUSTOM_FIELDS"})]
        [StoredProcedureColumns(new string[] {
            "*"})]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spJobCustomFieldsForJob (@jobID System.Double) AS SELECT * FROM PJM_MASTER_JOB_CUSTOM_FIELDS WHERE JCFID=@jobID and _PUSHDOWN_=2")]
        public static DataSet spJobCustomFieldsForJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected) {
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet tableDataSet = new DataSet();
            // Left empty to match the "*" in the column attributes, whereas spPJMKeyFactory fills
            // this list with named columns.
            StringCollection columns = new StringCollection();
            Hashtable __nativeparameters = new Hashtable();
            // Only the ID goes in, under the key __paramjobID that the filter text names.
            __nativeparameters.Add("__paramjobID", __paramjobID);
            Hashtable __nativecolumnaliases = new Hashtable();
            Hashtable __nativetablealiases = new Hashtable();
            recordsaffected = 0;
            DataTable tempDataTable = null;
            // Every scan in this class passes LockAction.None and an empty trailing string in the
            // same way.
            tempDataTable = dbconnection.ExecuteScan("PJM_MASTER_JOB_CUSTOM_FIELDS", @" JCFID = __paramjobID   AND   _PUSHDOWN_ = 2 ", __nativeparameters, __nativecolumnaliases, columns, __nativetablealiases, LockAction.None, @"");
            // The scan result becomes the DataSet's first table, which is why Tables[0] below
            // refers to it.
            tableDataSet.Tables.Add(tempDataTable);
            if ((tempDataTable != null)) {
                // An empty Sort string leaves the default view unsorted, so the view shows rows in
                // the order the bridge returned them.
                tableDataSet.Tables[0].DefaultView.Sort = @"";
                // The count is the number of rows read; for example, three custom-field rows for
                // the job give recordsaffected = 3.
                recordsaffected = tableDataSet.Tables[0].Rows.Count;
            }
            return tableDataSet;
        }
        
        /// <summary>
        /// Reads PJM_MASTER_JOB_CUSTOM_FIELDS with the fixed filter _RNF_ = 0,0 and no parameters.
        /// The same text appears in the procedure attribute, and the result is wrapped like the
        /// other scans.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spJobCustomFieldsSchema ")]
        [StoredProcedureTableName("PJM_MASTER_JOB_CUSTOM_FIELDS")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spJobCustomFieldsSchema () AS SELECT * FROM PJM_MASTER_JOB_CUSTOM_FIELDS WHERE _RNF_=0,0")]
        [StoredProcedureAliasInformation(new string[] {
            "*"}, new string[] {
            "*"}, new string[] {
            "PJM_MASTER_JOB_CUSTOM_FIELDS"}, new string[] {
            "PJM_MASTER_JOB_CUSTOM_FIELDS"})]
        [StoredProcedureColumns(new string[] {
            "*"})]
        public static DataSet spJobCustomFieldsSchema(IDataBridge dbconnection, out int recordsaffected) {
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet tableDataSet = new DataSet();
            StringCollection columns = new StringCollection();
            // No parameters are needed, since the filter holds only literal text; all three
            // Hashtables stay empty.
            Hashtable __nativeparameters = new Hashtable();
            Hashtable __nativecolumnaliases = new Hashtable();
            Hashtable __nativetablealiases = new Hashtable();
            recordsaffected = 0;
            DataTable tempDataTable = null;
            // The literal _RNF_ = 0,0 is passed as written, with no __param tokens to bind.
            tempDataTable = dbconnection.ExecuteScan("PJM_MASTER_JOB_CUSTOM_FIELDS", @" _RNF_ = 0,0 ", __nativeparameters, __nativecolumnaliases, columns, __nativetablealiases, LockAction.None, @"");
            tableDataSet.Tables.Add(tempDataTable);
            if ((tempDataTable != null)) {
                tableDataSet.Tables[0].DefaultView.Sort = @"";
                recordsaffected = tableDataSet.Tables[0].Rows.Count;
            }
            return tableDataSet;
        }
        
        /// <summary>
        /// Reads the five named columns from every row of PJM_MASTER_KEY_FACTORY; the alias
        /// attribute maps each name to itself.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] {
            "KFNAME",
            "KFID",
            "KFOSTMP",
            "KFDSTMP",
            "KFTSTMP"}, new string[] {
            "KFNAME",
            "KFID",
            "KFOSTMP",
            "KFDSTMP",
            "KFTSTMP"}, new string[] {
            "PJM_MASTER_KEY_FACTORY"}, new string[] {
            "PJM_MASTER_KEY_FACTORY"})]
        [StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
        [StoredProcedureColumns(new string[] {
            "KFNAME",
            "KFID",
            "KFOSTMP",
            "KFDSTMP",
            "KFTSTMP"})]
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMKeyFactory ")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJMKeyFactory () AS SELECT KFNAME, KFID, KFOSTMP, KFDSTMP, KFTSTMP FROM PJM_MASTER_KEY_FACTORY")]
        public static DataSet spPJMKeyFactory(IDataBridge dbconnection, out int recordsaffected) {
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet tableDataSet = new DataSet();
            StringCollection columns = new StringCollection();
            // These names choose the columns. Unlike in the "*" scans the list is filled, and the
            // same five names appear in the query, column and alias attributes.
            columns.Add("KFNAME");
            columns.Add("KFID");
            columns.Add("KFOSTMP");
            columns.Add("KFDSTMP");
            columns.Add("KFTSTMP");
            Hashtable __nativeparameters = new Hashtable();
            Hashtable __nativecolumnaliases = new Hashtable();
            Hashtable __nativetablealiases = new Hashtable();
            recordsaffected = 0;
            DataTable tempDataTable = null;
            // An empty filter means every row of the table is scanned.
            tempDataTable = dbconnection.ExecuteScan("PJM_MASTER_KEY_FACTORY", @"", __nativeparameters, __nativecolumnaliases, columns, __nativetablealiases, LockAction.None, @"");
            tableDataSet.Tables.Add(tempDataTable);
            if ((tempDataTable != null)) {
                tableDataSet.Tables[0].DefaultView.Sort = @"";
                // With no filter, the count covers every row in the table.
                recordsaffected = tableDataSet.Tables[0].Rows.Count;
            }
            return tableDataSet;
        }
        
        /// <summary>
        /// Inserts one row of the five key-factory columns, following the same two-Hashtable path
        /// as spAllContacts_INSERT.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] {
            }, new string[] {
            }, new string[] {
            "PJM_MASTER_KEY_FACTORY"}, new string[] {
            "PJM_MASTER_KEY_FACTORY"})]
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMKeyFactory_INSERT [!String:KFNAME:Default:@KFNAME], [!Double:KFID:Default:@KFID], [!String:KFOSTMP:Default:@KFOSTMP], [!DateTime:KFDSTMP:Default:@KFDSTMP], [!DateTime:KFTSTMP:Default:@KFTSTMP]")]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJMKeyFactory_INSERT (@KFNAME System.String, @KFID System.Double, @KFOSTMP System.String, @KFDSTMP System.DateTime, @KFTSTMP System.DateTime) AS INSERT INTO PJM_MASTER_KEY_FACTORY (KFNAME, KFID, KFOSTMP, KFDSTMP, KFTSTMP) VALUES(@KFNAME, @KFID, @KFOSTMP, @KFDSTMP, @KFTSTMP)")]
        [StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
        public static DataTable spPJMKeyFactory_INSERT(string __paramKFNAME, double __paramKFID, string __paramKFOSTMP, object __paramKFDSTMP, object __paramKFTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // Zeroed first so the out parameter has a value before the Hashtables are built; the
            // bridge call then sets the real count.
            recordsaffected = 0;
            Hashtable __parameters = new Hashtable();
            __parameters.Add("KFNAME", __paramKFNAME);
            __parameters.Add("KFID", __paramKFID);
            __parameters.Add("KFOSTMP", __paramKFOSTMP);
            // KFDSTMP and KFTSTMP get the same null/DBNull pass-through and Convert.ToDateTime
            // step as the contact insert dates.
            __parameters.Add("KFDSTMP", (((__paramKFDSTMP == null) 
                        || (__paramKFDSTMP is System.DBNull)) 
                        ? __paramKFDSTMP : Convert.ToDateTime(__paramKFDSTMP)));
            __parameters.Add("KFTSTMP", (((__paramKFTSTMP == null) 
                        || (__paramKFTSTMP is System.DBNull)) 
                        ? __paramKFTSTMP : Convert.ToDateTime(__paramKFTSTMP)));
            // Raw values under __param names; the dates here are not converted.
            Hashtable __nativeParameters = new Hashtable();
            __nativeParameters.Add("__paramKFNAME", __paramKFNAME);
            __nativeParameters.Add("__paramKFID", __paramKFID);
            __nativeParameters.Add("__paramKFOSTMP", __paramKFOSTMP);
            __nativeParameters.Add("__paramKFDSTMP", __paramKFDSTMP);
            __nativeParameters.Add("__paramKFTSTMP", __paramKFTSTMP);
            DataTable returnTable = new DataTable();
            // Empty filter with QueryType.Insert; returnTable receives whatever the bridge sends
            // back.
            dbconnection.ExecuteNonQuery("PJM_MASTER_KEY_FACTORY", @"", __nativeParameters, __parameters, QueryType.Insert, returnTable, out recordsaffected);
            // A result with no columns is reported as null.
            if ((returnTable.Columns.Count > 0)) {
                return returnTable;
            }
            return null;
        }
        
        /// <summary>
        /// Updates PJM_MASTER_KEY_FACTORY rows. Each column has a new value and an original value,
        /// shown in the call attribute as Default and Original pairs.
        /// </summary>
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMKeyFactory_UPDATE [!String:KFNAME:Default:@KFNAME], [!String:KFNAME:Original:@Original_KFNAME], [!Double:KFID:Default:@KFID], [!Double:KFID:Original:@Original_KFID], [!String:KFOSTMP:Default:@KFOSTMP], [!String:KFOSTMP:Original:@Original_KFOSTMP], [!DateTime:KFDSTMP:Default:@KFDSTMP], [!DateTime:KFDSTMP:Original:@Original_KFDSTMP], [!DateTime:KFTSTMP:Default:@KFTSTMP], [!DateTime:KFTSTMP:Original:@Original_KFTSTMP]")]
        [StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
        [StoredProcedureAliasInformation(new string[] {
            }, new string[] {
            }, new string[] {
            "PJM_MASTER_KEY_FACTORY"}, new string[] {
            "PJM_MASTER_KEY_FACTORY"})]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJMKeyFactory_UPDATE (@KFNAME System.String, @Original_KFNAME System.String, @KFID System.Double, @Original_KFID System.Double, @KFOSTMP System.String, @Original_KFOSTMP System.String, @KFDSTMP System.DateTime, @Original_KFDSTMP System.DateTime, @KFTSTMP System.DateTime, @Original_KFTSTMP System.DateTime) AS UPDATE PJM_MASTER_KEY_FACTORY SET KFNAME=@KFNAME, KFID=@KFID, KFOSTMP=@KFOSTMP, KFDSTMP=@KFDSTMP, KFTSTMP=@KFTSTMP WHERE KFNAME=@Original_KFNAME and KFID=@Original_KFID and KFOSTMP=@Original_KFOSTMP and KFDSTMP=@Original_KFDSTMP and KFTSTMP=@Original_KFTSTMP")]
        public static DataTable spPJMKeyFactory_UPDATE(string __paramKFNAME, string __paramOriginal_KFNAME, double __paramKFID, double __paramOriginal_KFID, string __paramKFOSTMP, string __paramOriginal_KFOSTMP, object __paramKFDSTMP, object __paramOriginal_KFDSTMP, object __paramKFTSTMP, object __paramOriginal_KFTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            recordsaffected = 0;
            // New values keyed by column name: these are what the update writes.
            Hashtable __parameters = new Hashtable();
            __parameters.Add("KFNAME", __paramKFNAME);
            __parameters.Add("KFID", __paramKFID);
            __parameters.Add("KFOSTMP", __paramKFOSTMP);
            // Only the new dates are converted. The Original dates go into the native table below
            // unchanged, so they are compared in whatever form the caller supplied.
            __parameters.Add("KFDSTMP", (((__paramKFDSTMP == null) 
                        || (__paramKFDSTMP is System.DBNull)) 
                        ? __paramKFDSTMP : Convert.ToDateTime(__paramKFDSTMP)));
            __parameters.Add("KFTSTMP", (((__paramKFTSTMP == null) 
                        || (__paramKFTSTMP is System.DBNull)) 
                        ? __paramKFTSTMP : Convert.ToDateTime(__paramKFTSTMP)));
            // Holds both new and original values; the filter text names only the five
            // __paramOriginal keys.
            Hashtable __nativeParameters = new Hashtable();
            __nativeParameters.Add("__paramKFNAME", __paramKFNAME);
            __nativeParameters.Add("__paramOriginal_KFNAME", __paramOriginal_KFNAME);
            __nativeParameters.Add("__paramKFID", __paramKFID);
            __nativeParameters.Add("__paramOriginal_KFID", __paramOriginal_KFID);
            __nativeParameters.Add("__paramKFOSTMP", __paramKFOSTMP);
            __nativeParameters.Add("__paramOriginal_KFOSTMP", __paramOriginal_KFOSTMP);
            __nativeParameters.Add("__paramKFDSTMP", __paramKFDSTMP);
            __nativeParameters.Add("__paramOriginal_KFDSTMP", __paramOriginal_KFDSTMP);
            __nativeParameters.Add("__paramKFTSTMP", __paramKFTSTMP);
            __nativeParameters.Add("__paramOriginal_KFTSTMP", __paramOriginal_KFTSTMP);
            DataTable returnTable = new DataTable();
            // The filter matches on all five original values. Example: a row read with KFNAME
            // 'JOB' and KFID 7 and then set to KFID 8 is found through KFID = __paramOriginal_KFID
            // (7). It is then written with KFID 8 from the column-keyed table. If any of the five
            // columns in the stored row changed after it was read, the filter matches nothing.
            dbconnection.ExecuteNonQuery("PJM_MASTER_KEY_FACTORY", @" KFNAME = __paramOriginal_KFNAME   AND   KFID = __paramOriginal_KFID   AND   KFOSTMP = __paramOriginal_KFOSTMP   AND   KFDSTMP = __paramOriginal_KFDSTMP   AND   KFTSTMP = __paramOriginal_KFTSTMP ", __nativeParameters, __parameters, QueryType.Update, returnTable, out recordsaffected);
            // As with the inserts, a result table with no columns becomes null.
            if ((returnTable.Columns.Count > 0)) {
                return returnTable;
            }
            return null;
        }
        
        /// <summary>
        /// Deletes PJM_MASTER_KEY_FACTORY rows that match the original values. Both the query
        /// attribute and the filter compare KFNAME, KFOSTMP, KFDSTMP and KFTSTMP; KFID is taken but
        /// not compared.
        /// </summary>
        [StoredProcedureTableName("PJM_MASTER_KEY_FACTORY")]
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spPJMKeyFactory_DELETE [!String:KFNAME:Original:@Original_KFNAME], [!Double:KFID:Original:@Original_KFID], [!String:KFOSTMP:Original:@Original_KFOSTMP], [!DateTime:KFDSTMP:Original:@Original_KFDSTMP], [!DateTime:KFTSTMP:Original:@Original_KFTSTMP]")]
        [StoredProcedureAliasInformation(new string[] {
            }, new string[] {
            }, new string[] {
            "PJM_MASTER_KEY_FACTORY"}, new string[] {
            "PJM_MASTER_KEY_FACTORY"})]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spPJMKeyFactory_DELETE (@Original_KFNAME System.String, @Original_KFID System.Double, @Original_KFOSTMP System.String, @Original_KFDSTMP System.DateTime, @Original_KFTSTMP System.DateTime) AS DELETE FROM PJM_MASTER_KEY_FACTORY WHERE KFNAME=@Original_KFNAME and KFOSTMP=@Original_KFOSTMP and KFDSTMP=@Original_KFDSTMP and KFTSTMP=@Original_KFTSTMP")]
        public static void spPJMKeyFactory_DELETE(string __paramOriginal_KFNAME, double __paramOriginal_KFID, string __paramOriginal_KFOSTMP, object __paramOriginal_KFDSTMP, object __paramOriginal_KFTSTMP, IDataBridge dbconnection, out int recordsaffected) {
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            // All five originals go into one __param-keyed Hashtable, KFID included, though only
            // four of these keys appear in the filter.
            Hashtable __parameters = new Hashtable();
            __parameters.Add("__paramOriginal_KFNAME", __paramOriginal_KFNAME);
            __parameters.Add("__paramOriginal_KFID", __paramOriginal_KFID);
            __parameters.Add("__paramOriginal_KFOSTMP", __paramOriginal_KFOSTMP);
            __parameters.Add("__paramOriginal_KFDSTMP", __paramOriginal_KFDSTMP);
            __parameters.Add("__paramOriginal_KFTSTMP", __paramOriginal_KFTSTMP);
            recordsaffected = 0;
            // Rows equal on the four compared columns match whatever their KFID, so two rows that
            // differ only in KFID are both deleted.
            dbconnection.ExecuteNonQuery("PJM_MASTER_KEY_FACTORY", @" KFNAME = __paramOriginal_KFNAME   AND   KFOSTMP = __paramOriginal_KFOSTMP   AND   KFDSTMP = __paramOriginal_KFDSTMP   AND   KFTSTMP = __paramOriginal_KFTSTMP ", __parameters, null, QueryType.Delete, out recordsaffected);
        }
        
        /// <summary>
        /// Reads every column of PJM_MASTER_JOB_SPEC_SECTION for rows whose JSID equals the job ID
        /// and whose _PUSHDOWN_ is 2. It uses the same scan-and-wrap steps as
        /// spJobCustomFieldsForJob.
        /// </summary>
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spJobSpecSectionsForJob (@jobID System.Double) AS SELECT * FROM PJM_MASTER_JOB_SPEC_SECTION WHERE JSID=@jobID AND _PUSHDOWN_=2")]
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spJobSpecSectionsForJob [!Double:jobID:Default:@jobID]")]
        [StoredProcedureTableName("PJM_MASTER_JOB_SPEC_SECTION")]
        [StoredProcedureColumns(new string[] {
            "*"})]
        [StoredProcedureAliasInformation(new string[] {
            "*"}, new string[] {
            "*"}, new string[] {
            "PJM_MASTER_JOB_SPEC_SECTION"}, new string[] {
            "PJM_MASTER_JOB_SPEC_SECTION"})]
        public static DataSet spJobSpecSectionsForJob(double __paramjobID, IDataBridge dbconnection, out int recordsaffected) {
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet tableDataSet = new DataSet();
            StringCollection columns = new StringCollection();
            Hashtable __nativeparameters = new Hashtable();
            // This key must match the __paramjobID token in the filter text.
            __nativeparameters.Add("__paramjobID", __paramjobID);
            Hashtable __nativecolumnaliases = new Hashtable();
            Hashtable __nativetablealiases = new Hashtable();
            recordsaffected = 0;
            DataTable tempDataTable = null;
            // Only the compared column differs from the custom-fields read: JSID here, JCFID
            // there.
            tempDataTable = dbconnection.ExecuteScan("PJM_MASTER_JOB_SPEC_SECTION", @" JSID = __paramjobID   AND   _PUSHDOWN_ = 2 ", __nativeparameters, __nativecolumnaliases, columns, __nativetablealiases, LockAction.None, @"");
            tableDataSet.Tables.Add(tempDataTable);
            if ((tempDataTable != null)) {
                tableDataSet.Tables[0].DefaultView.Sort = @"";
                recordsaffected = tableDataSet.Tables[0].Rows.Count;
            }
            return tableDataSet;
        }
        
        /// <summary>
        /// Reads every row and column of PJM_MASTER_JOB_SPEC_SECTION. Unlike
        /// spJobSpecSectionsForJob, this read has no _PUSHDOWN_ term, so rows with any _PUSHDOWN_
        /// value are returned.
        /// </summary>
        [StoredProcedureAliasInformation(new string[] {
            "*"}, new string[] {
            "*"}, new string[] {
            "PJM_MASTER_JOB_SPEC_SECTION"}, new string[] {
            "PJM_MASTER_JOB_SPEC_SECTION"})]
        [StoredProcedureOriginalQuery(@"CREATE PROCEDURE spAllJobSpecSections() AS SELECT * FROM PJM_MASTER_JOB_SPEC_SECTION")]
        [StoredProcedureTableName("PJM_MASTER_JOB_SPEC_SECTION")]
        [StoredProcedureCall(@"call tspath://shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll;Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spAllJobSpecSections ")]
        [StoredProcedureColumns(new string[] {
            "*"})]
        public static DataSet spAllJobSpecSections(IDataBridge dbconnection, out int recordsaffected) {
            if((dbconnection == null)) {
                throw new StoredProcedureException("Bad Connection");
            }
            DataSet tableDataSet = new DataSet();
            StringCollection columns = new StringCollection();
            Hashtable __nativeparameters = new Hashtable();
            Hashtable __nativecolumnaliases = new Hashtable();
            Hashtable __nativetablealiases = new Hashtable();
            recordsaffected = 0;
            DataTable tempDataTable = null;
            // An empty filter and an empty column list scan the whole table.
            tempDataTable = dbconnection.ExecuteScan("PJM_MASTER_JOB_SPEC_SECTION", @"", __nativeparameters, __nativecolumnaliases, columns, __nativetablealiases, LockAction.None, @"");
            tableDataSet.Tables.Add(tempDataTable);
            if ((tempDataTable != null)) {
                tableDataSet.Tables[0].DefaultView.Sort = @"";
                // For this unfiltered read, the count is the table's full row count.
                recordsaffected = tableDataSet.Tables[0].Rows.Count;
            }
            return tableDataSet;
        }
    }
}

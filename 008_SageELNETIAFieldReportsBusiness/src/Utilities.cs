/*
 * Static helpers for the field report task. They load a field report and its child tables into a
 * typed FieldReportDataSet through the entity service, read the report type and other custom lists
 * from FormattingService, and map child table names to their four custom field names and column
 * tokens. They also check the work activity rows for pending or first-time progress transactions
 * and check that jobs and reports exist. RefreshFieldReport, through MergeTable and DoMerge, keeps
 * a list table in step with an edited header row by updating, adding or removing the row with the
 * matching double ID. SuiteManager holds one lazily built, connected SuiteManagerClass that every
 * caller shares for the rest of the process.
 */
using System;
using System.Data;
using Interop.tsGoldSuiteManager;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.ELNETIA;
using Sage.FieldReports.Entities;
using Sage.Data.ELNETIA;
using Sage.Diagnostics;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using Sage.Data.AOF;
using System.Collections.Generic;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// Summary description for Utilities.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Loads the header and every child table for one field report with a single
        /// FillTypedEntitySet call. It then sets a focus row when the header table holds zero or
        /// one rows; with two or more header rows no FOCUS_ROW is set.
        /// </summary>
        public static FieldReportDataSet GetFieldReportDataSet(IEntityService entityService, TaskSession taskSession, double FRID, string WhereClause)
        {
            //Setup parameters
            // Create a Dictionary
            Dictionary<string, string> frTablesMapping = new Dictionary<string, string>();
            // Each key names a table of FieldReportDataSet and each value is the query passed to
            // FillTypedEntitySet for that table.
            frTablesMapping.Add("FieldReport", "HeaderForID");
            frTablesMapping.Add("FieldReportEquipment", "EquipmentsForFieldReport");
            frTablesMapping.Add("FieldReportEvent", "EventsForFieldReport");
            frTablesMapping.Add("FieldReportExtraWorkOrderChangeOrder", "ExtrasWorkOrdersChangeOrdersForFieldReport");
            frTablesMapping.Add("FieldReportJournalEntry", "JournalEntriesForFieldReport");
            frTablesMapping.Add("FieldReportLabor", "LaborsForFieldReport");
            frTablesMapping.Add("FieldReportMaterial", "MaterialsForFieldReport");
            frTablesMapping.Add("FieldReportSubcontractor", "SubcontractorsForFieldReport");
            frTablesMapping.Add("FieldReportSubcontractorHoursWorked", "SubcontractorHoursWorkedForFieldReportID");
            frTablesMapping.Add("FieldReportVisitor", "VisitorsForFieldReport");
            frTablesMapping.Add("FieldReportWeatherSiteCondition", "WeatherSiteConditionsForFieldReport");
            frTablesMapping.Add("FieldReportWorkActivitiesAndProgress", "WorkActivitiesAndProgressForFieldReport");
            frTablesMapping.Add("FieldReportPayrollTime", "PayrollTimeForFieldReport");
            frTablesMapping.Add(Constants.Entities.PJDocumentContact.EntityName, Constants.Entities.PJDocumentContact.ForFieldReport);

            // Both parameters are shared by every query in the mapping; WhereClause is passed
            // through as given, and GetPreviousFieldReportDataSetForPrefill passes an empty
            // string.
            Hashtable parms = new Hashtable();
            parms.Add("@FieldReportId", FRID);
            parms.Add("@WhereClause", WhereClause);
            FieldReportDataSet ds = new FieldReportDataSet();
            entityService.FillTypedEntitySet(ds, frTablesMapping, parms, taskSession);

            // if the data set has no headers creat a new blank header and set it as the focus row.
            if (ds.FieldReport.Rows.Count == 0)
            {
                // With no saved header, for example for a new report or an unknown FRID, a blank
                // row is added so callers still find a header row; it stays in the Added state
                // until it is saved.
                FieldReportDataSet.FieldReportRow frRow = ds.FieldReport.NewFieldReportRow();
                ds.FieldReport.AddFieldReportRow(frRow);

            }
            // if we just have filled the data table with a header "FocusRow" then set it as the focus row
            if (ds.FieldReport.Rows.Count == 1)
            {
                // Callers read the focus row from this extended property of the FieldReport table;
                // this also covers the blank row added just above.
                ds.FieldReport.ExtendedProperties["FOCUS_ROW"] = ds.FieldReport.Rows[0];
            }

            return ds;

        }

        /// <summary>
        /// Looks for an earlier report of the same job and report type to prefill from. The current
        /// FRID is passed to the header query, and only when exactly one header row comes back is
        /// its full data set loaded; zero or several rows leave the result null.
        /// </summary>
        public static FieldReportDataSet GetPreviousFieldReportDataSetForPrefill(
            string job, string reportType, double frID,
            Sage.Business.AOF.IEntityService entityService,
            Sage.AOF.TaskSession taskSession)
        {
            FieldReportDataSet frds = null;
            Hashtable parms = new Hashtable();
            parms.Add("@Job", job);
            parms.Add("@ReportType", reportType);
            parms.Add("@FieldReportId", frID);

            DataSet fieldReportHeadersDS = entityService.GetEntity("FieldReport", "HeadersForJobReportTypeSortedByFieldReportIndex",
                parms, taskSession, true);

            if (fieldReportHeadersDS.Tables["FieldReport"].Rows.Count == 1)
            {
                // FRID is unboxed straight to double, so the column must hold a double and not
                // DBNull, or the cast throws InvalidCastException.
                double prevFR_ID = (double)fieldReportHeadersDS.Tables["FieldReport"].Rows[0]["FRID"];
                // An empty WhereClause is passed through to every child query of the previous
                // report.
                frds = GetFieldReportDataSet(entityService, taskSession, prevFR_ID, "");
            }

            return frds;
        }

        /// <summary>
        /// Get the description of the Custom List Report Type that has been marked default.
        /// </summary>
        /// <returns></returns>
        public static string DefaultFieldReportType()
        {
            // Returns the Description of the first row flagged Default in the report type custom
            // list, or an empty string when no row is flagged; a DBNull Default or Description
            // makes the cast throw.
            FormattingService fm = new FormattingService();
            DataTable dt = fm.GetCustomListForFieldCode(Constants.FieldReport.ReportTypeCustomListFieldCode);

            //Get the text of the Field Report Default Custom Item, if any.
            string defaultText = "";
            foreach (DataRow row in dt.Rows)
            {
                if ((bool)row["Default"])
                {
                    defaultText = (string)row["Description"];
                    break;
                }
            }
            return defaultText;
        }

        /// <summary>
        /// First finds the default Description in the same way as DefaultFieldReportType, then
        /// scans again for a row that is not flagged Default but has that same Description and
        /// returns its Id. When several rows match, the last one wins; when none matches, the
        /// result is 0.
        /// </summary>
        public static uint DefaultFieldReportTypeId()
        {
            FormattingService fm = new FormattingService();
            DataTable dt = fm.GetCustomListForFieldCode(Constants.FieldReport.ReportTypeCustomListFieldCode);

            //Get the text of the Field Report Default Custom Item, if any.
            string defaultText = "";
            uint retVal = 0;
            foreach (DataRow row in dt.Rows)
            {
                if ((bool)row["Default"])
                {
                    defaultText = (string)row["Description"];
                    break;
                }
            }

            //After that loop, the defaultText will have a string value if a default is
            //specified. Now find the actual row describing that default and return only
            //the integer index.
            foreach (DataRow row in dt.Rows)
            {
                // String.Compare here is case-sensitive and uses the current culture, so the
                // descriptions must match in letter case as well.
                if (!((bool)row["Default"]) &&
                    String.Compare(row["Description"].ToString(), defaultText) == 0)
                {
                    // The Id value is unboxed to uint, so the column must hold a UInt32; any other
                    // stored numeric type throws InvalidCastException.
                    retVal = (uint)row["Id"];
                }
            }
            return retVal;
        }


        /// <summary>
        /// Maps a 1-based position in the sanitized report type list to its description. With items
        /// Daily, Weekly and Safety, reportType 2 gives customList[1] = Weekly, while 0, a negative
        /// value or 4 gives an empty string.
        /// </summary>
        public static string ConvertReportTypeToString(int reportType)
        {
            string result = "";

            // Load the report type custom list
            FormattingService fitemFormattingService = new FormattingService();
            String defItem = "";
            // defItem is needed for the signature, but its value is not used here.
            StringCollection customList = Utilities.GetCustomListItems(Constants.FieldReport.ReportTypeCustomListFieldCode, fitemFormattingService, ref defItem);

            // Nothing selected[return empty string].
            if (reportType >= 1 && reportType <= customList.Count)
            {
                result = customList[reportType - 1];
            }

            return result;
        }

        /// <summary>
        /// Strongly typed value compare using DataRow COLLECTIONS and DataRows ONLY 
        /// </summary>
        /// <param name="existingRowCollection"></param>
        /// <param name="existingColName"></param>
        /// <param name="inputRow"></param>
        /// <param name="inputColName"></param>
        /// <returns></returns>
        public static Boolean ValueExists(DataRowCollection existingRowCollection, String existingColName, DataRow inputRow, String inputColName)
        {
            // Stays false for an empty collection. It turns true at the first existing row whose
            // existingColName value equals the input row's inputColName value. The comparison is
            // object Equals, so boxed values must share a type to match: a boxed int 5 does not
            // equal a boxed long 5.
            Boolean retVal = false;

            //Argument validation
            ArgumentValidator.ValidateNonNullReference(existingRowCollection, "existingRowCollection", typeof(Utilities).Name);
            ArgumentValidator.ValidateNonEmptyString(existingColName, "existingColName", typeof(Utilities).Name);
            ArgumentValidator.ValidateNonNullReference(inputRow, "inputRow", typeof(Utilities).Name);
            ArgumentValidator.ValidateNonEmptyString(inputColName, "inputColName", typeof(Utilities).Name);

            foreach (DataRow row in existingRowCollection)
            {
                // The type of the existing row's value is passed to ValidateIsInstanceOfType
                // before each comparison; with an empty collection no check runs.
                ArgumentValidator.ValidateIsInstanceOfType(inputRow[inputColName], "Input Column Type", typeof(Utilities).Name, row[existingColName].GetType());
                if (row[existingColName].Equals(inputRow[inputColName]))
                {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the Description of every row in the sanitized custom list in table order, or an
        /// empty collection when FormattingService returns null; ConvertReportTypeToString relies
        /// on this order for its 1-based index.
        /// </summary>
        public static StringCollection GetCustomListItems(int fieldCode, FormattingService fm, ref string defItem)
        {
            StringCollection customList = new StringCollection();
            DataTable CustomList = fm.GetSanitizedCustomListForFieldCode(fieldCode);
            if (CustomList != null)
            {
                String defText = "";
                foreach (DataRow row in CustomList.Rows)
                {
                    // Description is converted with ToString, so a DBNull description becomes an
                    // empty string entry instead of throwing.
                    customList.Add((row["Description"]).ToString());
                }
                defItem = defText;
            }
            return customList;
        }

        //Gets the name of the field inside the Subcontractor custom list field .....
        public static string GetSubcontractorCustomListFieldName(string classification, string fieldName)
        {
            string customListFieldName = string.Empty;

            // Builds the field name from the classification and a fixed suffix. Classification
            // Electrical with HeadCount gives Electrical_Head_Count, and with HoursWorked gives
            // Electrical_Hours_Worked; any other fieldName throws ArgumentException.
            if (fieldName == Constants.FieldReportSubcontractorHoursWorked.HeadCount)
            {
                customListFieldName = classification + "_Head_Count";
            }
            else if (fieldName == Constants.FieldReportSubcontractorHoursWorked.HoursWorked)
            {
                customListFieldName = classification + "_Hours_Worked";
            }
            else
            {
                throw new ArgumentException("Field Name is neither HeadCount or HoursWorked.", "Utilities GetSubcontractorCustomListFieldName");
            }
            return customListFieldName;
        }

        /// <summary>
        /// Returns the four custom field names for one of eleven child tables, in CustomField1 to
        /// CustomField4 order. Any other name, including FieldReport itself and
        /// FieldReportSubcontractorHoursWorked, returns null, so callers must check the result for
        /// null.
        /// </summary>
        public static string[] GetCustomFieldMappingNames(string tableName)
        {
            string[] returnedStrings = null;

            switch (tableName)
            {
                case "FieldReportWeatherSiteCondition":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportWeatherSiteCondition.CustomField1, Constants.FieldReportWeatherSiteCondition.CustomField2,
                        Constants.FieldReportWeatherSiteCondition.CustomField3, Constants.FieldReportWeatherSiteCondition.CustomField4
                    };
                    break;

                case "FieldReportLabor":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportLabor.CustomField1, Constants.FieldReportLabor.CustomField2,
                        Constants.FieldReportLabor.CustomField3, Constants.FieldReportLabor.CustomField4
                    };
                    break;

                case "FieldReportSubcontractor":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportSubcontractor.CustomField1, Constants.FieldReportSubcontractor.CustomField2,
                        Constants.FieldReportSubcontractor.CustomField3, Constants.FieldReportSubcontractor.CustomField4
                    };
                    break;

                case "FieldReportEquipment":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportEquipment.CustomField1, Constants.FieldReportEquipment.CustomField2,
                        Constants.FieldReportEquipment.CustomField3, Constants.FieldReportEquipment.CustomField4
                    };
                    break;

                case "FieldReportMaterial":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportMaterial.CustomField1, Constants.FieldReportMaterial.CustomField2,
                        Constants.FieldReportMaterial.CustomField3, Constants.FieldReportMaterial.CustomField4
                    };
                    break;

                case "FieldReportWorkActivitiesAndProgress":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportWorkActivitiesAndProgress.CustomField1, Constants.FieldReportWorkActivitiesAndProgress.CustomField2,
                        Constants.FieldReportWorkActivitiesAndProgress.CustomField3, Constants.FieldReportWorkActivitiesAndProgress.CustomField4
                    };
                    break;

                case "FieldReportExtraWorkOrderChangeOrder":

                    returnedStrings = new string[]
                    {
                       Constants.FieldReportExtraWorkOrderChangeOrder.CustomField1, Constants.FieldReportExtraWorkOrderChangeOrder.CustomField2,
                        Constants.FieldReportExtraWorkOrderChangeOrder.CustomField3, Constants.FieldReportExtraWorkOrderChangeOrder.CustomField4
                    };
                    break;

                case "FieldReportEvent":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportEvent.CustomField1, Constants.FieldReportEvent.CustomField2,
                        Constants.FieldReportEvent.CustomField3, Constants.FieldReportEvent.CustomField4
                    };
                    break;

                case "FieldReportVisitor":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportVisitor.CustomField1, Constants.FieldReportVisitor.CustomField2,
                        Constants.FieldReportVisitor.CustomField3, Constants.FieldReportVisitor.CustomField4
                    };
                    break;

                case "FieldReportJournalEntry":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportJournalEntry.CustomField1, Constants.FieldReportJournalEntry.CustomField2,
                        Constants.FieldReportJournalEntry.CustomField3, Constants.FieldReportJournalEntry.CustomField4
                    };
                    break;

                case "FieldReportPayrollTime":

                    returnedStrings = new string[]
                    {
                        Constants.FieldReportPayrollTime.CustomField1, Constants.FieldReportPayrollTime.CustomField2,
                        Constants.FieldReportPayrollTime.CustomField3, Constants.FieldReportPayrollTime.CustomField4
                    };
                    break;
            }

            return returnedStrings;
        }

        /// <summary>
        /// Covers the same tables in the same order as GetCustomFieldMappingNames, returns null for
        /// the same names, and index i in both arrays refers to CustomField(i+1). Each entry wraps
        /// the field code in a leading percent sign and a trailing I, so a code of 123 becomes
        /// %123I.
        /// </summary>
        public static string[] GetCustomFieldColumnNames(string tableName)
        {
            string[] returnedStrings = null;

            switch (tableName)
            {
                case "FieldReportWeatherSiteCondition":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportWeatherSiteCondition.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportWeatherSiteCondition.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportWeatherSiteCondition.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportWeatherSiteCondition.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportLabor":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportLabor.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportLabor.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportLabor.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportLabor.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportSubcontractor":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportSubcontractor.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportSubcontractor.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportSubcontractor.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportSubcontractor.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportEquipment":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportEquipment.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportEquipment.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportEquipment.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportEquipment.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportMaterial":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportMaterial.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportMaterial.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportMaterial.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportMaterial.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportWorkActivitiesAndProgress":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportWorkActivitiesAndProgress.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportWorkActivitiesAndProgress.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportWorkActivitiesAndProgress.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportWorkActivitiesAndProgress.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportExtraWorkOrderChangeOrder":

                    returnedStrings = new string[]
                    {
                       "%" + Constants.FieldReportExtraWorkOrderChangeOrder.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportExtraWorkOrderChangeOrder.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportExtraWorkOrderChangeOrder.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportExtraWorkOrderChangeOrder.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportEvent":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportEvent.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportEvent.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportEvent.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportEvent.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportVisitor":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportVisitor.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportVisitor.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportVisitor.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportVisitor.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportJournalEntry":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportJournalEntry.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportJournalEntry.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportJournalEntry.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportJournalEntry.CustomField4FieldCode.ToString() + "I"
                    };
                    break;

                case "FieldReportPayrollTime":

                    returnedStrings = new string[]
                    {
                        "%" + Constants.FieldReportPayrollTime.CustomField1FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportPayrollTime.CustomField2FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportPayrollTime.CustomField3FieldCode.ToString() + "I",
                        "%" + Constants.FieldReportPayrollTime.CustomField4FieldCode.ToString() + "I"
                    };
                    break;
            }

            return returnedStrings;
        }

        /// <summary>
        /// Our genric routine for accessing any custom list from its field code, including default item.
        /// </summary>
        /// <param name="fieldCode">Value of IntCrmField enumeration that identifies the custom list</param>
        /// <param name="fm">Gold's FormattingService</param>
        /// <param name="defItem">The value set by default in Gold, as a custom list may have a default specified.</param>
        /// <returns>Returns rowset of custom list items for this field code.</returns>
        public static DataTable GetCustomList(int fieldCode, FormattingService fm, ref string defItem)
        {
            // The default is looked up in the unsanitized list while the returned table is the
            // sanitized one, so FormattingService is queried twice for the same field code.
            // defItem becomes the first Default row's Description, or empty when no row is
            // flagged.
            DataTable dt = fm.GetCustomListForFieldCode(fieldCode);

            String defText = "";
            foreach (DataRow row in dt.Rows)
            {
                if ((Boolean)row["Default"])
                {
                    defText = (String)row["Description"];
                    break;
                }
            }

            DataTable customList = fm.GetSanitizedCustomListForFieldCode(fieldCode);

            defItem = defText;
            return customList;
        }

        /// <summary>
        /// Returns true at the first non-deleted row that has either the PC or the PUIP transaction
        /// flag set, and false when no row has one; any table other than the work activities table
        /// throws ArgumentException.
        /// </summary>
        public static Boolean TransactionsToProcess(DataTable dt)
        {
            if (dt.TableName != Constants.FieldReportWorkActivitiesAndProgress.TableName)
            {
                throw new ArgumentException("Invalid view");
            }
            foreach (DataRow row in dt.Rows)
            {
                Boolean value = false;
                // Deleted rows are skipped because reading the current values of a deleted DataRow
                // throws DeletedRowInaccessibleException.
                if (row.RowState != DataRowState.Deleted)
                {
                    value = Convert.ToBoolean(row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions]);
                    if (!value)
                    {
                        value = Convert.ToBoolean(row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions]);
                    }
                    if (value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears both transaction flags on every non-deleted row of the work activities table and
        /// throws ArgumentException for any other table.
        /// </summary>
        public static void ResetTransactionsToProcess(DataTable dt)
        {
            if (dt.TableName != Constants.FieldReportWorkActivitiesAndProgress.TableName)
            {
                throw new ArgumentException("Invalid view");
            }
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPCTransactions] = false;
                    row[Constants.FieldReportWorkActivitiesAndProgress.ProcessPUIPTransactions] = false;
                }
            }
        }

        /// <summary>
        /// Reports whether any non-deleted work activity row has a percent complete or a units in
        /// place value that differs from its Current counterpart. DBNull counts as 0 on both sides
        /// of each comparison.
        /// </summary>
        public static Boolean TransactionsToProcessFirstTime(DataTable dt)
        {
            if (dt.TableName != Constants.FieldReportWorkActivitiesAndProgress.TableName)
            {
                throw new ArgumentException("Invalid view");
            }
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    //Percent complete
                    Double percentComplete = 0;
                    // DBNull counts as 0, so PercentComplete 40 with a null CurrentPercentComplete
                    // compares 40 against 0 and returns true. When both are null, 0 is compared
                    // with 0 and the check moves on to units placed.
                    if (row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete].GetType() != typeof(DBNull))
                    {
                        percentComplete = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.PercentComplete]);
                    }
                    Double currPercentComplete = 0;
                    if (row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete].GetType() != typeof(DBNull))
                    {
                        currPercentComplete = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.CurrentPercentComplete]);
                    }
                    //check if the percent complete had the same value when the record was created but it is different right now
                    if (!percentComplete.Equals(currPercentComplete))
                    {
                        return true;
                    }

                    //Production Units in place
                    Double unitsPlaced = 0;
                    // Reached only when the percentages match exactly. Units placed follow the
                    // same DBNull-as-0 rule and the same exact Double.Equals comparison, so 12.5
                    // against 12.5000001 counts as different.
                    if (row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace].GetType() != typeof(DBNull))
                    {
                        unitsPlaced = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.ProductionUnitsInPlace]);
                    }
                    Double currUnitsPlaced = 0;
                    if (row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace].GetType() != typeof(DBNull))
                    {
                        currUnitsPlaced = Convert.ToDouble(row[Constants.FieldReportWorkActivitiesAndProgress.CurrentProductionUnitsInPlace]);
                    }
                    //check if the units placed had the same value when the record was created but it is different right now
                    if (!unitsPlaced.Equals(currUnitsPlaced))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Backing field for SuiteManager; once set it is never cleared, so the first connection
        /// made is kept for the rest of the process.
        /// </summary>
        private static SuiteManagerClass _suiteManager;

        public static SuiteManagerClass SuiteManager
        {
            get
            {
                // Built only on first access, from the company data folder connection of the
                // ELNETIA session current at that moment. Connect runs before the connection is
                // assigned to the suite manager, and later accesses return the same instance
                // without reconnecting.
                if (_suiteManager == null)
                {
                    _suiteManager = new SuiteManagerClass();

                    // The cast throws InvalidCastException if the session's connection is not an
                    // ELNETIAPervasiveConnectionInfo.
                    ELNETIAPervasiveConnectionInfo ci = (ELNETIAPervasiveConnectionInfo)ELNETIASessionFactory.GetELNETIASession().CompanyDataFolderConnection;

                    Interop.tsGoldDataConnection.DataConnection dc = new Interop.tsGoldDataConnection.DataConnectionClass();

                    ((Interop.tsDataConnection.IDataConnection)dc).Connect(ci.Database);

                    _suiteManager.DataConnection = (Interop.tsDataConnection.IDataConnection)dc;

                    _suiteManager.DeveloperID = "00000000-0000-0000-0000-000000000000";
                }
                return _suiteManager;
            }
        }
        private static Interop.tsAuthInterfaces.IRecordLevelSecurity _rlsManager;

        /// <summary>
        /// Throws for an empty job, then loads the names of all jobs with status 1, 2 or 3 and
        /// scans them for a match on JNUM. A job with any other status returns false.
        /// </summary>
        public static Boolean PJJobExists(string job)
        {
            ArgumentValidator.ValidateNonEmptyString(job, "job", "Sage.ELNETIA.FieldReportsBusiness.Utilities");

            // A new entity service is created from the current ELNETIA session on each call, so no
            // task session is needed.
            IEntityService entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());

            Hashtable parms = new Hashtable();
            parms.Add("@STATUS1", 1);
            parms.Add("@STATUS2", 2);
            parms.Add("@STATUS3", 3);

            DataSet allJobsDS = entityService.GetEntity("Jobs", "GetPJJobNames", parms);

            foreach (DataRow row in allJobsDS.Tables[0].Rows)
            {
                // JNUM is converted with ToString and compared by ordinal equality, so letter
                // case, spaces and leading zeros must match the input exactly.
                if (row["JNUM"].ToString() == job)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Brings a list table in step with the edited header in parentRow. The list table comes
        /// from selectedRow when given, otherwise from selectedView, and frID is the selected row's
        /// ID or -1. The result is the row that MergeTable added, or null when it updated a row,
        /// removed a row or did nothing.
        /// </summary>
        public static DataRow RefreshFieldReport(DataRow parentRow, DataRow selectedRow, DataView selectedView)
        {
            DataTable frDataTable = null, listViewTable = null;
            // -1 sends MergeTable down the path that matches on the parent row's own ID and adds
            // that row to the list when it is not there yet.
            double frID = -1;
            
            if (selectedRow != null)
            {
                listViewTable = selectedRow.Table;
                frID = (double)selectedRow[Constants.FieldReport.FieldReportId];
            }
            else if (selectedView != null)
            {
                listViewTable = selectedView.Table;
            }
            
            if ( parentRow != null )
            {
                // A null parentRow leaves frDataTable null, which together with a positive frID
                // makes MergeTable remove that report's row from the list.
                frDataTable = parentRow.Table;
            }

            return MergeTable( listViewTable, frDataTable, Constants.FieldReport.FieldReportId, frID );

        }

        /// <summary>
        /// Returns true when the HeaderForID query returns at least one row for FRID; a new entity
        /// service is created from the current session on each call.
        /// </summary>
        public static Boolean DoesFieldReportExist(double FRID)
        {
            IEntityService entityService = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());

            Hashtable parms = new Hashtable();
            parms.Add("@FieldReportId", FRID);

            DataSet fieldReportDS = entityService.GetEntity("FieldReport", "HeaderForID", parms);

            if (fieldReportDS.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Merge the 2 different tables using the given column name from the "listDT" datatable,
        /// if that column does not exist, pass in the double of the frID, and merge will try to
        /// delete that row from the "listDT" table.
        /// </summary>
        /// <param name="listDT"></param>
        /// <param name="parentDT"></param>
        /// <param name="pkColName"></param>
        /// <param name="frID"></param>
        private static DataRow MergeTable(DataTable listDT, DataTable parentDT, string pkColName, double frID)
        {
            // With both tables present, a positive frID updates the list row with that ID from the
            // parent's first row. Otherwise the parent's own ID decides between updating an
            // existing row and adding a new one.
            if ( listDT != null && parentDT != null )
            {
                if ( frID > 0 )
                {
                    //frID is greater than 0 so we need to do a regular merge based off
                    //the information of what kind of datatable is passed in and if those
                    //columns exist we update them, if not we ignore
                    DoMerge(listDT, parentDT, pkColName, frID);
                }
                else
                {
                    Boolean foundRow = false;
                    // Only the first parent row is used, and its ID column must hold a double. A
                    // parent ID of 42 with list IDs 17 and 42 updates row 42, while list IDs 17
                    // and 18 lead to a new row.
                    double valFromParentRow = (double)parentDT.Rows[0][pkColName];

                    double valFromCurrRow;

                    //Check to see if the row in parentDT already exists in the list
                    //datatable.
                    foreach (DataRow currRow in listDT.Rows)
                    {
                        valFromCurrRow = (double)currRow[pkColName];
                        if (valFromCurrRow.Equals(valFromParentRow))
                        {
                            foundRow = true;
                        }
                    }
                    if (foundRow)
                    {
                        DoMerge(listDT, parentDT, pkColName, valFromParentRow);
                    }
                    else
                    {
                        // The new row copies every column the two tables share, including the ID,
                        // and stays in the Added state; this is the only path that returns a row.
                        DataRow newRow = listDT.NewRow();

                        foreach (DataColumn col in parentDT.Columns)
                        {
                            if (newRow.Table.Columns.Contains(col.ColumnName))
                            {
                                newRow[col.ColumnName] = parentDT.Rows[0][col.ColumnName];
                            }
                        }

                        listDT.Rows.Add(newRow);
                        return newRow;
                    }
                }
            }

            // Runs only when there is no parent table. The first list row whose ID equals frID is
            // removed, and the loop stops at once, so the collection is not enumerated further
            // after the change. Rows.Remove detaches the row outright rather than marking it
            // Deleted, so no pending deletion is left behind.
            if (parentDT == null && frID > 0)
            {
                double valFromRow;

                //Remove the row with the given frID from the list datatable.

                foreach (DataRow currRow in listDT.Rows)
                {
                    valFromRow = (double)currRow[pkColName];
                    if (valFromRow.Equals(frID))
                    {
                        listDT.Rows.Remove(currRow);
                        break;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Loop through all the values in the "listDT" datatable and replace the data with the
        /// column found in the "parentDT".
        /// </summary>
        /// <param name="listDT"></param>
        /// <param name="parentDT"></param>
        /// <param name="pkColName"></param>
        /// <param name="frID"></param>
        private static void DoMerge(DataTable listDT, DataTable parentDT, string pkColName, double frID)
        {
            // Each list row whose ID equals frID takes every non-ID column of the parent's first
            // row that also exists in the list table; columns found only in the list keep their
            // values.
            foreach (DataRow row in listDT.Rows)
            {
                double val = (double)row[pkColName];
                if (val.Equals(frID))
                {
                    foreach (DataColumn col in parentDT.Columns)
                    {
                        if (col.ColumnName != pkColName)
                        {
                            if (row.Table.Columns.Contains(col.ColumnName))
                            {
                                row[col.ColumnName] = parentDT.Rows[0][col.ColumnName];
                            }
                        }
                    }
                    // AcceptChanges leaves the updated row Unchanged, so the list table does not
                    // show the refresh as a pending edit of its own.
                    row.AcceptChanges();
                }
            }
        }
    }
}

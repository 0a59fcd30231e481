/*
 * Holds the names of a data set, data table, source table and task, plus two arrays of field
 * names, with a log message and details that start out null.
 */
namespace Sage.ELNETIA.FieldReportsBusiness
{
    class LogInformation
    {
        public string DataSetName;
        public string DataTableName;
        public string SourceTableName;
        public string Task;
        public string[] FieldsForLogHeader;
        public string[] FieldsToLog;
        
        //log message and details
        public string LogMessage;
        public string LogDetails;


        /// <summary>
        /// Keeps the caller's arrays by reference rather than copying them, so later changes to
        /// those arrays show through these fields.
        /// </summary>
        public LogInformation(
            string dataSetName, string dataTableName, string sourceTableName, string task, 
            string[] fieldsForLogHeader, string[] fieldsToLog)
        {
            //log "header"
            DataSetName = dataSetName;
            DataTableName = dataTableName;
            SourceTableName = sourceTableName;
            Task = task;
            FieldsForLogHeader = fieldsForLogHeader;
            FieldsToLog = fieldsToLog;

            //message and details are filled in later, once an error happens
            LogMessage = null;
            LogDetails = null;
        }

    }
}

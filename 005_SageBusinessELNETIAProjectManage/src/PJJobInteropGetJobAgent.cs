using System;
using System.Data;

namespace Sage.Business.ELNETIA.ProjectManagement
{
	/// <summary>
    /// Gets a the Business Definition of a job and returns a DataTable with all needed information
	/// </summary>
    [CLSCompliant(false)]
	public class PJJobInteropGetJobAgent : PJJobInteropBaseAgent
	{
        /// <summary>
        /// Constructs an instance of the PJJobInteropGetJobAgent class.
        /// </summary>
        public PJJobInteropGetJobAgent()
            : base()
        {
        }

        /// <summary>
        /// Finalizes the PJ object and populates the interop tables
        /// </summary>
        protected override void HandleActivate()
        {
            // Retrieve the schema
            DataTable dataTable = GetTable();

            // Must have job ID in order to do anything.
            if (PJJob != null && workingSet.Contains("PJJobID"))
            {
                // Unformat the job number.
                string jobID = UnformatJob(workingSet.GetValue("PJJobID").ToString());
                // An empty unformatted number, or a job that does not exist, leaves the table with
                // no new row. Callers treat an empty table as job not found.
                if (jobID != string.Empty && PJJob.JobExists(jobID))
                {
                    // Find the record and load the schema
                    PJJob.Load(jobID);

                    // Fill Table with Job Definition
                    dataTable.BeginLoadData();
                    // Each run adds one row and never clears the table, so running this twice on
                    // the same working set gives two rows.
                    DataRow row = dataTable.NewRow();

					// JID is the P/J index used as the key. JNUM is stored formatted for display.
					row["JID"] = PJJob.PJIndex;
                    row["JNUM"] = FormatJob(PJJob.Number);

                    row["JDESC"] = PJJob.Description;
                    row["JSTATUS"] = PJJob.Status;
                    row["JSECID"] = PJJob.SecurityID;
                    row["JTYPE"] = PJJob.Type;
                    row["JSIZE"] = PJJob.Size;
                    row["JUDESC"] = PJJob.UnitDescription; 

                    // only fill in dates if they aren't zero dates 
                    if (PJJob.EstimatedStartDate.ToOADate() > 0)
                        row["JESTSDT"] = PJJob.EstimatedStartDate;

                    if (PJJob.EstimatedCompletionDate.ToOADate() > 0)
                        row["JESTCDT"] = PJJob.EstimatedCompletionDate ;

                    if (PJJob.RevisedStartDate.ToOADate() > 0)
                        row["JREVSDT"] = PJJob.RevisedStartDate ;

                    if (PJJob.RevisedCompletionDate.ToOADate() > 0)
                        row["JREVCDT"] = PJJob.RevisedCompletionDate ;

                    if (PJJob.ActualStartDate.ToOADate() > 0)
                        row["JACTSDT"] = PJJob.ActualStartDate ;

                    if (PJJob.ActualCompletionDate.ToOADate() > 0)
                        row["JACTCDT"] = PJJob.ActualCompletionDate ;

                    row["JADDR1"] = PJJob.Address1;
                    row["JADDR2"] = PJJob.Address2;
                    row["JCITY"] = PJJob.City;
                    row["JSTATE"] = PJJob.State;
                    row["JZIP"] = PJJob.PostalCode;
                    row["JSPHN"] = PJJob.Phone;
                    row["JFPHN"] = PJJob.Fax;
                    row["JPHN"] = PJJob.MiscPhone;
                    row["JSCOPE"] = PJJob.Scope;
                    row["JDUAL"] = PJJob.DualJob;
                    row["JCOMETH"] = PJJob.UsePJChangeManagement;

                    dataTable.Rows.Add(row);
                    dataTable.EndLoadData();
                    // Accepting changes marks the row Unchanged. The update agent then saves only
                    // rows that were later edited or added.
                    dataTable.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Gets the schema for the Interop Job Get table
        /// </summary>
        /// <returns>DataTable schema definition</returns>
        private DataTable GetTable()
        {
            DataSet ds = null;

            // Create our table if it not there, otherwise add it.
            if (workingSet.Contains("PJData"))
            {
                ds = (DataSet)workingSet.GetValue("PJData");
            }
            else
            {
                ds = new DataSet("PJData");
                workingSet.SetValue("PJData", ds);
            }

            // Add table headers to dataset
            if (!ds.Tables.Contains("PJJobTable"))
            {
                MetaDataTableBuilderAgent builderAgent = new MetaDataTableBuilderAgent();
                builderAgent.SourceTableName = "PJM_MASTER_JOB";
                builderAgent.DataSetName = "PJData";
                builderAgent.DataTableName = "PJJobTable";
                builderAgent.Columns.AddRange(new string[]{"JID", "JNUM", "JDESC", "JSTATUS", "JSECID", 
                                             "JTYPE", "JSIZE", "JUDESC", "JESTSDT", "JESTCDT", "JREVSDT", 
                                              "JREVCDT", "JACTSDT", "JACTCDT", "JADDR1", "JADDR2", "JCITY", 
                                              "JSTATE", "JZIP", "JSPHN", "JFPHN", "JPHN", "JSCOPE", "JDUAL", "JCOMETH"});
                    
                // The builder agent takes the column types from the PJM_MASTER_JOB metadata. The
                // column names must match those read and written in this file and in the update
                // agent.
                builderAgent.Activate(workingSet);
            }

            return ds.Tables["PJJobTable"];
        }

	}
}

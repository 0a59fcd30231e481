using System;
using System.Data;
using System.Runtime.InteropServices;
using Sage.Data.ELNETIA;

namespace Sage.Business.ELNETIA.ProjectManagement
{
	/// <summary>
	/// Creates a new job on P/J side when passed a data set with at least the job index and job number
	/// </summary>
    [CLSCompliant(false)]
	public class PJJobInteropUpdateJobAgent : PJJobInteropBaseAgent
	{

        // PJ locking definitions
        private const int RECORD_IS_LOCKED_HRESULT = unchecked((int)0x80440338);

        /// <summary>
        /// Constructs an instance of the PJJobInteropUpdateJobAgent class.
        /// </summary>
        public PJJobInteropUpdateJobAgent()
            : base()
        {
        }

        /// <summary>
        /// Function to finalize the PJ object and update and job from the interop table
        /// </summary>
        protected override void HandleActivate()
        {
            // Has the PJJob been initialized and have data to update
            if (PJJob != null &&
                workingSet.Contains("PJData"))
            {
                DataSet ds = (DataSet)workingSet.GetValue("PJData");

                if (ds != null && ds.Tables.Contains("PJJobTable"))
                {
                    DataTable dt = ds.Tables["PJJobTable"];

                    if (dt != null)
                    {
                        // Only one record will exist.
                        foreach (DataRow row in dt.Rows)
                        {
                            UpdateJob(row);
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Use the PJ COM server to update the job information
        /// </summary>
        /// <param name="jobRow">Datatable containing the copied job information</param>
        private void UpdateJob(DataRow jobRow)
        {
            // Apply the job save or load
            if (jobRow.RowState == DataRowState.Added)
            {
                try
                {
                    // A COM failure during create is replaced by a localized DataException and the
                    // COM details are dropped.
                    PJJob.New();
                    PutJobFields(jobRow);
                    PJJob.Save();
                }
                catch (COMException)
                {
                    PJBusinessResources resMan = new PJBusinessResources();
                    throw new DataException(resMan.GetString("PJJobCreationError"));
                }
            }
            else
            {
                if (jobRow.RowState == DataRowState.Modified)
                {
                    try
                    {
                        // An existing job is found by its unformatted number, so JNUM must not be
                        // edited in the row before the save.
                        PJJob.Load(UnformatJob(jobRow["JNUM"].ToString()));
                        ((Interop.pjJobServer.ILockable)PJJob).Lock();
                        PutJobFields(jobRow);
                        // If Save throws, the Unlock call is skipped.
                        PJJob.Save();
                        ((Interop.pjJobServer.ILockable)PJJob).Unlock();
                    }
                    catch (COMException ce)
                    {
                        // The record-locked HRESULT becomes the in-use error for the caller. Any
                        // other COM error in this branch is rethrown as it is.
                        if (ce.ErrorCode == RECORD_IS_LOCKED_HRESULT)
                        {
                            PJBusinessResources resMan = new PJBusinessResources();
                            throw new DataException(resMan.GetString("PJJobInUseTryAgainLaterError"));
                        }
                        throw;
                    }
                }
                else
                {
                    if (jobRow.RowState != DataRowState.Unchanged)
                    {
                        // Deleted and Detached rows are rejected, so job deletion cannot pass
                        // through this agent.
                        throw new NotSupportedException("The row operation is not supported when updating the PJ Job");
                    }
                }
            }
        }

        /// <summary>
        /// Sets the PJ Data fields from the job row
        /// </summary>
        /// <param name="jobRow">Job information row to take data from</param>
        private void PutJobFields(DataRow jobRow)
        {
            // JNUM is always written. A DBNull value gives an empty number.
            PJJob.Number = UnformatJob(jobRow["JNUM"].ToString());
            // A null column leaves the COM property at its current value, whether that is the
            // loaded value or the default for a new job, so these writes never clear a field.
            if (jobRow["JDESC"] != DBNull.Value)            
                PJJob.Description = jobRow["JDESC"].ToString();
        
            if (jobRow["JSTATUS"] != DBNull.Value)
                PJJob.Status = Convert.ToInt16(jobRow["JSTATUS"]);

            if (jobRow["JSECID"] != DBNull.Value)
                PJJob.SecurityID = jobRow["JSECID"].ToString();

            if (jobRow["JTYPE"] != DBNull.Value)            
                PJJob.Type = jobRow["JTYPE"].ToString();
        
            if (jobRow["JSIZE"] != DBNull.Value)            
                PJJob.Size = Convert.ToInt32(jobRow["JSIZE"]);

            if (jobRow["JUDESC"] != DBNull.Value)            
                PJJob.UnitDescription = jobRow["JUDESC"].ToString();

            if (jobRow["JESTSDT"] != DBNull.Value)            
                PJJob.EstimatedStartDate = Convert.ToDateTime(jobRow["JESTSDT"]);

            if (jobRow["JESTCDT"] != DBNull.Value)            
                PJJob.EstimatedCompletionDate = Convert.ToDateTime(jobRow["JESTCDT"]);

            if (jobRow["JREVSDT"] != DBNull.Value)            
                PJJob.RevisedStartDate = Convert.ToDateTime(jobRow["JREVSDT"]);

            if (jobRow["JREVCDT"] != DBNull.Value)            
                PJJob.RevisedCompletionDate = Convert.ToDateTime(jobRow["JREVCDT"]);

            if (jobRow["JACTSDT"] != DBNull.Value)            
                PJJob.ActualStartDate = Convert.ToDateTime(jobRow["JACTSDT"]);

            if (jobRow["JACTCDT"] != DBNull.Value)            
                PJJob.ActualCompletionDate = Convert.ToDateTime(jobRow["JACTCDT"]);

            if (jobRow["JADDR1"] != DBNull.Value)            
                PJJob.Address1 = jobRow["JADDR1"].ToString();

            if (jobRow["JADDR2"] != DBNull.Value)            
                PJJob.Address2 = jobRow["JADDR2"].ToString();

            if (jobRow["JCITY"] != DBNull.Value)            
                PJJob.City = jobRow["JCITY"].ToString();

            if (jobRow["JSTATE"] != DBNull.Value)            
                PJJob.State = jobRow["JSTATE"].ToString();

            if (jobRow["JZIP"] != DBNull.Value)            
                PJJob.PostalCode = jobRow["JZIP"].ToString();

            if (jobRow["JSPHN"] != DBNull.Value)            
                PJJob.Phone = jobRow["JSPHN"].ToString();

            if (jobRow["JFPHN"] != DBNull.Value)            
                PJJob.Fax = jobRow["JFPHN"].ToString();

            if (jobRow["JPHN"] != DBNull.Value)            
                PJJob.MiscPhone = jobRow["JPHN"].ToString();

            if (jobRow["JSCOPE"] != DBNull.Value)            
                PJJob.Scope = jobRow["JSCOPE"].ToString();

            if (jobRow["JDUAL"] != DBNull.Value)            
                PJJob.DualJob = Convert.ToBoolean(jobRow["JDUAL"]);

            if (jobRow["JCOMETH"] != DBNull.Value)            
                PJJob.UsePJChangeManagement = Convert.ToBoolean(jobRow["JCOMETH"]);
        }
	}

}

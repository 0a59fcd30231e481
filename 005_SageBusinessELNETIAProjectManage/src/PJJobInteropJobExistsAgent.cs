using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Sage.Business.ELNETIA.ProjectManagement
{
	/// <summary>
	/// An agent that verifies the existence of a job on the P/J side and returns the index of the job.
	/// </summary>
    [CLSCompliant(false)]
	public class PJJobInteropJobExistsAgent : PJJobInteropBaseAgent
	{
        /// <summary>
        /// This is the HRESULT the P/J server returns when row-level security denies access to the
        /// job.
        /// </summary>
        const int RLS_AUTH_FAILURE = unchecked((int)0x80440346);

        /// <summary>
        /// Constructs an instance of the PJJobInteropJobExistsAgent class.
        /// </summary>
        public PJJobInteropJobExistsAgent()
            : base()
        {
        }

        /// <summary>
        /// Finalizes the PJ object and performs the job existence verification.
        /// </summary>
        protected override void HandleActivate()
        {
            // Do we have a job and an ID to verify?
            if (PJJob != null &&
                workingSet.Contains("PJJobID"))
            {
                // Get the job number.
                string jobID = workingSet.GetValue("PJJobID").ToString();
                // An empty ID leaves PJJobExists unset. Callers must treat a missing value the
                // same as not known.
                if (jobID != string.Empty)
                {
                    // Verify the job existence. Rls error is caught and returned to UI.
                    try
                    {
                        workingSet.SetValue("PJJobExists", PJJob.JobExists(UnformatJob(jobID)));
                    }
                    catch (COMException e)
                    {
                        // An authorization failure is reported through the working-set flag
                        // instead of an exception, and PJJobExists stays unset. Any other COM
                        // error is rethrown wrapped.
                        if (e.ErrorCode == RLS_AUTH_FAILURE)
                        {
                            Trace.WriteLine(String.Format("JobExists failed: {0}", e.Message));
                            workingSet.SetValue("PJJobRLSAuthFailure", true);
                        }
                        else
                        {
                            throw new Exception(e.Message, e);
                        }
                    }      
                }
            }
        }
	}
}

using System;
using PJComServer = Interop.pjJobServer;
using Interop.tsGoldSuiteManager;
using Interop.tsGoldDataConnection;
using Sage.Data.ELNETIA;
using Sage.AOF;

namespace Sage.Business.ELNETIA.ProjectManagement
{
    /// <summary>
    /// Base for agents that talk to the P/J COM job server. It creates the COM job lazily and
    /// finalizes it after every activation.
    /// </summary>
    [CLSCompliant(false)]
    public class PJJobInteropBaseAgent : Sage.AOF.Agent
    {
        /// <summary>
        /// Constructs an instance of the PJJobInteropBaseAgent class.
        /// </summary>
        public PJJobInteropBaseAgent()
            : base()
        {
        }

        /// <summary>
		/// Releases the unmanaged resources used.
		/// </summary>
		/// <param name="disposing">If true, signals both managed and unmanaged resources are to be released; false releases only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
        {
            try
            {
                // Finalization runs only on explicit dispose, because a finalizer thread must not
                // touch the COM object.
                if (disposing)
                {
                    // Good practice to guarrantee extended objects get finalized even if user forgets to do so
                    DoPjFinalize();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Runs the agent's work and finalizes the PJ object afterwards.
        /// Decendants implement their work by overriding HandleActivate.
        /// </summary>
        protected override void OnActivate()
        {
            try
            {
                HandleActivate();
            }
            finally
            {
                // The finally block finalizes the COM job even when HandleActivate throws, so the
                // next activation starts with a fresh job object.
                DoPjFinalize();
            }
        }

        /// <summary>
        /// This method must be inherited and implemented by an agent in order for agent to do anything.
        /// </summary>
        protected virtual void HandleActivate()
        {
        }

        /// <summary>
        /// Convenience property for accessing a Project Job instance.
        /// </summary>
        protected PJComServer.IpjJob PJJob
        {
            get
            {
                // The job is created on first use after each finalize, using the accounting
                // connection from the working set.
                if (_pjJob == null)
                {
                    // Create a new Suite Manager and specify the data connection and developer ID.
                    SuiteManagerClass sm = new SuiteManagerClass();

                    sm.DataConnection = GoldDataConnection;

                    sm.DeveloperID = SOLVINOR_DEV_ID;

                    Interop.tsObjectFactory.IObjectFactory factory = (Interop.tsObjectFactory.IObjectFactory)sm.FactoryManager;
                    // The COM job is built through the suite manager's object factory. The
                    // developer ID must be set before the factory is used.
                    _pjJob = (PJComServer.IpjJob)factory.CreateObject(PJJOB_PROXY_PROGID);
                }
                return _pjJob;
            }
        }

        /// <summary>
        /// Provide the callers' responsibility to finalize the created Project Job instance.
        /// </summary>
        protected void DoPjFinalize()
        {
            if (_pjJob != null)
            {
                if (_pjJob is PJComServer.IDoFinalize)
                {
                    ((PJComServer.IDoFinalize)_pjJob).DoFinalize();
                }
                // The reference is cleared so the next access to PJJob builds a new instance
                // instead of reusing a finalized one.
                _pjJob = null;
            }
        }

        /// <summary>
        /// Convenience property for accessing a Gold Data Connection instance. It is used to set up a connection object to
        /// be portable to other Solvinor apps based on the parent company connection and the lead DB identifier.
        /// </summary>
        protected Interop.tsDataConnection.IDataConnection GoldDataConnection
        {
            get
            {
                if (_goldDataConnection == null)
                {
                    WorkingSetV1 worker = (WorkingSetV1)workingSet;

                    AccountingConnectionInfo connContainer = (AccountingConnectionInfo)worker.GetValue(WorkingSetConnectionKeys.AccountingConnection);

                    // With no accounting connection in the working set, this returns null and the
                    // suite manager is given a null connection.
                    if (connContainer != null)
                    {
                        // The connection is cached for the agent's lifetime and is not reset by
                        // DoPjFinalize.
                        _goldDataConnection = new DataConnectionClass();
                        _goldDataConnection.Connect(connContainer.Database);
                    }
                }
                return _goldDataConnection;
            }
        }

        /// <summary>
        /// Unformat the input string
        /// </summary>
        /// <param name="formattedJob">Data source formatted job number</param>
        /// <returns>Unformatted job string</returns>
        protected string UnformatJob(string formattedJob)
        {
            // Job numbers cross the COM boundary unformatted. The working set and the tables hold
            // the form given by the PJM_MASTER_JOB JNUM mask.
            return Formatter.UnformatText("PJM_MASTER_JOB", "JNUM", formattedJob);
        }

        /// <summary>
        /// Format the job number using the master pointer
        /// </summary>
        /// <param name="unformattedJob">The unformatted number</param>
        /// <returns>Formatted job number</returns>
        protected string FormatJob(string unformattedJob)
        {
            return Formatter.FormatText("PJM_MASTER_JOB", "JNUM", unformattedJob);
        }

        protected FormattingService Formatter
        {
            get
            {
                if (_formatter == null)
                {
                    _formatter = new FormattingService();
                }
                return _formatter;
            }
        }

        #region Data
        private PJComServer.IpjJob _pjJob;
        private Interop.tsGoldDataConnection.DataConnectionClass _goldDataConnection;
        private FormattingService _formatter;
        private const string SOLVINOR_DEV_ID = "DEVELOPER-ID-PLACEHOLDER";
        private const string PJJOB_PROXY_PROGID = "Solvinor.pjComServer.pjJobProxy";
        #endregion
    }
}

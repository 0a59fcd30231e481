using Sage.AOF;

namespace Sage.Business.ELNETIA.ProjectManagement
{
	/// <summary>
	/// A collection of agents related to MAW Projects.
	/// </summary>
    [AgentFactoryAttribute()]
    public class PJInteropAgentFactory
	{
		//==================================================================================
		/// <summary>
        /// Constructs an instance of the PJInteropAgentFactory class.
		/// </summary>
        public PJInteropAgentFactory()
        {
        }

        /// <summary>
        /// Verify job existence on PJ side
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("PJJobExists")]
        public Sage.AOF.IAgent PJJobExists()
        {
            // Each factory method builds a new composite on every call, so agent instances are
            // never shared between requests.
            CompositeAgent ca = new CompositeAgent();
            ca.InstanceName = "PJJobExists";

            ca.AddAgent(new PJJobInteropJobExistsAgent());
            
            return ca;
        }

        /// <summary>
        /// Get a current PJ Job into the ELNETIA process
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("GetPJJob")]
        public Sage.AOF.IAgent PJJob_GetCommand()
        {
            // Agent order matters. The get agent creates and fills PJData.PJJobTable, and the
            // row-management and formatting agents then work on that same dataset and table by
            // name.
            CompositeAgent ca = new CompositeAgent();
            ca.InstanceName = "GetPJJob";

            // Will set job specifics into working set from PJ
            ca.AddAgent(new PJJobInteropGetJobAgent());

            // Setup the Table and control columns
            RowManagementAgent rowMgmtAgent = new RowManagementAgent();
            // These names must match the ones used by PJJobInteropGetJobAgent.GetTable, otherwise
            // the later agents will not find the table.
            rowMgmtAgent.SourceTableName = "PJM_MASTER_JOB";
            rowMgmtAgent.DataSet = "PJData";
            rowMgmtAgent.TableName = "PJJobTable";
            ca.AddAgent(rowMgmtAgent);

            // Format the data values by setting the master pointer
            FormattingAgent formatAgent = new FormattingAgent();
            formatAgent.SourceTableName = "PJM_MASTER_JOB";
            formatAgent.DataSetWorkingSetName = "PJData";
            formatAgent.DataTableWorkingSetName = "PJJobTable";
            ca.AddAgent(formatAgent);

            return ca;
        }

        /// <summary>
        /// Update a PJ Job's header information
        /// </summary>
        /// <returns></returns>
        [AgentIdAttribute("UpdatePJJob")]
        public Sage.AOF.IAgent PJJob_UpdateCommand()
        {
            CompositeAgent ca = new CompositeAgent();
            ca.InstanceName = "UpdatePJJob";

            // Will get copy into PJ
            ca.AddAgent(new PJJobInteropUpdateJobAgent());

            return ca;
        }
    }

}

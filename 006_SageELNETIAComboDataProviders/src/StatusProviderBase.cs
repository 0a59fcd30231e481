using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

using Sage.Windows.Forms.ELNETIA.Shared;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// Provides base functionality for providers based on any Combo Data Provider 
    /// </summary>
    public class StatusProviderBase : ListDataProvider
    {
        #region private members

        private bool _showUnstarted;
        private bool _showInProgress;
        private bool _showClosedOrCompleted;
        private bool _childInitDone;

        #endregion

        #region protected members

        /// <summary>
        /// Values 1 to 3 are the status numbers stored in the data and sent as parameters.
        /// </summary>
        protected enum Status { UNSTARTED = 1, INPROGRESS, CLOSEDORCOMPLETE };

        protected ListDictionary statusCollection = new ListDictionary();

        #endregion

        /// <summary>
        /// Initializes the class and the descriptions of the known statuses.
        /// </summary>
        protected StatusProviderBase()
        {
            _childInitDone = false;
            statusCollection.Add((int)Status.UNSTARTED, Resource.Unstarted);
            statusCollection.Add((int)Status.INPROGRESS, Resource.In_Progress);
            // This is a virtual call from the constructor, so an override runs before the derived
            // constructor body and must not rely on its fields.
            statusCollection.Add((int)Status.CLOSEDORCOMPLETE, GetClosedOrCompletedStatus());
        }

        protected virtual string GetClosedOrCompletedStatus()
        {
            return Resource.Complete;
        }

        /// <summary>
        /// Determines whether the status is among the allowed status
        /// </summary>
        /// <param name="stat">the status to examine</param>
        /// <returns>'True' if the passed in status the status is either unstarted, inprogress
        /// or complete/closed depending upon the status for view that is set.</returns>
        protected bool StatusAllowed(Status stat)
        {
            if ((stat.Equals(Status.UNSTARTED) && ShowUnstarted) ||
                (stat.Equals(Status.INPROGRESS) && ShowInProgress) ||
                (stat.Equals(Status.CLOSEDORCOMPLETE) && ShowClosedOrCompleted))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Refreshes the records shown in the grid based on changes
        /// to the status of any know status
        /// </summary>
        protected void RefreshRecordsShown()
        {
            // Flag changes made during designer initialisation are kept but not applied, and
            // EndInit applies them once.
            if (_childInitDone)
            {
                SetStatusForEntityService();
                Requery();
            }
        }

        /// <summary>
        /// Sets the status parameters for the entity service
        /// </summary>
        protected void SetStatusForEntityService()
        {
            int curStatus = 0;
            int curIndex = 1;
            // All three parameters are always filled, padded with the last chosen status. Example:
            // only In Progress gives 2, 2, 2. With no flag set all three are 0, which matches no
            // known status.
            string[] parameterList = new string[] { "@STATUS1", "@STATUS2", "@STATUS3" };
            if (ShowUnstarted)
            {
                SetInputParam(parameterList[curIndex - 1], (int)Status.UNSTARTED);
                curIndex++;
                curStatus = (int)Status.UNSTARTED;
            }
            if (ShowInProgress)
            {
                SetInputParam(parameterList[curIndex - 1], (int)Status.INPROGRESS);
                curIndex++;
                curStatus = (int)Status.INPROGRESS;
            }
            if (ShowClosedOrCompleted)
            {
                SetInputParam(parameterList[curIndex - 1], (int)Status.CLOSEDORCOMPLETE);
                curIndex++;
                curStatus = (int)Status.CLOSEDORCOMPLETE;
            }
            while (curIndex < parameterList.Length + 1)
            {   // if we haven't set all the requested parameters, then finish setting them to the final status so we get something
                SetInputParam(parameterList[curIndex - 1], curStatus);
                curIndex++;
            }
        }

        #region Public properties

        /// <summary>
        /// Indicates that the grid should contain the 'Unstarted' records 
        /// </summary>
        [System.ComponentModel.Category("Grid Data")]
        [System.ComponentModel.Description("Show records with status of Unstarted")]
        public bool ShowUnstarted
        {
            get { return _showUnstarted; }
            set
            {
                _showUnstarted = value;
                RefreshRecordsShown();
            }
        }

        /// <summary>
        /// Indicates that the grid should contain the 'In Progress' records 
        /// </summary>
        [System.ComponentModel.Category("Grid Data")]
        [System.ComponentModel.Description("Show records with status of In Progress")]
        public bool ShowInProgress
        {
            get { return _showInProgress; }
            set
            {
                _showInProgress = value;
                RefreshRecordsShown();
            }
        }

        /// <summary>
        /// Indicates that the grid should contain the 'Closed' or 'Completed' records 
        /// </summary>
        [System.ComponentModel.Category("Grid Data")]
        [System.ComponentModel.Description("Show records with status of Closed or Completed")]
        public bool ShowClosedOrCompleted
        {
            get { return _showClosedOrCompleted; }
            set
            {
                _showClosedOrCompleted = value;
                RefreshRecordsShown();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public new string ValueMember
        {
            get { return base.ValueMember; }
            set { base.ValueMember = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public new string SourceTableName
        {
            get { return base.SourceTableName; }
            set { base.SourceTableName = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public new string Command
        {
            get { return base.Command; }
            set { base.Command = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public new Hashtable InputParams
        {
            get { return base.InputParams; }
        }

        [System.ComponentModel.Browsable(false)]
        public new string ReturnTableName { get { return ""; } set { } }

        /// <summary>
        /// Setting true also pushes the status parameters, but it does not requery.
        /// </summary>
        protected bool ChildInitDone
        {
            get { return _childInitDone; }
            set
            {
                _childInitDone = value;
                if (_childInitDone)
                {
                    SetStatusForEntityService();
                }
            }
        }

        #endregion
    }
}

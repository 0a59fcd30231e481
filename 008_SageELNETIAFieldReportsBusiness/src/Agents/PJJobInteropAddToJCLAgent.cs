/*
 * When activated with a PJJob and a "PJJobID" value in the working set, loads that job without
 * displaying UI. It copies the contact ids from the working set's "ABContactIDCollection" into a
 * COM string collection and adds them to the job's JCL.
 */
using Sage.AOF;
using Sage.Business.ELNETIA;
using Sage.Business.ELNETIA.ProjectManagement;
using System.Collections.Specialized;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class PJJobInteropAddToJCLAgent : PJJobInteropBaseAgent
    {
        protected override void HandleActivate()
        {
            if (PJJob != null && this.workingSet.Contains("PJJobID"))
            {
                PJJob.DoNotDisplayUI();
                PJJob.Load(this.UnformatJob(this.workingSet.GetValue("PJJobID").ToString()));

                StringCollection contactIDs = (StringCollection)this.workingSet.GetValue("ABContactIDCollection");
                // AddContactsToJCL takes the interop collection type, so each id is copied across
                // one at a time.
                Interop.tsComUtils.StringCollection contactsToAdd = new Interop.tsComUtils.StringCollectionClass();
                foreach (string abid in contactIDs)
                {
                    contactsToAdd.Add(abid);
                }

                PJJob.AddContactsToJCL(contactsToAdd);
            }
        }
    }
}

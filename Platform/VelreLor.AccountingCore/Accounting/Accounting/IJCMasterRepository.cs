using System;
using System.Collections;
using System.Collections.Generic;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// JC master repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMasterRepository
    {
        /// <summary>Enable RLS.</summary>
        void EnableRLS(ArrayList p0);
        /// <summary>All certified reports by job.</summary>
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJob(string p0);
        /// <summary>All certified reports by job vendor.</summary>
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendor(string p0, string p1);
        /// <summary>All certified reports by primary vendor.</summary>
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByPrimaryVendor(string p0);
        /// <summary>All job misc by job.</summary>
        IEnumerable<ICertifiedReport> GetAllJobMiscByJob(string p0);
        /// <summary>All job misc by primary vendor.</summary>
        IEnumerable<ICertifiedReport> GetAllJobMiscByPrimaryVendor(string p0);
        /// <summary>All lien waivers by job vendor.</summary>
        IEnumerable<ILienWaiverCompliance> GetAllLienWaiversByJobVendor(string p0, string p1, bool forceRefresh);
        /// <summary>The job cost controls.</summary>
        IJCCostControls GetJobCostControls();
        /// <summary>The job detail.</summary>
        IJobDetail GetJobDetail(string p0);
        /// <summary>The jobs on commitment.</summary>
        IEnumerable<string> GetJobsOnCommitment(string p0);
        /// <summary>The lien waivers by job.</summary>
        IEnumerable<ILienWaiverCompliance> GetLienWaiversByJob(string p0, bool p1);
        /// <summary>The lien waivers by vendor.</summary>
        IEnumerable<ILienWaiverCompliance> GetLienWaiversByVendor(string p0);
        /// <summary>The secondary vendors.</summary>
        IEnumerable<JCSecondaryVendor> GetSecondaryVendors(string p0);
        /// <summary>The vendor on commitment.</summary>
        string GetVendorOnCommitment(string p0);
        /// <summary>Increment and return last batch.</summary>
        string IncrementAndReturnLastBatch();
        /// <summary>Removes the matching record.</summary>
        void Remove(JCSecondaryVendor p0);
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// IJCMasterRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMasterRepository
    {
        /// <summary>Member the callers use.</summary>
        void EnableRLS(ArrayList p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJob(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendor(string p0, string p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByPrimaryVendor(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ICertifiedReport> GetAllJobMiscByJob(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ICertifiedReport> GetAllJobMiscByPrimaryVendor(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ILienWaiverCompliance> GetAllLienWaiversByJobVendor(string p0, string p1, bool forceRefresh);
        /// <summary>Member the callers use.</summary>
        IJCCostControls GetJobCostControls();
        /// <summary>Member the callers use.</summary>
        IJobDetail GetJobDetail(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<string> GetJobsOnCommitment(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ILienWaiverCompliance> GetLienWaiversByJob(string p0, bool p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ILienWaiverCompliance> GetLienWaiversByVendor(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCSecondaryVendor> GetSecondaryVendors(string p0);
        /// <summary>Member the callers use.</summary>
        string GetVendorOnCommitment(string p0);
        /// <summary>Member the callers use.</summary>
        string IncrementAndReturnLastBatch();
        /// <summary>Member the callers use.</summary>
        void Remove(JCSecondaryVendor p0);
    }
}

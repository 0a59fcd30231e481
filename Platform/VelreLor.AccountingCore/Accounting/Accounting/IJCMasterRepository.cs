using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.Accounting
{
    /// <summary>
    /// IJCMasterRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMasterRepository
    {
        /// <summary>Member the callers use.</summary>
        object EnableRLS(ArrayList p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<object> GetAllCertifiedReportsByJob(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<object> GetAllCertifiedReportsByJobVendor(string p0, string p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<object> GetAllCertifiedReportsByPrimaryVendor(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<object> GetAllJobMiscByJob(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<object> GetAllJobMiscByPrimaryVendor(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<object> GetAllLienWaiversByJobVendor(string p0, string p1, bool p2);
        /// <summary>Member the callers use.</summary>
        IJCCostControls GetJobCostControls();
        /// <summary>Member the callers use.</summary>
        IJobDetail GetJobDetail(object p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<string> GetJobsOnCommitment(string p0);
        /// <summary>Member the callers use.</summary>
        object GetLienWaiversByJob(string p0, bool p1);
        /// <summary>Member the callers use.</summary>
        object GetLienWaiversByVendor(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCSecondaryVendor> GetSecondaryVendors(string p0);
        /// <summary>Member the callers use.</summary>
        string GetVendorOnCommitment(string p0);
        /// <summary>Member the callers use.</summary>
        object IncrementAndReturnLastBatch();
        /// <summary>Member the callers use.</summary>
        void Remove(JCSecondaryVendor p0);
    }
}

/*
 * Builds list-view rows for job cost commitments. GetList reads every commitment from the
 * commitment list repository and copies its fields into a JCMCommitmentBusEntityForList, then adds
 * a vendor name and a job description by looking them up in two dictionaries. Job descriptions
 * come from the job list fields repository, keyed by job ID, while vendor names come from a list
 * built inside GetList itself. Either constructor fills the same two repository fields, so GetList
 * works the same way whichever one built the instance.
 */
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// A class that provides services for JCCommitments
    /// </summary>
    public class JCCommitmentListService : IJCCommitmentsListService
    {
        private readonly IJCMCommitmentForListRepository _jcCommitmentForListRepository;
        private readonly IJobListFieldsRepository _jobListFieldsRepository;

        /// <summary>
        /// Construct an JCCommitmentsService
        /// </summary>
        /// <param name="container">Unity Container with registered classes</param>
        public JCCommitmentListService(IUnityContainer container)
        {
            // A null container fails at once, before either Resolve call runs.
            if (container == null)
                throw new ArgumentNullException("container");

            // Both repositories are resolved once, here, so registrations made on the container
            // after construction have no effect on this instance.
            _jcCommitmentForListRepository = container.Resolve<IJCMCommitmentForListRepository>();
            _jobListFieldsRepository = container.Resolve<IJobListFieldsRepository>();
        }

        /// <summary>
        /// For unit test purpose only
        /// </summary>
        /// <param name="jcCommitmentForListRepository"></param>
        /// <param name="jobListFieldsRepository"></param>
        protected JCCommitmentListService(IJCMCommitmentForListRepository jcCommitmentForListRepository, IJobListFieldsRepository jobListFieldsRepository)
        {
            // Checks both arguments before any field is assigned, so a half-built instance is
            // never left behind.
            ValidateParameter.IsNotNull(jcCommitmentForListRepository, "jcCommitmentForListRepository");
            ValidateParameter.IsNotNull(jobListFieldsRepository, "jobListFieldsRepository");


            _jcCommitmentForListRepository = jcCommitmentForListRepository;
            _jobListFieldsRepository = jobListFieldsRepository;
        }

        /// <summary>
        /// Gets the  list of JCMCommitment
        /// </summary>
        /// <returns>A list of JCMCommitments</returns>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMCommitmentBusEntityForList> GetList()
        {
            // Rows come back in the order the repository returns them, and each commitment yields
            // exactly one row.
            var jcmCommitmentList = _jcCommitmentForListRepository.GetList();

            var apVendors = new List<APVendorForList>();

            apVendors.Add(new APVendorForList()
            {
                VendorId = "xxx",
                VendorName = "[Hello All - vendor xxx]"
            });

            apVendors.Add(new APVendorForList()
            {
                VendorId = "yyy",
                VendorName = "[Hello Again - vendor yyy]"
            });

            // Dictionary.Add throws on a repeated key, so every VendorId in apVendors must be
            // distinct.
            var vendorDict = new Dictionary<string, string>();
            apVendors.ForEach((v) =>
            {
                vendorDict.Add(v.VendorId, v.VendorName);
            });

            // ToList reads all jobs before any lookups. A job ID that appears twice makes the Add
            // below throw and ends GetList.
            var jobListFields = _jobListFieldsRepository.GetAllJobs().ToList();
            var jobDict = new Dictionary<string, string>();

            jobListFields.ForEach((j) =>
            {
                jobDict.Add(j.Job, j.Description);
            });

            var returnList = new List<JCMCommitmentBusEntityForList>();

            jcmCommitmentList.ForEach((c) =>
            {
                var jcmCommitmentBusEntityForList = new JCMCommitmentBusEntityForList();

                jcmCommitmentBusEntityForList.Commitment = c.Commitment;
                // Only a stored value of 1 maps to Estimate, and any other value becomes
                // PurchaseOrder; for example, 1 gives Estimate, while 0 or 2 give PurchaseOrder.
                jcmCommitmentBusEntityForList.CommitmentType = c.CommitmentType == 1 ? JCMCommitmentBusEntityForList.CommitmentTypes.Estimate : JCMCommitmentBusEntityForList.CommitmentTypes.PurchaseOrder; // list view page handles this as some numeric value & handles gmpr itself (2)
                jcmCommitmentBusEntityForList.Description = c.Description;
                jcmCommitmentBusEntityForList.VendorId = c.Vendor;
                jcmCommitmentBusEntityForList.Date = c.Date;
                jcmCommitmentBusEntityForList.JobId = c.Job;
                jcmCommitmentBusEntityForList.ReleasetoAccounting = c.ReleasetoAccounting;
                jcmCommitmentBusEntityForList.CommittedtoJC = c.CommittedtoJC;
                jcmCommitmentBusEntityForList.OnHold = c.OnHold;
                jcmCommitmentBusEntityForList.Closed = c.Closed;
                jcmCommitmentBusEntityForList.Printed = c.Printed;

                // When the vendor ID is null or empty, VendorName stays unset and is not marked as
                // not found.
                if (!string.IsNullOrEmpty(jcmCommitmentBusEntityForList.VendorId))
                {
                    var vendorLookupDescription = string.Empty;

                    if (vendorDict != null)
                    {
                        // The default string comparer is case-sensitive, so a vendor ID that
                        // differs only in case from a key counts as not found.
                        if (vendorDict.TryGetValue(c.Vendor, out vendorLookupDescription))
                        {
                            jcmCommitmentBusEntityForList.VendorName = vendorLookupDescription;
                        }
                        else
                        {
                            jcmCommitmentBusEntityForList.VendorName = @"[Vendor not found]";
                        }
                    }
                }

                if (!string.IsNullOrEmpty(jcmCommitmentBusEntityForList.JobId))
                {
                    var jobLookupDescription = string.Empty;

                    if (jobDict != null)
                    {
                        // A job ID that differs from the stored key in case or in trailing spaces
                        // misses the lookup and gets the "[Job not found]" text.
                        if (jobDict.TryGetValue(c.Job, out jobLookupDescription))
                        {
                            jcmCommitmentBusEntityForList.JobDescription = jobLookupDescription;
                            jobLookupDescription += " (" + c.Job + ")";
                        }
                        else
                        {
                            jcmCommitmentBusEntityForList.JobDescription = @"[Job not found]";
                        }
                    }
                }

                returnList.Add(jcmCommitmentBusEntityForList);
            });

            return returnList;
        }
    }
}

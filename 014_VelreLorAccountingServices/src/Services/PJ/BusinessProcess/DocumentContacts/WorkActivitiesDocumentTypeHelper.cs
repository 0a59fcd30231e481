using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    /// <summary>
    /// Data access service for the views associated with documents contacts.
    /// </summary>
    public class WorkActivitiesDocumentTypeHelper : AccountingServices.PJ.DocumentContacts.DocumentTypeHelperBase,
        IDocumentTypeHelper
    {
        /// <summary>
        /// Lookups against this repository are keyed by Wrk_Activity_Index only.
        /// </summary>
        private readonly IPJFRWorkActivitiesRepository _repository;

        /// <summary>
        /// The constructor for the WorkActivitiesDocumentTypeHelper.
        /// </summary>
        /// <param name="repository">The repository</param>
        public WorkActivitiesDocumentTypeHelper(IPJFRWorkActivitiesRepository repository)
            : base(PJDocumentType.WorkActivity)
        {
            _repository = repository;
        }

        /// <summary>
        /// Determines if the index exist
        /// </summary>
        /// <param name="index">The index</param>
        /// <returns>True if the index exist</returns>
        public bool DoesIndexExist(double index)
        {
            var key = new PJFRWorkActivitiesKey {Wrk_Activity_Index = index};
            return _repository.Exists(key);
        }

        /// <summary>
        /// Gets the parent index if it exists
        /// </summary>
        /// <param name="index">The index</param>
        /// <returns>The index of the parent</returns>
        public override double GetParentIndex(double index)
        {
            // The null-conditional passes null to the base when the work activity row is missing;
            // the parent is the field report index on the row.
            return GetParentIndex(index, () =>
            {
                var key = new PJFRWorkActivitiesKey { Wrk_Activity_Index = index };
                return _repository.Get(key)?.Field_Report_Index;
            });
        }

        /// <summary>
        /// Determines if a usage is valid for the type
        /// </summary>
        /// <param name="contactUsage">The usage</param>
        /// <returns>True if valid</returns>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // A work activity accepts a single usage; every other usage, visitor ones included,
            // returns false.
            return contactUsage == PJDocumentContactUsage.JCVendorContact;
        }
    }
}

using System.Globalization;
using System.Resources;

namespace VelreLor.AccountingCore.Properties
{
    /// <summary>
    /// A strongly typed resource class for looking up the texts of ValidationMessages.resx.
    /// </summary>
    public static class ValidationMessages
    {
        private static ResourceManager _resourceManager;
        private static CultureInfo _resourceCulture;

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("VelreLor.AccountingCore.Properties.ValidationMessages", typeof(ValidationMessages).Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all resource lookups.
        /// </summary>
        public static CultureInfo Culture
        {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }

        /// <summary>
        /// Looks up a localized string similar to CRD index required CO index CR index supplied.
        /// </summary>
        public static string CRDIndexRequiredCOIndexCRIndexSupplied
        {
            get { return ResourceManager.GetString("CRDIndexRequiredCOIndexCRIndexSupplied", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Invalid CCO status.
        /// </summary>
        public static string InvalidCCOStatus
        {
            get { return ResourceManager.GetString("InvalidCCOStatus", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to JC commitment no found: {0}.
        /// </summary>
        public static string JCCommitmentNoFound
        {
            get { return ResourceManager.GetString("JCCommitmentNoFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job and amount required CI index supplied.
        /// </summary>
        public static string JobAndAmountRequiredCIIndexSupplied
        {
            get { return ResourceManager.GetString("JobAndAmountRequiredCIIndexSupplied", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Job required extra CC category supplied.
        /// </summary>
        public static string JobRequiredExtraCCCategorySupplied
        {
            get { return ResourceManager.GetString("JobRequiredExtraCCCategorySupplied", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Linked CR detail not found.
        /// </summary>
        public static string LinkedCRDetailNotFound
        {
            get { return ResourceManager.GetString("LinkedCRDetailNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to No value passed.
        /// </summary>
        public static string NoValuePassed
        {
            get { return ResourceManager.GetString("NoValuePassed", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCOD concurrency differ: {0}.
        /// </summary>
        public static string PJCCODConcurrencyDiffer
        {
            get { return ResourceManager.GetString("PJCCODConcurrencyDiffer", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCOD has unit fields subcontact type.
        /// </summary>
        public static string PJCCODHasUnitFieldsSubcontactType
        {
            get { return ResourceManager.GetString("PJCCODHasUnitFieldsSubcontactType", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCOD not found.
        /// </summary>
        public static string PJCCODNotFound
        {
            get { return ResourceManager.GetString("PJCCODNotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to PJCCO not found.
        /// </summary>
        public static string PJCCONotFound
        {
            get { return ResourceManager.GetString("PJCCONotFound", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Passed argument null.
        /// </summary>
        public static string PassedArgumentNull
        {
            get { return ResourceManager.GetString("PassedArgumentNull", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Permission error.
        /// </summary>
        public static string PermissionError
        {
            get { return ResourceManager.GetString("PermissionError", _resourceCulture); }
        }

        /// <summary>
        /// Looks up a localized string similar to Send to payroll failed.
        /// </summary>
        public static string SendToPayrollFailed
        {
            get { return ResourceManager.GetString("SendToPayrollFailed", _resourceCulture); }
        }
    }
}

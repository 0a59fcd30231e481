using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PR Transaction record, with the fields the services use.
    /// </summary>
    public class PRTransaction
    {
        /// <summary>Gets or sets the application of origin batch.</summary>
        public string ApplicationOfOriginBatch { get; set; }

        /// <summary>Gets or sets the batch.</summary>
        public string Batch { get; set; }

        /// <summary>Gets or sets the validation.</summary>
        public ValidationResult Validation { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the certified class.</summary>
        public string CertifiedClass { get; set; }

        /// <summary>Gets or sets the check sequence.</summary>
        public short CheckSequence { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the department.</summary>
        public string Department { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the employee.</summary>
        public string Employee { get; set; }

        /// <summary>Gets or sets the eq cost code.</summary>
        public string EQCostCode { get; set; }

        /// <summary>Gets or sets the equipment.</summary>
        public string Equipment { get; set; }

        /// <summary>Gets or sets the expense account.</summary>
        public string ExpenseAccount { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the local.</summary>
        public string Local { get; set; }

        /// <summary>Gets or sets the misc1.</summary>
        public string Misc1 { get; set; }

        /// <summary>Gets or sets the misc2.</summary>
        public string Misc2 { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        public string Notes { get; set; }

        /// <summary>Gets or sets the pay id.</summary>
        public string PayID { get; set; }

        /// <summary>Gets or sets the period begin date.</summary>
        public DateTime PeriodBeginDate { get; set; }

        /// <summary>Gets or sets the period end date.</summary>
        public DateTime PeriodEndDate { get; set; }

        /// <summary>Gets or sets the property.</summary>
        public string Property { get; set; }

        /// <summary>Gets or sets the shift.</summary>
        public string Shift { get; set; }

        /// <summary>Gets or sets the state.</summary>
        public string State { get; set; }

        /// <summary>Gets or sets the union class.</summary>
        public string UnionClass { get; set; }

        /// <summary>Gets or sets the union id.</summary>
        public string UnionID { get; set; }

        /// <summary>Gets or sets the union local.</summary>
        public string UnionLocal { get; set; }

        /// <summary>Gets or sets the units.</summary>
        public double Units { get; set; }

        /// <summary>Gets or sets the wc code.</summary>
        public string WCCode { get; set; }

        /// <summary>Gets or sets the wc state.</summary>
        public string WCState { get; set; }

        /// <summary>
        /// What the payroll interface reported for one transaction.
        /// </summary>
        public class ValidationResult
        {
            /// <summary>Gets or sets whether the transaction was taken into payroll.</summary>
            public bool Processed { get; set; }

            /// <summary>Gets the reasons the transaction was refused.</summary>
            public List<string> ErrorMessages { get; } = new List<string>();
        }
    }
}

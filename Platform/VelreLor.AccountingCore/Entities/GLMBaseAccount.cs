using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GLM Base Account record, with the fields the services use.
    /// </summary>
    public class GLMBaseAccount
    {
        /// <summary>Gets or sets the base account title.</summary>
        public string Base_Account_Title { get; set; }

        /// <summary>Gets or sets the primary key.</summary>
        public string PrimaryKey { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the allow entry in gl.</summary>
        public bool Allow_entry_in_GL { get; set; }

        /// <summary>Gets or sets the base control account.</summary>
        public bool Base_Control_Account { get; set; }

        /// <summary>Gets or sets the base store budgets.</summary>
        public bool Base_Store_Budgets { get; set; }

        /// <summary>Gets or sets the base store debit activity.</summary>
        public bool Base_Store_Debit_Activity { get; set; }

        /// <summary>Gets or sets the control account type.</summary>
        public short Control_Account_Type { get; set; }

        /// <summary>Gets or sets the intercompany status.</summary>
        public short Intercompany_Status { get; set; }

        /// <summary>Gets or sets the summarize activity ledger.</summary>
        public bool Summarize_Activity_Ledger { get; set; }

        /// <summary>Gets or sets the base account type.</summary>
        public short Base_Account_Type { get; set; }

        /// <summary>Gets or sets the warning level.</summary>
        public short Warning_Level { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the links.</summary>
        public string Links { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        public string Notes { get; set; }
    }
}

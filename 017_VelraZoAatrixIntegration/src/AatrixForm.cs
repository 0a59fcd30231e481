/*
 * Turns one tab-separated line of the forms list into a typed record, or copies an existing
 * record. The text constructor splits the line into nine positional fields. It maps the type,
 * payment flag, reporting period and breakout columns through private helpers, and any of these
 * throws on an unrecognised value, so a bad line produces no object. The copy constructor takes
 * every property value over, so changes to the new instance do not touch the source.
 */
namespace VelraZo.AatrixIntegration
{
    public class AatrixForm
    {
        public string FormName { get; set; }
        public string DisplayName { get; set; }
        public string State { get; set; }
        public FormType FormType { get; set; }
        public string ModifyDate { get; set; }
        public bool IsPaymentForm { get; set; }
        public ReportPeriod ReportingPeriod { get; set; }
        public DataBreakout DataBreakoutPeriod { get; set; }
        public string Description { get; set; }

        public AatrixForm(AatrixForm form)
        {
            FormName = form.FormName;
            DisplayName = form.DisplayName;
            State = form.State;
            FormType = form.FormType;
            ModifyDate = form.ModifyDate;
            IsPaymentForm = form.IsPaymentForm;
            ReportingPeriod = form.ReportingPeriod;
            DataBreakoutPeriod = form.DataBreakoutPeriod;
            Description = form.Description;
        }

        /// <summary>
        /// Fields are positional: name, display name, state, type, modify date, payment flag,
        /// reporting period, breakout, description. A line with fewer than nine tab-separated
        /// fields fails on the array index.
        /// </summary>
        public AatrixForm(string data)
        {
            var arr = data.Split('\t');
            FormName = arr[0];
            DisplayName = arr[1];
            State = arr[2];
            FormType = AssignFormType(arr[3]);
            ModifyDate = arr[4];
            IsPaymentForm = AssignPaymentFormFlag(arr[5]);
            ReportingPeriod = AssignReportingPeriod(arr[6]);
            DataBreakoutPeriod = AssignDataBreakoutPeriod(arr[7]);
            // Drops everything up to and including the first ']' and trims the rest, so "[abc]
            // Quarterly return " becomes "Quarterly return". With no ']' IndexOf gives -1, the
            // start is 0 and the whole text is kept, trimmed.
            Description = arr[8].Substring(arr[8].IndexOf("]") + 1).Trim();
        }

        private FormType AssignFormType(string type)
        {
            // Matching ignores case because the input is lowered first; any text not listed falls
            // through to the exception below.
            switch (type.ToLower())
            {
                case "federal":
                    return FormType.Federal;
                case "state":
                    return FormType.State;
                case "local":
                    return FormType.Local;
                case "futa":
                    return FormType.FUTA;
                case "suta":
                    return FormType.SUTA;
                case "new hire":
                    return FormType.NewHire;
                case "sales tax":
                    return FormType.SalesTax;
                case "direct deposit":
                    return FormType.DirectDeposit;
                case "w2":
                    return FormType.W2;
                case "state/suta":
                    return FormType.State_SUTA;
                case "1099":
                    return FormType.l099;
                case "w2/1099":
                    return FormType.W2_1099;
                case "hr":
                    return FormType.HR_Forms;
                case "certified payroll":
                    return FormType.Certified;
                case "aca affordable care act":
                    return FormType.ACA;
            }

            throw new System.Exception("Did not recognize form type: " + type);
        }
        
        private bool AssignPaymentFormFlag(string flag)
        {
            // Only the exact string "0" clears the flag; "1", an empty field or any other value
            // sets it.
            if (flag == "0")
            {
                return false;
            }
            return true;
        }

        private ReportPeriod AssignReportingPeriod(string period)
        {
            // These codes are shifted against the breakout codes below: here "1" means Any and "2"
            // Annual, while in the breakout column "1" already means Annual.
            switch (period)
            {
                case "1":
                    return ReportPeriod.Any;
                case "2":
                    return ReportPeriod.Annual;
                case "3":
                    return ReportPeriod.Quarterly;
                case "4":
                    return ReportPeriod.Monthly;
                case "5":
                    return ReportPeriod.Daily;
            }

            throw new System.Exception("Did not recognize reporting period: " + period);
        }

        /// <summary>
        /// Unlike the reporting period there is no Any code here, so "5" and higher are rejected.
        /// </summary>
        private DataBreakout AssignDataBreakoutPeriod(string breakout)
        {
            switch (breakout)
            {
                case "1":
                    return DataBreakout.Annual;
                case "2":
                    return DataBreakout.Quarterly;
                case "3":
                    return DataBreakout.Monthly;
                case "4":
                    return DataBreakout.Daily;
            }

            throw new System.Exception("Did not recognize data break out period: " + breakout);
        }
    }
}

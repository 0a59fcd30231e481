/*
 * Loads the forms list file into memory and hands out filtered copies of it. ReadForms must run
 * first: it parses each line into a form, keeps the good ones in a shared list and returns the
 * messages of lines that failed to parse. The Get methods then scan that list. Payroll lookups
 * leave out 1099, sales tax, Canadian and EEO forms, the 1099 lookups keep only 1099 forms, and
 * the Canadian lookup keeps ROE and T4_ forms. Federal lookups reuse the state methods with the
 * state code "FE".
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VelraZo.AatrixIntegration
{
    public class AatrixFormsReader
    {
        /// <summary>
        /// Both lists live as long as the reader and are only ever appended to, so calling
        /// ReadForms twice keeps the forms and warnings from the first file as well.
        /// </summary>
        List<AatrixForm> allForms = new List<AatrixForm>();
        private List<string> warnings = new List<string>();

        public List<string> ReadForms(string pathToAatrixForms)
        {
            using (var sr = new StreamReader(pathToAatrixForms))
            {
                string line = string.Empty;
                while ((line = sr.ReadLine()) != null)
                {
                    try
                    {
                        var form = new AatrixForm(line);
                        allForms.Add(form);
                    }
                    catch(Exception e)
                    {
                        // A line the form constructor rejects is skipped and only its exception
                        // message is kept, so one bad line does not stop the rest of the file from
                        // loading.
                        warnings.Add(e.Message);
                    }
                }
                sr.Close();
            }
            return warnings;
        }

        public List<AatrixForm> GetFederalPayrollForms()
        {
            return GetStatePayrollForms("FE");
        }

        public List<AatrixForm> GetStatePayrollForms(string state)
        {
            var forms = new List<AatrixForm>();
            foreach (var form in allForms)
            {
                if (form.State == state
                    && form.FormType != FormType.l099
                    && form.FormType != FormType.SalesTax)
                {
                    // Update the I-9 and W-4 so that they don't query the user for any input.
                    // Instead if the user runs a report for one of these forms it will generate a
                    // blank form.
                    if (form.FormName == "I-9_FORM" ||
                        form.FormName == "W-4_FORM" ||
                        form.FormName == "W-5_FORM")
                    {
                        // This changes the stored form, not a copy, so later calls see it already
                        // converted; the Contains check below keeps the note from being appended
                        // again on each call.
                        form.FormType = FormType.BlankForm;
                        form.ReportingPeriod = ReportPeriod.None;
                        var infoToAppend = "PRINTS A BLANK FORM WITH ONLY YOUR COMPANY INFORMATION FILLED IN.";
                        if (!form.Description.Contains(infoToAppend))
                        {
                            form.Description += System.Environment.NewLine + System.Environment.NewLine + infoToAppend;
                        }
                    }

                    if (form.FormName != "ROE" && !form.FormName.StartsWith("T4_") && FormSupported(form.FormName))
                    {
                        // A copy is returned so callers can edit their list entries without
                        // altering the forms held here.
                        forms.Add(new AatrixForm(form));
                    }
                }
            }

            return forms;
        }

        public List<AatrixForm> GetFederal1099Forms()
        {
            return GetState1099Forms("FE");
        }

        public List<AatrixForm> GetState1099Forms(string state)
        {
            var forms = new List<AatrixForm>();
            foreach (var form in allForms)
            {
                if (form.State == state && form.FormType == FormType.l099)
                {
                    forms.Add(new AatrixForm(form));
                }
            }

            return forms;
        }

        public List<AatrixForm> GetCanadianPayrollForms()
        {
            var forms = new List<AatrixForm>();
            foreach (var form in allForms)
            {
                // Matching is on the name alone, so these forms are returned whatever their state
                // or type.
                if (form.FormName == "ROE" || form.FormName.StartsWith("T4_"))
                {
                    forms.Add(new AatrixForm(form));
                }
            }

            return forms;
        }

        // Exclude any forms that have not been implemented (EEO)
        private bool FormSupported(string formName)
        {
            // All EEO forms do not allow for segregating based on company,
            // so they will not function properly using our integration
            if (formName.StartsWith("EEO"))
            {
                return false;
            }

            return true;
        }
    }
}

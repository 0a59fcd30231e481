/*
 * Opens a form that tries the job-costing and payroll combo providers together. Each provider is
 * set up inside BeginInit/EndInit. The job, extra and cost code providers are built in that order,
 * because each default value is the first row of a list filtered by the values chosen before it.
 * AddCombo stacks the combos down the form and prints each list. The Validated handlers then pass
 * a new selection on to the providers below it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.ELNETIA.ComboDataProviders;
using Sage.Windows.Forms.ELNETIA.Shared;
using Sage.Windows.Forms.SyncfusionExtensions;

namespace Start
{
    /// <summary>Commands of part 006 (combo data providers).</summary>
    internal static class ComboDataProvidersCommands
    {
        /// <summary>
        /// pick-lists [job] [extra] [cost code]: opens a form with each provider on its combo (job, extra, cost code and
        /// category of the chosen job, job contact with its pick-list button, PR employee, PR pay id); prints each list first.
        /// </summary>
        [Command("pick-lists", "[job] [extra] [cost code]")]
        private static int PickLists(string[] args)
        {
            if (Program.CompanyFolder == null)
            {
                throw new ArgumentException("pick-lists needs --company.");
            }

            JobProvider jobs = Init(new JobProvider(), p => { p.ShowUnstarted = true; p.ShowInProgress = true; });
            // With no job argument, this takes the first listed job, or "" when the list is empty.
            string job = args.Length > 0 ? args[0] : First(jobs, string.Empty);
            ExtraProvider extras = Init(new ExtraProvider(), p => { p.ShowUnstarted = true; p.ShowInProgress = true; p.JobNumber = job; });
            string extra = args.Length > 1 ? args[1] : First(extras, string.Empty);
            CostCodeProvider costCodes = Init(new CostCodeProvider(), p => { p.ShowUnstarted = true; p.ShowInProgress = true; p.JobNumber = job; p.Extra = extra; });
            string costCode = args.Length > 2 ? args[2] : First(costCodes, string.Empty);
            CategoryProvider categories = Init(new CategoryProvider(), p => { p.ShowUnstarted = true; p.ShowInProgress = true; p.JobNumber = job; p.Extra = extra; p.CostCode = costCode; });
            // The same pick list is shared by the contact provider and the pick-list button.
            ABPicklist pickList = new ABPicklist { CompanyViewAllowed = true, PersonViewAllowed = true };
            ABProvider contacts = Init(new ABProvider(), p => { p.PickList = pickList; p.AllowQuickAdd = true; p.JobNumber = job; });
            PREmployeeProvider employees = new PREmployeeProvider();
            // The empty action still runs the BeginInit/EndInit pair.
            PRPayIDProvider payIds = Init(new PRPayIDProvider(), p => { });

            Form form = new Form { Text = "Pick lists", ClientSize = new Size(420, 300), StartPosition = FormStartPosition.CenterScreen };
            // The order of these calls sets the order of the combos from top to bottom.
            ComboBoxExt jobCombo = AddCombo(form, new ComboBoxExt(), "Job", jobs, job);
            ComboBoxExt extraCombo = AddCombo(form, new ComboBoxExt(), "Extra", extras, extra);
            ComboBoxExt costCodeCombo = AddCombo(form, new ComboBoxExt1(), "Cost code", costCodes, costCode);
            AddCombo(form, new ComboBoxExt1(), "Category", categories, string.Empty);
            ComboBoxExt contactCombo = AddCombo(form, new ComboBoxExt1(), "Job contact", contacts, string.Empty);
            AddCombo(form, new ComboBoxExt(), "PR employee", employees, string.Empty);
            AddCombo(form, new ComboBoxExt(), "PR pay ID", payIds, string.Empty);
            // x 350 puts the button just right of the contact combo, which ends at 340, on the
            // same row. Its results go to the contact provider and its output goes to that combo.
            form.Controls.Add(new PickListButton { Text = "...", Bounds = new Rectangle(350, contactCombo.Top, 30, contactCombo.Height), PickList = pickList, Results = contacts, ControlForOutput = contactCombo });

            // Only the filters of the providers below are changed; their current selections stay
            // as they are.
            jobCombo.Validated += (sender, e) =>
            {
                string selected = Convert.ToString(jobCombo.SelectedValue);
                extras.JobNumber = selected;
                costCodes.JobNumber = selected;
                categories.JobNumber = selected;
                contacts.JobNumber = selected;
            };
            extraCombo.Validated += (sender, e) =>
            {
                costCodes.Extra = Convert.ToString(extraCombo.SelectedValue);
                categories.Extra = costCodes.Extra;
            };
            // A cost code change affects only the category list.
            costCodeCombo.Validated += (sender, e) => categories.CostCode = Convert.ToString(costCodeCombo.SelectedValue);

            // Blocks until the form is closed.
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// Sets the properties between BeginInit and EndInit, the way designer-generated code does.
        /// </summary>
        private static T Init<T>(T provider, Action<T> designerSets)
            where T : ISupportInitialize
        {
            provider.BeginInit();
            designerSets(provider);
            provider.EndInit();
            return provider;
        }

        private static string First(ListDataProvider provider, string none)
        {
            // Returns the first row's ValueMember value, or none when the list has no rows.
            DataRow row = provider.GridDataSource.Rows.Cast<DataRow>().FirstOrDefault();
            return row == null ? none : Convert.ToString(row[provider.ValueMember]);
        }

        private static ComboBoxExt AddCombo(Form form, ComboBoxExt combo, string label, ListDataProvider provider, string value)
        {
            // Counts the combos already added, before this one. The first is at 12, the second at
            // 50 and the third at 88.
            int top = 12 + (form.Controls.OfType<ComboBoxExt>().Count() * 38);
            form.Controls.Add(new Label { Text = label, Bounds = new Rectangle(12, top + 3, 120, 20) });
            combo.Bounds = new Rectangle(140, top, 200, combo.Height);
            combo.DataProvider = provider;
            // An empty value leaves the combo's own default selection.
            if (value.Length > 0)
            {
                combo.SelectedValue = value;
            }

            form.Controls.Add(combo);
            // Prints the trimmed DisplayMember of each row, joined with commas.
            Console.WriteLine(label + ": " + string.Join(", ", provider.GridDataSource.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[provider.DisplayMember]).Trim())));
            return combo;
        }
    }
}

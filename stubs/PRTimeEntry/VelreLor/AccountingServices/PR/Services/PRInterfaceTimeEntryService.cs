// Stand-in for the payroll side of the PR time entry interface (the payroll program is not here). It does
// the payroll's checks on the company store: the employee must be in PRM_MASTER_EMPLOYEE and not
// terminated, the pay id in PRS_SYSTEM_PAY, the units above zero and the date within the period. The
// time that passes is entered as one new batch of PRT_NEW_TIME_ENTRY (file new.prt); each transaction
// comes back processed with the batch, or unprocessed with its errors.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.PR.Interfaces.Services;

namespace VelreLor.AccountingServices.PR.Services
{
    /// <summary>
    /// Enters time submitted by other applications into payroll's new time file.
    /// </summary>
    public class PRInterfaceTimeEntryService : IPRInterfaceTimeEntryService
    {
        private readonly string _folder;

        /// <summary>Enters time into the host's company folder.</summary>
        public PRInterfaceTimeEntryService(IVirtualDataFolder dataFolder)
        {
            _folder = dataFolder.Folder;
        }

        /// <summary>Checks that the company keeps payroll (its employee file is present).</summary>
        public void Presubmit()
        {
            if (new PervasiveTable(_folder, "PRM_MASTER_EMPLOYEE").Rows().Count == 0)
            {
                throw new InvalidOperationException("Payroll has no employees in this company.");
            }
        }

        /// <summary>Checks each transaction and enters those that pass as one new batch; returns them in order.</summary>
        public IEnumerable<PRTransaction> SubmitTransactions(IEnumerable<PRTransaction> transactions)
        {
            var employees = new PervasiveTable(_folder, "PRM_MASTER_EMPLOYEE", "EMPID");
            var pays = new PervasiveTable(_folder, "PRS_SYSTEM_PAY", "PPAYID");
            var time = new PervasiveTable(_folder, "PRT_NEW_TIME_ENTRY", "BATCH", "LINE");
            List<PRTransaction> list = transactions.ToList();
            string batch = (time.Rows().Select(r => int.Parse(Convert.ToString(r["BATCH"]), CultureInfo.InvariantCulture)).DefaultIfEmpty(0).Max() + 1)
                .ToString("D6", CultureInfo.InvariantCulture);
            int line = 0;
            foreach (PRTransaction transaction in list)
            {
                List<string> errors = Check(transaction, employees, pays);
                transaction.Validation = new PRTransaction.ValidationResult { Processed = errors.Count == 0 };
                transaction.Validation.ErrorMessages.AddRange(errors);
                if (errors.Count > 0)
                {
                    continue;
                }

                transaction.Batch = batch;
                transaction.ApplicationOfOriginBatch = batch;
                time.Insert(new Dictionary<string, object>
                {
                    { "BATCH", batch }, { "LINE", ++line }, { "EMPID", transaction.Employee }, { "PAYID", transaction.PayID },
                    { "TDATE", transaction.Date }, { "PBEGIN", transaction.PeriodBeginDate }, { "PEND", transaction.PeriodEndDate },
                    { "CHKSEQ", transaction.CheckSequence }, { "JOB", transaction.Job }, { "EXTRA", transaction.Extra },
                    { "CC", transaction.CostCode }, { "CAT", transaction.Category }, { "UNITS", transaction.Units },
                });
            }

            return list;
        }

        private static List<string> Check(PRTransaction transaction, PervasiveTable employees, PervasiveTable pays)
        {
            var errors = new List<string>();
            DataRow employee = employees.Find(transaction.Employee);
            if (employee == null)
            {
                errors.Add("Employee " + transaction.Employee + " is not in payroll.");
            }
            else if (!employee.IsNull("ETERM") && (employee.IsNull("EREHIRE") || (DateTime)employee["EREHIRE"] < (DateTime)employee["ETERM"]))
            {
                errors.Add("Employee " + transaction.Employee + " is terminated.");
            }

            if (pays.Find(transaction.PayID) == null)
            {
                errors.Add("Pay ID " + transaction.PayID + " is not in payroll.");
            }

            if (transaction.Units <= 0)
            {
                errors.Add("Units must be above zero.");
            }

            if (transaction.Date != default(DateTime) && transaction.PeriodEndDate != default(DateTime)
                && (transaction.Date > transaction.PeriodEndDate || transaction.Date < transaction.PeriodBeginDate))
            {
                errors.Add("Date " + transaction.Date.ToString("d", CultureInfo.InvariantCulture) + " is outside the pay period.");
            }

            return errors;
        }
    }
}

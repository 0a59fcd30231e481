using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Constants = Sage.ELNETIA.FieldReportsBusiness.Constants;
using Sage.FieldReports.Entities;

namespace Start
{
    /// <summary>Commands of part 008 (the field reports business layer), doing the field reports window's part.</summary>
    internal static class FieldReportsCommands
    {
        /// <summary>The JC transaction files the window hands to the data manager.</summary>
        private const string NewJCTFile = "new.jct";
        private const string CurrentJCTFile = "current.jct";

        /// <summary>
        /// field-report new|show|save|finalize|delete|prefill|send-payroll|job-used ...: creates, loads, saves,
        /// finalizes (JC posting and audit log) and deletes a field report through FieldReportDataManager, prefills
        /// a section from the previous report, sends payroll time to PR, and asks whether a job is used on a report.
        /// save --add-contacts also adds the report's contacts to the P/J job's contact list.
        /// Each prints the report or the result.
        /// </summary>
        [Command("field-report", "new <job> | show <id> | save <file> [--add-contacts] | finalize <id> | delete <id> | prefill <id> <section> | send-payroll <id> <begin> <end> | job-used <job> | lookup <job> <cost code> <contact id> | next-key <name>")]
        private static int FieldReport(string[] args)
        {
            string verb = args.Length > 0 ? args[0] : string.Empty;
            bool addContacts = verb == "save" && args.Contains("--add-contacts");
            args = addContacts ? args.Where(a => a != "--add-contacts").ToArray() : args;
            int[] counts = { 2, 2, 2, 2, 2, 3, 4, 2, 4, 2 };
            int index = Array.IndexOf(new[] { "new", "show", "save", "finalize", "delete", "prefill", "send-payroll", "job-used", "lookup", "next-key" }, verb);
            if (index < 0 || args.Length != counts[index])
            {
                throw new ArgumentException("Usage: field-report new <job> | show <id> | save <file> [--add-contacts] | finalize <id> | delete <id> | prefill <id> <section> | send-payroll <id> <begin> <end> | job-used <job> | lookup <job> <cost code> <contact id> | next-key <name>");
            }

            if (verb == "job-used")
            {
                Console.WriteLine(new FieldReportsServices().IsJobUsedOnFieldReport(args[1]));
                return 0;
            }

            if (verb == "lookup")
            {
                Lookup(args[1], args[2], args[3]);
                return 0;
            }

            if (verb == "next-key")
            {
                Console.WriteLine(new KeyFactoryService().GetNextId(args[1], new WorkingSet()).ToString(CultureInfo.InvariantCulture));
                return 0;
            }

            // The desktop runs in the user's culture; a process started without LANG has the invariant culture,
            // which names no region (the weather units are chosen by region).
            if (CultureInfo.CurrentCulture.LCID == CultureInfo.InvariantCulture.LCID)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            }

            TaskSession taskSession = new TaskSession();
            using (FieldReportDataManager manager = verb == "new" ? NewReport(taskSession) : verb == "save" ? FromFile(args[1], taskSession) : Open(args[1], taskSession))
            {
                switch (verb)
                {
                    case "new":
                        manager.ParentRow[Constants.FieldReport.Job] = args[1];
                        manager.Save(false);
                        break;
                    case "save":
                        // As the window does when a contact is picked: the report's contacts go to the job contact list.
                        manager.NeedSaveContactsToJCL = addContacts;
                        manager.Save(false);
                        break;
                    case "finalize":
                        manager.ParentRow[Constants.FieldReport.Finalized] = true;
                        manager.Save(true);
                        break;
                    case "delete":
                        manager.Delete();
                        Console.WriteLine("Field report " + args[1] + " deleted.");
                        return 0;
                    case "prefill":
                        Prefill(manager, args[2], taskSession);
                        break;
                    case "send-payroll":
                        SendPayroll(manager, Date(args[2]), Date(args[3]));
                        break;
                }

                Print(manager.ParentRow.Table.DataSet);
                if (verb == "finalize")
                {
                    PrintPosting(taskSession);
                }
            }

            return 0;
        }

        /// <summary>A data manager on a new report (the row the agents prefill).</summary>
        private static FieldReportDataManager NewReport(TaskSession taskSession)
        {
            FieldReportDataManager manager = new FieldReportDataManager(new DataView(new FieldReportDataSet().FieldReport), taskSession);
            return Initialized(manager);
        }

        /// <summary>A data manager on the stored report of an id, as the window's list row selects it.</summary>
        private static FieldReportDataManager Open(string id, TaskSession taskSession)
        {
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            Hashtable parameters = new Hashtable { { "@FieldReportId", double.Parse(id, CultureInfo.InvariantCulture) } };
            DataTable headers = service.GetEntity("FieldReport", "HeaderForID", parameters, true).Tables[0];
            if (headers.Rows.Count == 0)
            {
                throw new ArgumentException("There is no field report " + id + ".");
            }

            return Initialized(new FieldReportDataManager(headers.Rows[0], taskSession));
        }

        private static FieldReportDataManager Initialized(FieldReportDataManager manager)
        {
            manager.NewJCTFileName = NewJCTFile;
            manager.CurrentJCTFileName = CurrentJCTFile;
            manager.Initialize();
            return manager;
        }

        /// <summary>
        /// A data manager holding the rows of a DataSet XML file (tables named as the report's tables): the
        /// header's FRID picks the stored report (none, or an unknown one, makes a new report); a section row
        /// whose key is in the report changes that row, any other is added to the report.
        /// </summary>
        private static FieldReportDataManager FromFile(string path, TaskSession taskSession)
        {
            DataSet file = new DataSet();
            file.ReadXml(path);
            DataTable header = file.Tables[Constants.FieldReport.TableName];
            object id = header != null && header.Rows.Count > 0 && header.Columns.Contains(Constants.FieldReport.FieldReportId) ? header.Rows[0][Constants.FieldReport.FieldReportId] : DBNull.Value;
            FieldReportDataManager manager = null;
            if (id != DBNull.Value && Utilities.DoesFieldReportExist(double.Parse(Convert.ToString(id), CultureInfo.InvariantCulture)))
            {
                manager = Open(Convert.ToString(id), taskSession);
            }
            else
            {
                manager = NewReport(taskSession);
            }

            DataSet report = manager.ParentRow.Table.DataSet;
            object reportId = manager.ParentRow[Constants.FieldReport.FieldReportId];
            foreach (DataTable source in file.Tables)
            {
                DataTable target = report.Tables[source.TableName];
                if (target == null)
                {
                    throw new ArgumentException("The field report has no table " + source.TableName + ".");
                }

                DataColumn key = target.PrimaryKey.Length == 1 ? target.PrimaryKey[0] : null;
                DataRelation parent = target.ParentRelations.Count == 1 && target.ParentRelations[0].ParentTable == manager.ParentRow.Table ? target.ParentRelations[0] : null;
                foreach (DataRow values in source.Rows)
                {
                    DataRow row = target == manager.ParentRow.Table ? manager.ParentRow
                        : key != null && source.Columns.Contains(key.ColumnName) && values[key.ColumnName] != DBNull.Value ? target.Rows.Find(Convert.ChangeType(values[key.ColumnName], key.DataType, CultureInfo.InvariantCulture)) : null;
                    bool added = row == null;
                    row = row ?? target.NewRow();
                    foreach (DataColumn column in source.Columns)
                    {
                        if (target.Columns.Contains(column.ColumnName) && (key == null || column.ColumnName != key.ColumnName) && (parent == null || column.ColumnName != parent.ChildColumns[0].ColumnName))
                        {
                            Type type = target.Columns[column.ColumnName].DataType;
                            string text = Convert.ToString(values[column], CultureInfo.InvariantCulture);
                            row[column.ColumnName] = values[column] == DBNull.Value || (text.Length == 0 && type != typeof(string)) ? DBNull.Value : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                        }
                    }

                    if (added)
                    {
                        if (parent != null)
                        {
                            row[parent.ChildColumns[0]] = reportId;
                        }

                        target.Rows.Add(row);
                    }
                }
            }

            return manager;
        }

        /// <summary>Prefills a section from the previous report of the job and type (confirming the replacement of its rows).</summary>
        private static void Prefill(FieldReportDataManager manager, string section, TaskSession taskSession)
        {
            Type names = typeof(Constants).GetNestedTypes().FirstOrDefault(t => t.GetProperty("TableName") != null && (string)t.GetProperty("TableName").GetValue(null, null) == section && t.GetProperty("FieldsToLog") != null);
            if (names == null || section == Constants.FieldReport.TableName)
            {
                throw new ArgumentException("Not a section of a field report: " + section);
            }

            DataRow header = manager.ParentRow;
            string parentColumn = (string)names.GetProperty("FieldReportId").GetValue(null, null);
            SectionPrefillService prefill = manager.sectionPrefillService;
            prefill.SetPrefillColumns(section, (string[])names.GetProperty("FieldsToLog").GetValue(null, null));
            prefill.SetParameters(Convert.ToString(header[Constants.FieldReport.Job]), Convert.ToString(header[Constants.FieldReport.ReportType]), (double)header[Constants.FieldReport.FieldReportId]);
            SortableDataView view = new SortableDataView(header, Constants.FieldReport.FieldReportId, section, parentColumn, null, DataViewRowState.CurrentRows);
            if (!prefill.PrefillSection(view, section, taskSession, () => true))
            {
                throw new InvalidOperationException("There is no previous report of this job and type with " + section + " rows.");
            }

            // The window's grid adds the rows under the report: the new rows get the report's id.
            foreach (DataRow row in view.UnderlyingDataView.Table.Rows)
            {
                if (row.RowState == DataRowState.Added && row[parentColumn] == DBNull.Value)
                {
                    row[parentColumn] = header[Constants.FieldReport.FieldReportId];
                }
            }

            manager.Save(false);
        }

        /// <summary>Sends the unsent payroll time of the report to PR for the period, then saves the report (the rows are marked sent).</summary>
        private static void SendPayroll(FieldReportDataManager manager, DateTime begin, DateTime end)
        {
            PayrollService payroll = new PayrollService();
            payroll.ValidatePRDataBeforeSendingTransactions(manager);
            payroll.ValidateDate(manager, begin, end);
            try
            {
                payroll.SendTransactionsToPayroll(manager, begin, end);
            }
            finally
            {
                CleanUp(payroll);
            }

            manager.Save(false);
        }

        /// <summary>
        /// Closes the PR batch and releases the PR objects. Here the PR objects are managed stand-ins, not COM
        /// objects, so the COM release at the end of the clean-up refuses them; the batch is closed and the
        /// resources released before that.
        /// </summary>
        private static void CleanUp(PayrollService payroll)
        {
            try
            {
                payroll.CleanUp();
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>Prints the window's lookups: the job's job cost data, the PJ settings, and a contact's name.</summary>
        private static void Lookup(string job, string costCode, string contactId)
        {
            JobCostData jobCost = new JobCostData();
            Console.WriteLine("Job " + job + ": found " + jobCost.IsJobFound(job) + ", closed " + jobCost.IsJobClosed(job) + ", certified " + jobCost.IsJobCertified(job)
                + ", percent complete " + jobCost.GetPercentCompleteByJob(job) + ", extras " + jobCost.UsingExtras + ", categories " + jobCost.UsingCategories);
            Console.WriteLine("Cost code " + costCode + ": " + jobCost.GetCostCodeDescription(job, string.Empty, costCode) + ", percent complete "
                + jobCost.GetPercentCompleteByCostCode(job, string.Empty, costCode) + ", units in place " + jobCost.GetProductionUnitsInPlace(job, string.Empty, costCode)
                + " " + jobCost.GetProductionUnitsUOM(job, string.Empty, costCode));
            PJSettings settings = new PJSettings(ELNETIASessionFactory.GetELNETIASession());
            Console.WriteLine("PJ settings: field report form " + settings.FieldReportForm + ", labor category " + settings.LaborCategory
                + ", payroll time " + settings.IncludePayrollTime + ", work activities " + settings.IncludeWorkActivitiesAndProgress);
            Console.WriteLine("Contact " + contactId + ": " + new ContactNameRetrievalService().RetrieveContactName(contactId));
        }

        private static DateTime Date(string text)
        {
            return text == "-" ? DateTime.MinValue : DateTime.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>Prints each table's rows: the columns that hold a value.</summary>
        private static void Print(DataSet report)
        {
            foreach (DataTable table in report.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }

                    var values = table.Columns.Cast<DataColumn>().Where(c => row[c] != DBNull.Value && Convert.ToString(row[c]).Length > 0)
                        .Select(c => c.ColumnName + "=" + Text(row[c]));
                    Console.WriteLine(table.TableName + ": " + string.Join(" ", values));
                }
            }
        }

        private static string Text(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Prints the latest JC posting journal and the audit log of the company.</summary>
        private static void PrintPosting(TaskSession taskSession)
        {
            string folder = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder;
            string journals = Path.Combine(folder, "Journals");
            string latest = Directory.Exists(journals) ? Directory.GetFiles(journals).OrderBy(File.GetLastWriteTimeUtc).LastOrDefault() : null;
            Console.WriteLine("JC posting journal: " + (latest ?? "none"));
            string log = Path.Combine(Path.Combine(folder, "Log"), "log.xml");
            Console.WriteLine("Audit log: " + (File.Exists(log) ? log : "none"));
        }
    }
}

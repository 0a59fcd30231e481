// Stand-in for the P/J job COM server's job proxy (ProgID Solvinor.pjComServer.pjJobProxy): it reads and writes
// the job record (PJM_MASTER_JOB) and the job contact list (PJM_MASTER_JOB_CONTACT_LIST) of the company folder
// that the suite manager's data connection names, through the data engine stand-in. Its errors are
// COMExceptions with the server's HRESULTs (0x80440338: the record is locked by another session; 0x80440346:
// row-level security denies the job: with security in force, a job whose security ID JSECID, a role, the
// logged-on user does not hold, the rule of the PJ job repository's JobRLSAccessDenied).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.tsGoldSuiteManager;
using Sage.Business.Security;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Sage.Data.ELNETIA.Transactional;

namespace Interop.pjJobServer
{
    /// <summary>The job proxy co-class: one job record at a time, with its record lock.</summary>
    [ProgId("Solvinor.pjComServer.pjJobProxy")]
    public class pjJobProxyClass : IpjJob, ILockable, IDoFinalize
    {
        /// <summary>HRESULT: the record is locked by another session.</summary>
        public const int RecordIsLocked = unchecked((int)0x80440338);

        /// <summary>HRESULT: row-level security denies the logged-on user the job.</summary>
        public const int AccessDenied = unchecked((int)0x80440346);

        /// <summary>HRESULT: the call failed (no job, a duplicate number, no data connection).</summary>
        public const int Failed = unchecked((int)0x80004005);

        private const string JobTable = "PJM_MASTER_JOB";
        private const string ContactListTable = "PJM_MASTER_JOB_CONTACT_LIST";
        private readonly SuiteManagerClass _suiteManager;
        private readonly Dictionary<string, object> _record = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private DataBridge _bridge;
        private bool _locked;

        /// <summary>Creates the proxy on the suite manager whose data connection names the company folder.</summary>
        public pjJobProxyClass(SuiteManagerClass suiteManager)
        {
            _suiteManager = suiteManager;
            New();
        }

        /// <summary>Whether the server may show windows or messages (false after <see cref="DoNotDisplayUI"/>).</summary>
        public bool DisplayUI { get; private set; } = true;

        /// <inheritdoc/>
        public double PJIndex => Convert.ToDouble(_record["JID"]);

        /// <inheritdoc/>
        public string Number { get => Text("JNUM"); set => _record["JNUM"] = value; }

        /// <inheritdoc/>
        public string Description { get => Text("JDESC"); set => _record["JDESC"] = value; }

        /// <inheritdoc/>
        public short Status { get => Convert.ToInt16(_record["JSTATUS"]); set => _record["JSTATUS"] = value; }

        /// <inheritdoc/>
        public string SecurityID { get => Text("JSECID"); set => _record["JSECID"] = value; }

        /// <inheritdoc/>
        public string Type { get => Text("JTYPE"); set => _record["JTYPE"] = value; }

        /// <inheritdoc/>
        public int Size { get => Convert.ToInt32(_record["JSIZE"]); set => _record["JSIZE"] = Convert.ToUInt32(value); }

        /// <inheritdoc/>
        public string UnitDescription { get => Text("JUDESC"); set => _record["JUDESC"] = value; }

        /// <inheritdoc/>
        public DateTime EstimatedStartDate { get => Date("JESTSDT"); set => SetDate("JESTSDT", value); }

        /// <inheritdoc/>
        public DateTime EstimatedCompletionDate { get => Date("JESTCDT"); set => SetDate("JESTCDT", value); }

        /// <inheritdoc/>
        public DateTime RevisedStartDate { get => Date("JREVSDT"); set => SetDate("JREVSDT", value); }

        /// <inheritdoc/>
        public DateTime RevisedCompletionDate { get => Date("JREVCDT"); set => SetDate("JREVCDT", value); }

        /// <inheritdoc/>
        public DateTime ActualStartDate { get => Date("JACTSDT"); set => SetDate("JACTSDT", value); }

        /// <inheritdoc/>
        public DateTime ActualCompletionDate { get => Date("JACTCDT"); set => SetDate("JACTCDT", value); }

        /// <inheritdoc/>
        public string Address1 { get => Text("JADDR1"); set => _record["JADDR1"] = value; }

        /// <inheritdoc/>
        public string Address2 { get => Text("JADDR2"); set => _record["JADDR2"] = value; }

        /// <inheritdoc/>
        public string City { get => Text("JCITY"); set => _record["JCITY"] = value; }

        /// <inheritdoc/>
        public string State { get => Text("JSTATE"); set => _record["JSTATE"] = value; }

        /// <inheritdoc/>
        public string PostalCode { get => Text("JZIP"); set => _record["JZIP"] = value; }

        /// <inheritdoc/>
        public string Phone { get => Text("JSPHN"); set => _record["JSPHN"] = value; }

        /// <inheritdoc/>
        public string Fax { get => Text("JFPHN"); set => _record["JFPHN"] = value; }

        /// <inheritdoc/>
        public string MiscPhone { get => Text("JPHN"); set => _record["JPHN"] = value; }

        /// <inheritdoc/>
        public string Scope { get => Text("JSCOPE"); set => _record["JSCOPE"] = value; }

        /// <inheritdoc/>
        public bool DualJob { get => Convert.ToBoolean(_record["JDUAL"]); set => _record["JDUAL"] = value; }

        /// <inheritdoc/>
        public bool UsePJChangeManagement { get => Convert.ToBoolean(_record["JCOMETH"]); set => _record["JCOMETH"] = value; }

        private DataBridge Bridge
        {
            get
            {
                if (_bridge == null)
                {
                    string folder = _suiteManager?.DataConnection?.Database;
                    if (folder == null)
                    {
                        throw new COMException("The suite manager has no data connection.", Failed);
                    }

                    // The proxy is the session that holds its record lock.
                    _bridge = new DataBridge(folder, this);
                }

                return _bridge;
            }
        }

        /// <inheritdoc/>
        public bool JobExists(string number)
        {
            return Authorized(Find("JNUM = __paramJNUM", "__paramJNUM", number ?? string.Empty)).Rows.Count > 0;
        }

        /// <inheritdoc/>
        public void Load(string number)
        {
            DataTable found = Authorized(Find("JNUM = __paramJNUM", "__paramJNUM", number ?? string.Empty));
            if (found.Rows.Count == 0)
            {
                throw new COMException("Job " + number + " was not found.", Failed);
            }

            Unlock();
            foreach (DataColumn column in found.Columns)
            {
                _record[column.ColumnName] = found.Rows[0][column];
            }
        }

        /// <inheritdoc/>
        public void New()
        {
            Unlock();
            foreach (DataColumn column in Schema.CreateTable(JobTable).Columns)
            {
                _record[column.ColumnName] = Values.Stored(null, column.DataType);
            }
        }

        /// <inheritdoc/>
        public void Save()
        {
            if (Number.Length == 0)
            {
                throw new COMException("The job has no number.", Failed);
            }

            DataTable all = Find(string.Empty, null, null);
            if (all.Rows.Cast<DataRow>().Any(r => (string)r["JNUM"] == Number && Convert.ToDouble(r["JID"]) != PJIndex))
            {
                throw new COMException("Job " + Number + " already exists.", Failed);
            }

            Hashtable values = new Hashtable(_record, StringComparer.OrdinalIgnoreCase);
            int written;
            try
            {
                if (PJIndex == 0)
                {
                    values["JID"] = all.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["JID"])).DefaultIfEmpty(0).Max() + 1;
                    Bridge.ExecuteNonQuery(JobTable, string.Empty, null, values, QueryType.Insert, null, out written);
                    _record["JID"] = values["JID"];
                }
                else
                {
                    Bridge.ExecuteNonQuery(JobTable, "JID = __paramJID", new Hashtable { { "__paramJID", PJIndex } }, values, QueryType.Update, null, out written);
                }
            }
            catch (TSMarshalDataException e)
            {
                throw new COMException(e.Message, RecordIsLocked);
            }
        }

        /// <inheritdoc/>
        public void DoNotDisplayUI()
        {
            DisplayUI = false;
        }

        /// <inheritdoc/>
        public void AddContactsToJCL(Interop.tsComUtils.StringCollection contactIds)
        {
            if (PJIndex == 0)
            {
                throw new COMException("No job is loaded.", Failed);
            }

            DataTable list = Bridge.ExecuteScan(ContactListTable, string.Empty, new Hashtable(), null, null, null, LockAction.None, null);
            double next = list.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["JCLID"])).DefaultIfEmpty(0).Max() + 1;
            HashSet<string> listed = new HashSet<string>(list.Rows.Cast<DataRow>()
                .Where(r => Convert.ToDouble(r["JCLJID"]) == PJIndex).Select(r => (string)r["JCLCNID"]));
            foreach (string contactId in contactIds)
            {
                if (!listed.Add(contactId))
                {
                    continue;
                }

                Hashtable values = new Hashtable
                {
                    { "JCLJID", PJIndex },
                    { "JCLID", next++ },
                    { "JCLCNID", contactId },
                    { "JCLJNUM", Number },
                    { "JCLDTST", DateTime.Today },
                    { "JCLTMST", DateTime.Now },
                };
                int written;
                Bridge.ExecuteNonQuery(ContactListTable, string.Empty, null, values, QueryType.Insert, null, out written);
            }
        }

        /// <inheritdoc/>
        public void Lock()
        {
            if (PJIndex == 0)
            {
                throw new COMException("No job is loaded.", Failed);
            }

            try
            {
                Bridge.ExecuteScan(JobTable, "JID = __paramJID", new Hashtable { { "__paramJID", PJIndex } }, null, null, null, LockAction.LOCK, null);
                _locked = true;
            }
            catch (TSMarshalDataException e)
            {
                throw new COMException(e.Message, RecordIsLocked);
            }
        }

        /// <inheritdoc/>
        public void Unlock()
        {
            if (_locked)
            {
                Bridge.ExecuteScan(JobTable, "JID = __paramJID", new Hashtable { { "__paramJID", PJIndex } }, null, null, null, LockAction.UNLOCK, null);
                _locked = false;
            }
        }

        /// <inheritdoc/>
        public void DoFinalize()
        {
            Unlock();
            _bridge = null;
        }

        private DataTable Find(string filter, string parameter, object value)
        {
            Hashtable parameters = new Hashtable();
            if (parameter != null)
            {
                parameters.Add(parameter, value);
            }

            return Bridge.ExecuteScan(JobTable, filter, parameters, null, null, null, LockAction.None, null);
        }

        /// <summary>
        /// Refuses the job found when security is in force and its security ID is a role the logged-on user does not hold.
        /// </summary>
        private static DataTable Authorized(DataTable found)
        {
            string securityId = found.Rows.Count > 0 ? Convert.ToString(found.Rows[0]["JSECID"]).Trim() : string.Empty;
            if (securityId.Length > 0 && SecurityServices.EnforceSecurityRestrictions() && !SecurityServices.CurrentUserIsRoleMember(securityId))
            {
                throw new COMException("Access to job " + found.Rows[0]["JNUM"] + " is denied.", AccessDenied);
            }

            return found;
        }

        private string Text(string column)
        {
            return Convert.ToString(_record[column]);
        }

        private DateTime Date(string column)
        {
            return _record[column] is DateTime ? (DateTime)_record[column] : DateTime.FromOADate(0);
        }

        private void SetDate(string column, DateTime value)
        {
            _record[column] = value.ToOADate() > 0 ? (object)value : DBNull.Value;
        }
    }
}

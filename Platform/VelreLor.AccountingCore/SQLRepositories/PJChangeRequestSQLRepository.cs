using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica's change requests (PJD_DOCUMENT_CHANGE_REQUEST) and their document contacts: lists,
    /// counts and existence checks.
    /// </summary>
    public class PJChangeRequestSQLRepository : IPJChangeRequestSQLRepository
    {
        private static readonly string[] _statuses =
        {
            string.Empty, "Not Issued", "Potential", "Submitted", "Verbal okay", "Apprvd./Not released", "Approved/Released", "Approved", "Denied", "Voided",
        };

        private readonly PJChangeRequestRepository _changeRequests;
        private readonly PervasiveTable _jobs;
        private readonly PervasiveTable _contacts;

        /// <summary>Reads the change requests of the host's data folder.</summary>
        public PJChangeRequestSQLRepository(IVirtualDataFolder dataFolder)
        {
            _changeRequests = new PJChangeRequestRepository(dataFolder);
            _jobs = new PervasiveTable(dataFolder.Folder, "PJM_MASTER_JOB", "JID");
            _contacts = new PervasiveTable(dataFolder.Folder, "PJD_DOCUMENT_DOCUMENT_CONTACT", "DID", "DCTYPE", "DSEQ");
        }

        /// <summary>Whether a job has the index.</summary>
        public bool CheckIfJobExist(double jobIndex)
        {
            return _jobs.Find(jobIndex) != null;
        }

        /// <summary>Whether another change request of the job has the number.</summary>
        public bool CheckIfNumberExist(PJChangeRequestExistingNumberDTO request)
        {
            return _changeRequests.GetAll().Any(c => PervasiveTable.SameValue(c.Job, request.Job) && PervasiveTable.SameValue(c.Number, request.ChangeRequestNumber)
                && !c.Change_Request_Index.Equals(request.ChangeRequestIndex));
        }

        /// <summary>Whether the change request exists.</summary>
        public bool Exists(double changeRequestIndex)
        {
            return _changeRequests.Exists(new PJChangeRequestKey { Change_Request_Index = changeRequestIndex });
        }

        /// <summary>The price/cost estimate views the company defined (its store holds none).</summary>
        public IReadOnlyCollection<PJVViewDetailsView> GetAllPriceCostEstimateViews()
        {
            return new List<PJVViewDetailsView>();
        }

        /// <summary>The change requests of the job (every job for 0) with the status (any for 0), sorted by number.</summary>
        public PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList GetChangeRequests(PJChangeRequestListDTO request)
        {
            IEnumerable<PJChangeRequest> changeRequests = _changeRequests.GetAll()
                .Where(c => request.Job.Equals(0d) || c.Job_Index.Equals(request.Job))
                .Where(c => request.Status == 0 || c.Status == request.Status)
                .OrderBy(c => c.Job_Index).ThenBy(c => c.Number_Sort_Key, StringComparer.Ordinal);
            return new PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList { list = ReplicaPage.Of(changeRequests.Select(ToThin), request.SortField, SortDirection.ASC, 0, 0) };
        }

        /// <summary>One row per document contact of the change request.</summary>
        public IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetContactRecordsByID(double changeRequestIndex)
        {
            return _contacts.Rows().Where(r => PervasiveTable.SameValue(r["DID"], changeRequestIndex)).Select(ReplicaView.FromRow<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW>).ToList();
        }

        /// <summary>The job's change request with the highest number, or null.</summary>
        public PJD_DOCUMENT__CHANGE_REQUEST_Thin GetLastChangeRequest(double jobIndex)
        {
            PJChangeRequest last = _changeRequests.GetByJobIndexAndSequence(jobIndex).OrderBy(c => c.Number_Sort_Key, StringComparer.Ordinal).LastOrDefault();
            return last == null ? null : ToThin(last);
        }

        /// <summary>The number of the job's change requests not yet approved, denied or voided (statuses 1 to 4).</summary>
        public long GetUnapprovedCount(string job)
        {
            return _changeRequests.GetAll().LongCount(c => PervasiveTable.SameValue(c.Job, job) && c.Status >= 1 && c.Status <= 4);
        }

        private static PJD_DOCUMENT__CHANGE_REQUEST_Thin ToThin(PJChangeRequest changeRequest)
        {
            string status = changeRequest.Status > 0 && changeRequest.Status < _statuses.Length
                ? _statuses[changeRequest.Status] : changeRequest.Status.ToString(CultureInfo.InvariantCulture);
            return new PJD_DOCUMENT__CHANGE_REQUEST_Thin
            {
                Number = changeRequest.Number, Status = status, Change_Request_Index = changeRequest.Change_Request_Index, Job_Index = changeRequest.Job_Index,
                Job = changeRequest.Job, Description = changeRequest.Description, Date = changeRequest.Date, Total_Price = changeRequest.Total_Price,
            };
        }
    }
}

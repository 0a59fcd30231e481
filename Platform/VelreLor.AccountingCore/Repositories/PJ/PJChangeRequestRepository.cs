using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The change requests of table PJD_DOCUMENT_CHANGE_REQUEST.
    /// </summary>
    public class PJChangeRequestRepository : PervasiveRepository<PJChangeRequest, PJChangeRequestKey>, IPJChangeRequestRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJChangeRequest), "PJD_DOCUMENT_CHANGE_REQUEST")
            .Key("CEID", "Change_Request_Index")
            .Column("CETYPE", "Type")
            .Column("CEJOBID", "Job_Index")
            .Column("CECNT", "Contract")
            .Column("CECNI", "Contract_Item")
            .Column("CEJOB", "Job")
            .Column("CEEXTRA", "Extra")
            .Column("CECOID", "Change_Order_Index")
            .Column("CENUM", "Number")
            .Column("CESORTN", "Number_Sort_Key")
            .Column("CESEQ", "Sequence")
            .Column("CEDESC", "Description")
            .Column("CEDATE", "Date")
            .Column("CESRC", "Source_Type")
            .Column("CESRCNM", "Source_Type_Number")
            .Column("CERFIID", "RFI_Index")
            .Column("CESCDIM", "Schedule_Impact")
            .Column("CESCOPE", "Scope")
            .Column("CESVDT", "SoV_Send_Date")
            .Column("CESTAT", "Status")
            .Column("CEPSTAT", "Prelink_Status")
            .Column("CETST", "Actual_Revenue_Status")
            .Column("CEPTST", "Preapproved_Rev_Status")
            .Column("CEPRMET", "Pricing_Method")
            .Column("CETOTES", "Total_Estimate")
            .Column("CETOTPR", "Total_Price")
            .Column("CENIPR", "Not_Issued_Price")
            .Column("CEP1PR", "Potential_CO_Price")
            .Column("CEP2PR", "CO_Request_Price")
            .Column("CEP3PR", "Verbal_Okay_Price")
            .Column("CEAPPR", "Approved_Price")
            .Column("CEDUEDT", "Response_Due_Date")
            .Column("CEURGEN", "Urgency")
            .Column("CESTDT", "Start_On_Date")
            .Column("CERFC", "Reason")
            .Column("CEAPDT", "Proceed_or_Approval_Date")
            .Column("CECMPDT", "Completed_On")
            .Column("CEINTRN", "Internal")
            .Column("CESS", "Spec_Section")
            .Column("CEREF", "Work_Order")
            .Column("CEESTST", "Estimate_Status")
            .Column("CEESTDT", "Estimate_Send_Date")
            .Column("CEMBOX", "Cr_Misc")
            .Column("CEMDT", "Cr_Misc_Date")
            .Column("CEMTXT", "Cr_Misc_Text")
            .Column("CEMLST", "Cr_Misc_List")
            .Column("CEMAMT", "Cr_Misc_Amount")
            .Column("CECC", "Cc")
            .Column("CEDTSTP", "DateTimeStamp")
            .Column("CETMSTP", "DateTimeStamp");

        private static readonly string[] _statuses =
        {
            "Not Issued", "Potential", "Submitted", "Verbal okay", "Apprvd./Not released", "Approved/Released", "Approved", "Denied", "Voided",
        };

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJChangeRequestRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The change request with the key, its key set.</summary>
        public override PJChangeRequest Get(PJChangeRequestKey key)
        {
            PJChangeRequest changeRequest = base.Get(key);
            if (changeRequest != null)
            {
                changeRequest.PrimaryKey = new PJChangeRequestKey { Change_Request_Index = changeRequest.Change_Request_Index };
            }

            return changeRequest;
        }

        /// <summary>Adds the change request, stamped with the time.</summary>
        public override void Add(PJChangeRequest entity)
        {
            entity.DateTimeStamp = DateTime.Now;
            base.Add(entity);
        }

        /// <summary>Writes the change request back, stamped with the time.</summary>
        public override void Update(PJChangeRequest entity)
        {
            entity.DateTimeStamp = DateTime.Now;
            base.Update(entity);
        }

        /// <summary>The change requests of a job.</summary>
        public IEnumerable<PJChangeRequest> GetByJobIndexAndSequence(double jobIndex)
        {
            return Where(c => c.Job_Index.Equals(jobIndex));
        }

        /// <summary>The items of a field's list in the data dictionary (Status: the change request statuses by code).</summary>
        public IEnumerable<IComboItem> GetComboItems(string field)
        {
            string[] items = string.Equals(field, "Status", StringComparison.OrdinalIgnoreCase) ? _statuses : new string[0];
            return items.Select((d, i) => (IComboItem)new ComboItem { ItemID = (i + 1).ToString(System.Globalization.CultureInfo.InvariantCulture), ItemDesc = d }).ToList();
        }

        /// <summary>The number of the job's change request with the highest number sort key ("" when it has none).</summary>
        public string GetLastNumber(double jobIndex)
        {
            return GetByJobIndexAndSequence(jobIndex).OrderBy(c => c.Number_Sort_Key, StringComparer.Ordinal).Select(c => c.Number).LastOrDefault() ?? string.Empty;
        }

        /// <summary>The change requests of an owner change order.</summary>
        public IEnumerable<PJChangeRequest> GetListByChangeOrderIndex(double changeOrderIndex)
        {
            return Where(c => c.Change_Order_Index.Equals(changeOrderIndex));
        }

        /// <summary>The change request with the key (the data engine's record lock lasts within the running program).</summary>
        public PJChangeRequest GetWithLock(PJChangeRequestKey key)
        {
            return Get(key);
        }

        /// <summary>Removes the change request and gives it (null when there was none).</summary>
        public PJChangeRequest Remove(PJDChangeRequestDeleteDTO dto)
        {
            PJChangeRequestKey key = new PJChangeRequestKey { Change_Request_Index = dto.ChangeRequestIndex };
            PJChangeRequest changeRequest = Get(key);
            if (changeRequest != null)
            {
                Remove(key);
            }

            return changeRequest;
        }

        /// <summary>Writes the notes of a change request whose stamp is the one the request read (another throws <see cref="DataConflictWithObjectException"/>).</summary>
        public PJDCRChangeRequestNotesSaveOutputDTO SaveNotes(PJDCRChangeRequestNotesSaveDTO dto)
        {
            PJChangeRequest changeRequest = Get(new PJChangeRequestKey { Change_Request_Index = dto.ChangeRequestIndex });
            if (changeRequest != null && changeRequest.DateTimeStamp != dto.DateTimeStamp)
            {
                throw new DataConflictWithObjectException("The change request was changed by another user.");
            }

            DateTime now = DateTime.Now;
            var values = new Dictionary<string, object> { { "CEID", dto.ChangeRequestIndex }, { "__NOTES__", dto.Notes ?? string.Empty }, { "CEDTSTP", now }, { "CETMSTP", now } };
            Table.Update(values);
            return new PJDCRChangeRequestNotesSaveOutputDTO();
        }

        /// <summary>An item of a field's list.</summary>
        private sealed class ComboItem : IComboItem
        {
            public string ItemID { get; set; }

            public string ItemDesc { get; set; }
        }
    }
}

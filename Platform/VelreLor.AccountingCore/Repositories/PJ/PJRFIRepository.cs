using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The RFIs of table PJD_DOCUMENT_RFI, keyed by their index; an RFI number (its sort key) stands once a job.
    /// </summary>
    public class PJRFIRepository : PervasiveRepository<PJRFI, PJRFIKey>, IPJRFIRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJRFI), "PJD_DOCUMENT_RFI")
            .Column("RID", "PrimaryKey.RFI_Index")
            .Key("RID", "RFI_Index")
            .Column("RJOB", "Job_Index")
            .Column("RNUM", "Number")
            .Column("RSRTNUM", "RNUM_Sort_Key")
            .Column("RDATE", "Date")
            .Column("RSUB", "Subject")
            .Column("RURGEN", "Urgency")
            .Column("RDRAW", "Drawing_Reference")
            .Column("RSS", "Spec_Section")
            .Column("RQUEST", "Question")
            .Column("RREQDT", "Required_Date")
            .Column("RRECNUM", "Received_Number")
            .Column("RSCHIMP", "Schedule_Impact")
            .Column("RTIME", "Time")
            .Column("RCOST", "Cost_Impact")
            .Column("RAMT", "Amount")
            .Column("RANS", "Answer")
            .Column("RSTAT", "RFI_Status")
            .Column("RCC", "CC_Field")
            .Column("RFRWD", "Forward_Field")
            .Column("RCEID", "Change_Request_Index")
            .Column("ROPSTMP", "Operator_Stamp")
            .Column("RDTSTMP", "DateTimeStamp")
            .Column("RRWID", "Row_ID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJRFIRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The RFI with the index, or null.</summary>
        public PJRFI Get(double rfiIndex)
        {
            return Get(new PJRFIKey { RFI_Index = rfiIndex });
        }

        /// <summary>The RFI of a job with the sort key; without a sort key, the job's last RFI by sort key (null when none).</summary>
        public PJRFI Get(PJRFINumberKey key)
        {
            List<PJRFI> rfis = Where(r => r.Job_Index == key.Job_Index).OrderBy(r => r.RNUM_Sort_Key ?? string.Empty, StringComparer.Ordinal).ToList();
            return key.RNUM_Sort_Key == null ? rfis.LastOrDefault() : rfis.FirstOrDefault(r => PervasiveTable.SameValue(r.RNUM_Sort_Key, key.RNUM_Sort_Key));
        }

        /// <summary>Up to <paramref name="take"/> RFIs, in index order.</summary>
        public IEnumerable<PJRFI> Get(int take)
        {
            return GetAll().Take(take).ToList();
        }

        /// <summary>The RFIs by job and sort key (or the reverse), after <paramref name="skip"/>, up to <paramref name="take"/> when given.</summary>
        public IEnumerable<PJRFI> GetAll(int? take, int skip, SortDirection sortDirection, PJRFISortOptions sortField)
        {
            IEnumerable<PJRFI> rfis = GetAll().OrderBy(r => r.Job_Index).ThenBy(r => r.RNUM_Sort_Key ?? string.Empty, StringComparer.Ordinal);
            if (sortDirection == SortDirection.Descending)
            {
                rfis = rfis.Reverse();
            }

            rfis = rfis.Skip(skip);
            return (take.HasValue ? rfis.Take(take.Value) : rfis).ToList();
        }

        /// <summary>Adds the RFI; its number standing already on the job throws <see cref="ConstraintException"/>.</summary>
        public override void Add(PJRFI entity)
        {
            CheckNumber(entity);
            base.Add(entity);
        }

        /// <summary>Writes the RFI back; its number standing on another RFI of the job throws <see cref="ConstraintException"/>.</summary>
        public override void Update(PJRFI entity)
        {
            CheckNumber(entity);
            base.Update(entity);
        }

        /// <summary>Removes the RFI with the index.</summary>
        public void Remove(double rfiIndex)
        {
            Remove(new PJRFIKey { RFI_Index = rfiIndex });
        }

        private void CheckNumber(PJRFI entity)
        {
            PJRFI other = Get(new PJRFINumberKey { Job_Index = entity.Job_Index, RNUM_Sort_Key = entity.RNUM_Sort_Key ?? string.Empty });
            if (other != null && other.RFI_Index != entity.RFI_Index)
            {
                throw new ConstraintException("Duplicate key in " + Map.TableName + ": RFI " + entity.Number + " of job " + entity.Job_Index);
            }
        }
    }
}

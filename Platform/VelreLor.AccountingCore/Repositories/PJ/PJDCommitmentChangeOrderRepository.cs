using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The commitment change orders of table PJD_DOCUMENT_COMMITMENT_CO.
    /// </summary>
    public class PJDCommitmentChangeOrderRepository : PervasiveRepository<PJDCommitmentChangeOrder, PJDCommitmentChangeOrderKey>, IPJDCommitmentChangeOrderRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJDCommitmentChangeOrder), "PJD_DOCUMENT_COMMITMENT_CO")
            .Key("CCID", "Commitment_CO_Index")
            .Column("CCJOB", "Job_Index")
            .Column("CCJOBID", "Job")
            .Column("CCCIND", "Commitment_Index")
            .Column("CCC", "Commitment")
            .Column("CCCVEND", "Vendor")
            .Column("CCDESC", "Description")
            .Column("CCNUM", "Number")
            .Column("CCSORTN", "Number_Sort_Key")
            .Column("CCDATE", "Date")
            .Column("CCSCHIM", "Schedule_Impact")
            .Column("CCRCDAT", "Revised_Completion_Date")
            .Column("CCSCOPE", "Scope")
            .Column("CCSDATE", "Signed_Date")
            .Column("CCMTEXT", "CCO_Misc_Text")
            .Column("CCSTAT", "Status")
            .Column("CCREACT", "Revise_Commitment")
            .Column("CCRCOMM", "Release_to_Accounting")
            .Column("CCTOTAL", "Total")
            .Column("CCRCOMD", "Revised_Commitment_Date")
            .Column("CCRCOMT", "Revised_Commitment_Time")
            .Column("CCNIAMT", "Not_Issued_Amount")
            .Column("CCPAMT", "Pending_Amount")
            .Column("CCAAMT", "Approved_Amount")
            .Column("CCPSTAT", "Prev_Approved_Status")
            .Column("CCASTAT", "Actual_Status")
            .Column("CCOSTP", "Operator_Stamp")
            .Column("CCDSTP", "DateTimeStamp")
            .Column("CCTSTP", "DateTimeStamp")
            .Column("CCRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJDCommitmentChangeOrderRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds the change order, stamped with the time (whole seconds: the stamp travels as "M/d/yyyy H:m:s").</summary>
        public override void Add(PJDCommitmentChangeOrder entity)
        {
            entity.DateTimeStamp = Now();
            base.Add(entity);
        }

        /// <summary>Writes the change order back, stamped with the time.</summary>
        public override void Update(PJDCommitmentChangeOrder entity)
        {
            entity.DateTimeStamp = Now();
            base.Update(entity);
        }

        /// <summary>The highest number of the change orders of a commitment (0 when it has none or none is a number).</summary>
        public int GetLastCCONumberByCommitmentCOIndex(double commitmentIndex)
        {
            int number = 0;
            foreach (PJDCommitmentChangeOrder changeOrder in Where(c => c.Commitment_Index.Equals(commitmentIndex)))
            {
                int value;
                if (int.TryParse((changeOrder.Number ?? string.Empty).Trim(), out value) && value > number)
                {
                    number = value;
                }
            }

            return number;
        }

        private static DateTime Now()
        {
            DateTime now = DateTime.Now;
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }
    }
}

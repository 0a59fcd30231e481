using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The owner change orders of table PJD_DOCUMENT_CHANGE_ORDER.
    /// </summary>
    public class PJChangeOrderRepository : PervasiveRepository<PJChangeOrder, PJChangeOrderKey>, IPJChangeOrderRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJChangeOrder), "PJD_DOCUMENT_CHANGE_ORDER")
            .Key("COID", "Change_Order_Index")
            .Column("COJOBID", "Job_Index")
            .Column("COJOB", "Job")
            .Column("CONUM", "Number")
            .Column("COSORTN", "Number_Sort_Key")
            .Column("CODESC", "Description")
            .Column("CODATE", "Date")
            .Column("COEDATE", "Est_Send_Date")
            .Column("COCN", "Contract")
            .Column("COCNI", "Contract_Item")
            .Column("COSCHED", "Schedule_Impact")
            .Column("COREVDT", "Revised_Completion_Date")
            .Column("COSTAT", "Status")
            .Column("COREACT", "Revise_Contract_Amount")
            .Column("COPSTAP", "Release_to_Accounting")
            .Column("COPADAT", "Post_Approved_Date")
            .Column("COPATIM", "Post_Approved_Time")
            .Column("COTPRIC", "Total_Price")
            .Column("COOPSTP", "Operator_Stamp")
            .Column("CODTSTP", "DateTimeStamp")
            .Column("COTMSTP", "DateTimeStamp")
            .Column("CORWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJChangeOrderRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds the change order and gives it.</summary>
        public PJChangeOrder AddWithReturn(PJChangeOrder changeOrder)
        {
            Add(changeOrder);
            return changeOrder;
        }

        /// <summary>The change order with the index, or null.</summary>
        public PJChangeOrder Get(double changeOrderIndex)
        {
            return Get(new PJChangeOrderKey { Change_Order_Index = changeOrderIndex });
        }

        /// <summary>The number of the job's change order with the highest number sort key ("" when it has none).</summary>
        public string GetLastNumber(double jobIndex)
        {
            return Where(c => c.Job_Index.Equals(jobIndex)).OrderBy(c => c.Number_Sort_Key, StringComparer.Ordinal).Select(c => c.Number).LastOrDefault() ?? string.Empty;
        }

        /// <summary>True when a change order of the job (the number and job index of the given one) has the number.</summary>
        public bool NumberDoesExist(object number, object jobIndex)
        {
            return Where(c => PervasiveTable.SameValue(c.Job_Index, jobIndex) && PervasiveTable.SameValue(c.Number, number)).Any();
        }
    }
}

using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_JOURNAL_ENTRY: each a journal entry.
    /// </summary>
    public class PJFRJournalEntryRepository : FieldReportRecordRepository<PJFRJournalEntry, PJFRJournalEntryKey>, IPJFRJournalEntryRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRJournalEntry), "PJF_FIELDREPORTS_JOURNAL_ENTRY")
            .Key("JID", "Journal_Entry_Index")
            .Column("JFRID", "Field_Report_Index")
            .Column("JDESC", "Journal_Entry_Description")
            .Column("JCAT", "Journal_Cat")
            .Column("JTIME", "Time")
            .Column("JCUST1", "FR_JRN_UD_Txt")
            .Column("JCUST2", "FR_JRN_UD_Dt")
            .Column("JCUST3", "FR_JRN_UD_Chk")
            .Column("JCUST4", "FR_JRN_UD_Num")
            .Column("JSTAMP", "Operator_Stamp")
            .Column("JDSTAMP", "DateTimeStamp")
            .Column("JTSTAMP", "DateTimeStamp")
            .Column("JRWID", "Row_ID")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRJournalEntryRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Journal_Entry_Index", "Field_Report_Index")
        {
        }
    }
}

using System.Collections.Generic;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of table PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED: each the hours a class of a subcontractor's workers worked.
    /// </summary>
    public class PJFRSubcontractorHrsWorkedRepository : FieldReportRecordRepository<PJFRSubcontractorHrsWorked, PJFRSubcontractorHrsWorkedKey>, IPJFRSubcontractorHrsWorkedRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRSubcontractorHrsWorked), "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")
            .Key("SHWID", "Sub_Hrs_Wrkd_Index")
            .Column("SHSUBID", "Subcontract_Index")
            .Column("SHWCLS", "FR_Sub_Class")
            .Column("SHHDCNT", "Head_Count")
            .Column("SHHRSWD", "Hours_Worked")
            .Column("SHSTMP", "Operator_Stamp")
            .Column("SHDSTMP", "DateTimeStamp")
            .Column("SHTSTMP", "DateTimeStamp")
            .Column("SHRWID", "Row_ID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRSubcontractorHrsWorkedRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Sub_Hrs_Wrkd_Index", "Subcontract_Index")
        {
        }

        /// <summary>The hours worked of a subcontractor observation, in index order.</summary>
        public IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractorIndex)
        {
            return GetListByParent(subcontractorIndex);
        }
    }
}

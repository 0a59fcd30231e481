using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The add-on lines of table PJD_DOCUMENT_ADD_ON: those of a change request, and the job's prefills (change request index 0).
    /// </summary>
    public class PJDAddOnRepository : PervasiveRepository<PJDAddOn, PJDAddOnKey>, IPJDAddOnRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJDAddOn), "PJD_DOCUMENT_ADD_ON")
            .Key("AINDEX", "Addon_Index")
            .Column("AJOBID", "Job_Index")
            .Column("ACN", "Contract")
            .Column("ACNI", "Contract_Item")
            .Column("AJOB", "Job")
            .Column("AEXTRA", "Extra")
            .Column("ACSTCOD", "Cost_Code")
            .Column("ACAT", "Category")
            .Column("ACEID", "Change_Request_Index")
            .Column("ASEQ", "Sequence")
            .Column("ADESC", "Description")
            .Column("ATYPE", "Type")
            .Column("ABASE", "Price_Base")
            .Column("APCT", "Price_Percent")
            .Column("AAMT", "Price")
            .Column("ALABOR", "Labor")
            .Column("AMAT", "Material")
            .Column("ASUB", "Subcontract")
            .Column("AEQ", "Equipment")
            .Column("AOV", "Overhead")
            .Column("AOT", "Other")
            .Column("ACUMUL", "Cumulate")
            .Column("ACBASE", "Cost_Base")
            .Column("ACTPCT", "Cost_Percent")
            .Column("ACTAMT", "Cost")
            .Column("AEFCN", "Exclude_From_Contract")
            .Column("AUB", "User_Base")
            .Column("AUCB", "User_Cost_Base")
            .Column("AUA", "User_Amount")
            .Column("AUCA", "User_Cost_Amount")
            .Column("ALSST", "SOV_Last_Sent_Status")
            .Column("AELSST", "Est_Last_Sent_Status")
            .Column("ADTSTP", "DateTimeStamp")
            .Column("ATMSTP", "DateTimeStamp");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJDAddOnRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds the add-on line, stamped with the time.</summary>
        public override void Add(PJDAddOn entity)
        {
            entity.DateTimeStamp = DateTime.Now;
            base.Add(entity);
        }

        /// <summary>Writes the add-on line back, stamped with the time.</summary>
        public override void Update(PJDAddOn entity)
        {
            entity.DateTimeStamp = DateTime.Now;
            base.Update(entity);
        }

        /// <summary>The add-on lines of a change request.</summary>
        public IEnumerable<PJDAddOn> GetAddOnList(double changeRequestIndex)
        {
            return Where(a => a.Change_Request_Index.Equals(changeRequestIndex));
        }

        /// <summary>The job's add-on prefills: its lines that belong to no change request.</summary>
        public List<PJDAddOn> GetPrefillList(double jobIndex)
        {
            return Where(a => a.Job_Index.Equals(jobIndex) && a.Change_Request_Index.Equals(0d));
        }

        /// <summary>Removes the named add-on lines of a change request.</summary>
        public void RemoveMany(double changeRequestIndex, IEnumerable<double> items)
        {
            List<double> indexes = items.ToList();
            Table.Delete(r => PervasiveTable.SameValue(r["ACEID"], changeRequestIndex) && indexes.Any(i => PervasiveTable.SameValue(r["AINDEX"], i)));
        }

        /// <summary>Removes every add-on line of a change request.</summary>
        public void RemoveMany(double changeRequestIndex)
        {
            Table.Delete(r => PervasiveTable.SameValue(r["ACEID"], changeRequestIndex));
        }
    }
}

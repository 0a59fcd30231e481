using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The pricing grid lines (details) of the change requests, table PJD_DOCUMENT_CHANGE_REQUEST_DETAIL.
    /// </summary>
    public class PJChangeRequestDetailRepository : PervasiveRepository<PJChangeRequestDetail, PJChangeRequestDetailKey>, IPJChangeRequestDetailRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJChangeRequestDetail), "PJD_DOCUMENT_CHANGE_REQUEST_DETAIL")
            .Key("CDID", "Change_Request_Detail_Index")
            .Column("CDCEID", "Change_Request_Index")
            .Column("CDSEQ", "Sequence")
            .Column("CDJOBID", "Job_Index")
            .Column("CDCN", "Contract")
            .Column("CDCNI", "Contract_Item")
            .Column("CDJOB", "Job")
            .Column("CDEXTRA", "Extra")
            .Column("CDCTCD", "Cost_Code")
            .Column("CDCAT", "Category")
            .Column("CDSS", "Spec_Section")
            .Column("CDNUM", "Item_Number")
            .Column("CDDESC", "Description")
            .Column("CDTYPE", "Type")
            .Column("CDDT", "Date")
            .Column("CDQT", "Quantity")
            .Column("CDUOM", "Unit_Of_Measure")
            .Column("CDPU", "Production_Units")
            .Column("CDPUDS", "Production_Unit_Descript")
            .Column("CDLCAT", "Labor_Category")
            .Column("CDLQT", "Labor_Quantity")
            .Column("CDLUOM", "Labor_Unit_Of_Measure")
            .Column("CDLPPU", "Labor_Price_Per_Unit")
            .Column("CDLPAMT", "Labor_Price")
            .Column("CDLCPU", "Labor_Cost_Per_Unit")
            .Column("CDLCAMT", "Labor_Cost")
            .Column("CDMCAT", "Material_Category")
            .Column("CDMQT", "Material_Quantity")
            .Column("CDMUOM", "Material_Unit_Of_Measure")
            .Column("CDMPPU", "Material_Price_Per_Unit")
            .Column("CDMPAMT", "Material_Price")
            .Column("CDMCPU", "Material_Cost_Per_Unit")
            .Column("CDMCAMT", "Material_Cost")
            .Column("CDECAT", "Equipment_Category")
            .Column("CDEQT", "Equipment_Quantity")
            .Column("CDEUOM", "Equipment_Unit_Of_Measure")
            .Column("CDEPPU", "Equipment_Price_Per_Unit")
            .Column("CDEPAMT", "Equipment_Price")
            .Column("CDECPU", "Equipment_Cost_Per_Unit")
            .Column("CDECAMT", "Equipment_Cost")
            .Column("CDSCAT", "Subcontract_Category")
            .Column("CDSQT", "Subcontract_Quantity")
            .Column("CDSUOM", "Subcontract_Unit_Of_Measure")
            .Column("CDSPPU", "Subcontract_PriceUnit")
            .Column("CDSPAMT", "Subcontract_Price")
            .Column("CDSCPU", "Subcontract_Cost_Per_Unit")
            .Column("CDSCAMT", "Subcontract_Cost")
            .Column("CDOTCAT", "Other_Category")
            .Column("CDOTQT", "Other_Quantity")
            .Column("CDOTUOM", "Other_Unit_Of_Measure")
            .Column("CDOTPPU", "Other_Price_Per_Unit")
            .Column("CDOTPAM", "Other_Price")
            .Column("CDOTCPU", "Other_Cost_Per_Unit")
            .Column("CDOTCAM", "Other_Cost")
            .Column("CDOVCAT", "Overhead_Category")
            .Column("CDOVQT", "Overhead_Quantity")
            .Column("CDOVUOM", "Overhead_Unit_Of_Measure")
            .Column("CDOVPPU", "Overhead_Price_Per_Unit")
            .Column("CDOVPAM", "Overhead_Price")
            .Column("CDOVCPU", "Overhead_Cost_Per_Unit")
            .Column("CDOVCAM", "Overhead_Cost")
            .Column("CDTAMT", "Total_Price")
            .Column("CDTCST", "Total_Cost")
            .Column("CDUPRC", "Unit_Price")
            .Column("CDAMT", "Price")
            .Column("CDUCST", "Unit_Cost")
            .Column("CDCSTAM", "Cost")
            .Column("CDQRDT", "Requested_Date")
            .Column("CDQDDT", "Response_Due_Date")
            .Column("CDQNUM", "Reference_Number")
            .Column("CDQDT", "Price_Date")
            .Column("CDQAMT", "Vendor_Price")
            .Column("CDQRCDT", "Received_From_Vendor_On")
            .Column("CDSCHIM", "Schedule_Impact")
            .Column("CDNOIM", "No_Impact")
            .Column("CDVEND", "Vendor")
            .Column("CDCMNUM", "Commitment")
            .Column("CDCMNTS", "Comments")
            .Column("CDMBOX", "Cd_Misc")
            .Column("CDMDT", "Cd_Misc_Date")
            .Column("CDMTXT", "Cd_Misc_Text")
            .Column("CDMLST", "Cd_Misc_List")
            .Column("CDMAMT", "Cd_Misc_Amount")
            .Column("CDUA", "User_Amt")
            .Column("CDUCA", "User_Cost_Amt")
            .Column("CDULA", "User_La_Amt")
            .Column("CDULCA", "User_La_Cost_Amt")
            .Column("CDUMA", "User_Ma_Amt")
            .Column("CDUMCA", "User_Ma_Cost_Amt")
            .Column("CDUEA", "User_Eq_Amt")
            .Column("CDUECA", "User_Eq_Cost_Amt")
            .Column("CDUSA", "User_Su_Amt")
            .Column("CDUSCA", "User_Su_Cost_Amt")
            .Column("CDUOTA", "User_Ot_Amt")
            .Column("CDUOTCA", "User_Cost_Ot_Amt")
            .Column("CDUOVA", "User_Ov_Amt")
            .Column("CDUOVCA", "User_Cost_Ov_Amt")
            .Column("CDLSST", "SOV_Last_Sent_Status")
            .Column("CDELSST", "Est_Last_Sent_Status")
            .Column("CDCCOID", "Commitment_CO_Index")
            .Column("CDCCODI", "Commitment_CO_Detail_Index")
            .Column("CDPHITM", "Phase_Code__Item")
            .Column("CDDTSTP", "DateTimeStamp")
            .Column("CDTMSTP", "DateTimeStamp");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJChangeRequestDetailRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The lines of a change request, in sequence order.</summary>
        public IEnumerable<PJChangeRequestDetail> GetByChangeRequestIndex(double changeRequestIndex)
        {
            return Where(d => d.Change_Request_Index.Equals(changeRequestIndex)).OrderBy(d => d.Sequence).ToList();
        }

        /// <summary>Removes the named lines of a change request.</summary>
        public void RemoveMany(double changeRequestIndex, IEnumerable<double> items)
        {
            List<double> indexes = items.ToList();
            Table.Delete(r => PervasiveTable.SameValue(r["CDCEID"], changeRequestIndex) && indexes.Any(i => PervasiveTable.SameValue(r["CDID"], i)));
        }

        /// <summary>Removes every line of a change request and gives them.</summary>
        public IList<PJChangeRequestDetail> RemoveMany(double changeRequestIndex)
        {
            List<PJChangeRequestDetail> lines = GetByChangeRequestIndex(changeRequestIndex).ToList();
            Table.Delete(r => PervasiveTable.SameValue(r["CDCEID"], changeRequestIndex));
            return lines;
        }

        /// <summary>Writes a line back.</summary>
        public void Update(object line)
        {
            Update((PJChangeRequestDetail)line);
        }
    }
}

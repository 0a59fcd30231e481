/*
 * Reads and writes commitment change order lines in table PJD_DOCUMENT_COMMITMENT_CO_DETAIL,
 * through the base PervasiveRepository, which gets the column map below at construction. The same
 * table is also mapped by PJCommitmentCoDetailRepository with only its key and change request link
 * columns, whereas this map covers every line field, including tax, amounts and stamps. Lines are
 * added one at a time and read back per change order by filtering on the parent index held in
 * CCDCCID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The lines of the commitment change orders, table PJD_DOCUMENT_COMMITMENT_CO_DETAIL.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailRepository : PervasiveRepository<PJDCommitmentChangeOrderDetail, PJDCommitmentChangeOrderDetailKey>, IPJDCommitmentChangeOrderDetailRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJDCommitmentChangeOrderDetail), "PJD_DOCUMENT_COMMITMENT_CO_DETAIL")
            .Key("CCDID", "Commitment_CO_Detail_Index")
            .Column("CCDCCID", "Commitment_CO_Index")
            .Column("CCDDESC", "Description")
            .Column("CCDUNIT", "Units")
            .Column("CCDUNCT", "Unit_Cost")
            .Column("CCDUNTD", "Unit_Description")
            .Column("CCDTAXG", "Tax_Group")
            .Column("CCDPTAX", "Pre_Tax_Amount")
            .Column("CCDTAX", "Tax")
            .Column("CCDAMT", "Amount")
            .Column("CCDJID", "Job_Index")
            .Column("CCDJOB", "Job")
            .Column("CCDEXTR", "Extra")
            .Column("CCDCTCD", "Cost_Code")
            .Column("CCDCAT", "Category")
            .Column("CCDREF", "Reference_No")
            .Column("CCDPRDT", "Price_Date")
            .Column("CCDSRC", "Source_Type")
            .Column("CCDSRCN", "Source_Number")
            .Column("CCDREAS", "Reason")
            .Column("CCDMCB", "CCOD_Misc")
            .Column("CCDMTXT", "CCOD_Misc_Text")
            .Column("CCDMDAT", "CCOD_Misc_Date")
            .Column("CCDMLST", "CCOD_Misc_List")
            .Column("CCDMAMT", "CCOD_M_Amount")
            .Column("CCDCIID", "Commitment_Item_Index")
            .Column("CCDC", "Commitment")
            .Column("CCDCI", "Commitment_Item")
            .Column("CCDCOID", "Change_Order_Index")
            .Column("CCDCRID", "Change_Request_Index")
            .Column("CCDCDID", "Change_Request_Detail_Index")
            .Column("CCDUPTA", "User_Pre_Tax_Amount")
            .Column("CCDUAMT", "User_Amount")
            .Column("CCDOSTP", "Operator_Stamp")
            .Column("CCDDSTP", "DateTimeStamp")
            .Column("CCDTSTP", "DateTimeStamp")
            .Column("CCDRWID", "Row_ID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJDCommitmentChangeOrderDetailRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds the line and gives it.</summary>
        public PJDCommitmentChangeOrderDetail AddWithReturn(PJDCommitmentChangeOrderDetail line)
        {
            // The line goes through the base Add unchanged: unlike the change order and add-on
            // repositories, nothing here stamps DateTimeStamp or fills Row_ID first.
            Add(line);
            // The caller gets back the very object it passed, after Add has run, not a fresh read
            // of the stored row.
            return line;
        }

        /// <summary>The lines of a commitment change order.</summary>
        public List<PJDCommitmentChangeOrderDetail> GetByCommitmentCOIndex(double commitmentChangeOrderIndex)
        {
            // The match uses double.Equals, so the index must be exactly equal. For example, 12.0
            // matches a stored 12 but 12.0000001 does not. Each row's CCDCCID value is compared as
            // mapped to Commitment_CO_Index.
            return Where(d => d.Commitment_CO_Index.Equals(commitmentChangeOrderIndex));
        }
    }
}

/*
 * Reads and queries the commitment item rows of JCM_MASTER_COMMITMENT_ITEM, which are keyed by
 * commitment and item number. Each lookup filters through the base Where. GetCommitmentItems uses
 * the Matches helper so that blank job, extra, cost code or category arguments act as wildcards,
 * while the commitment itself must always match. GetLastItemNumber gives callers the highest
 * existing item number as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JCMCommitmentItem records of table JCM_MASTER_COMMITMENT_ITEM.
    /// </summary>
    public class JCMCommitmentItemRepository : PervasiveRepository<JCMCommitmentItem, JCMCommitmentItemKey>, IJCMCommitmentItemRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCommitmentItem), "JCM_MASTER_COMMITMENT_ITEM")
            .Key("CICOMMITMENT", "PrimaryKey.Commitment")
            .Key("CIITEMNUMBER", "PrimaryKey.Item_Number")
            .Column("CICOMMITMENT", "Commitment")
            .Column("CIITEMNUMBER", "Item_Number")
            .Column("CIAMOUNT", "Amount")
            .Column("CIAMOUNTBEINGRETAINED", "Amount_Being_Retained")
            .Column("CIAMOUNTINVOICED", "Amount_Invoiced")
            .Column("CIAMOUNTPAID", "Amount_Paid")
            .Column("CIAPPROVEDCOMMITMENTCOAMOUNT", "Approved_Commitment_CO_Amount")
            .Column("CIAPPROVEDCOMMITMENTCOTAXAMOUNT", "Approved_Commitment_CO_Tax_Amount")
            .Column("CIAPPROVEDCOMMITMENTCOUNITS", "Approved_Commitment_CO_Units")
            .Column("CIAPPRVDCOMMITMENTCOAMTCANCELLED", "Apprvd_Commitment_CO_Amt_Cancelled")
            .Column("CIAPPRVDCOMMITMENTCOUNTSCANCELLED", "Apprvd_Commitment_CO_Unts_Cancelled")
            .Column("CICCODINDEX", "CCOD_Index")
            .Column("CICIDOCINDEX", "CI_Doc_Index")
            .Column("CICATEGORY", "Category")
            .Column("CICOMMITMENTCOINDEX", "Commitment_CO_Index")
            .Column("CICONTRACTAMOUNTCANCELLED", "Contract_Amount_Cancelled")
            .Column("CICONTRACTUNITSCANCELLED", "Contract_Units_Cancelled")
            .Column("CICOSTCODE", "Cost_Code")
            .Column("CIDATETIMESTAMP", "DateTimeStamp")
            .Column("CIDESCRIPTION", "Description")
            .Column("CIEXTRA", "Extra")
            .Column("CIJOB", "Job")
            .Column("CIOPERATORSTAMP", "Operator_Stamp")
            .Column("CIPENDINGCOMMITMENTCOAMOUNT", "Pending_Commitment_CO_Amount")
            .Column("CIPENDINGCOMMITMENTCOTAXAMOUNT", "Pending_Commitment_CO_Tax_Amount")
            .Column("CIPENDINGCOMMITMENTCOUNITS", "Pending_Commitment_CO_Units")
            .Column("CIPNDNGCOMMITMENTCOAMTCANCELLED", "Pndng_Commitment_CO_Amt_Cancelled")
            .Column("CIPNDNGCOMMITMENTCOUNITSCANCELLED", "Pndng_Commitment_CO_Units_Cancelled")
            .Column("CIROWID", "Row_ID")
            .Column("CISENTTOWIP", "Sent_to_WIP")
            .Column("CIUNITCOST", "Unit_Cost")
            .Column("CIUNITDESCRIPTION", "Unit_Description")
            .Column("CIUNITS", "Units")
            .Column("CIUNITSINVOICED", "Units_Invoiced");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCommitmentItemRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The item with the commitment item document index, or null.</summary>
        public JCMCommitmentItem GetByCommitmentItemDocIndex(double index)
        {
            // The double is compared exactly, with no tolerance. If several items share the index,
            // the first one Where yields is returned.
            return Where(i => i.CI_Doc_Index.Equals(index)).FirstOrDefault();
        }

        /// <summary>The items of a commitment for a job, extra, cost code and category (a blank part matches any).</summary>
        public List<JCMCommitmentItem> GetCommitmentItems(string commitment, string job, string extra, string costCode, string category)
        {
            // Only the commitment is compared unconditionally. For example, commitment "C1" with
            // job "100" and blank extra, cost code and category returns every C1 item for job 100,
            // whatever its extra, cost code and category.
            return Where(i => PervasiveTable.SameValue(i.Commitment, commitment) && Matches(i.Job, job) && Matches(i.Extra, extra)
                && Matches(i.Cost_Code, costCode) && Matches(i.Category, category));
        }

        /// <summary>The highest item number of a commitment ("0" when it has no items).</summary>
        public string GetLastItemNumber(string commitment)
        {
            // Item numbers are compared as ints, not as strings, so 10 beats 9. DefaultIfEmpty(0)
            // keeps Max from throwing on a commitment with no items. Items 1, 2 and 5 give "5".
            // The invariant culture keeps the text free of culture-specific formatting.
            return Where(i => PervasiveTable.SameValue(i.Commitment, commitment)).Select(i => (int)i.Item_Number).DefaultIfEmpty(0).Max().ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This wildcard test is shared by the four optional parts of GetCommitmentItems.
        /// </summary>
        private static bool Matches(string value, string wanted)
        {
            // A null or empty wanted value matches every stored value. Any other value falls
            // through to PervasiveTable.SameValue.
            return string.IsNullOrEmpty(wanted) || PervasiveTable.SameValue(value, wanted);
        }
    }
}

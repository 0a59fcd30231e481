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
    /// The JCMCommitmentItemForList records of table JCM_MASTER_COMMITMENT_ITEM.
    /// </summary>
    public class JCMCommitmentItemForListRepository : PervasiveRepository<JCMCommitmentItemForList, string>, IJCMCommitmentItemForListRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCommitmentItemForList), "JCM_MASTER_COMMITMENT_ITEM")
            .Key("CICOMMITMENT", "Commitment")
            .Key("CIITEMNUMBER", "Item_Number")
            .Column("CIDESCRIPTION", "Description")
            .Column("CIJOB", "Job")
            .Column("CIEXTRA", "Extra")
            .Column("CICOSTCODE", "Cost_Code")
            .Column("CICATEGORY", "Category")
            .Column("CIAMOUNT", "Amount");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCommitmentItemForListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The items of a commitment, in item order.</summary>
        public IEnumerable<JCMCommitmentItemForList> GetListByCommitment(string commitment)
        {
            return Where(i => PervasiveTable.SameValue(i.Commitment, commitment)).OrderBy(i => i.Item_Number).ToList();
        }
    }
}

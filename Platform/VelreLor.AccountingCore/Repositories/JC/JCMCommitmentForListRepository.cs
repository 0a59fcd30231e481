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
    /// The JCMCommitmentForList records of table JCM_MASTER_COMMITMENT.
    /// </summary>
    public class JCMCommitmentForListRepository : PervasiveRepository<JCMCommitmentForList, string>, IJCMCommitmentForListRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCommitmentForList), "JCM_MASTER_COMMITMENT")
            .Key("UCOMMIT", "Commitment")
            .Column("UJOB", "Job")
            .Column("UVENDOR", "Vendor")
            .Column("UTYPE", "CommitmentType")
            .Column("UDESC", "Description")
            .Column("UDATE", "Date")
            .Column("UCLOSED", "Closed")
            .Column("UONHOLD", "OnHold")
            .Column("UPRINTED", "Printed")
            .Column("UCOMMJC", "CommittedtoJC")
            .Column("URELACC", "ReleasetoAccounting");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCommitmentForListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every commitment, in commitment order.</summary>
        public List<JCMCommitmentForList> GetList()
        {
            return Where(c => true);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JCMCommitment records of table JCM_MASTER_COMMITMENT.
    /// </summary>
    public class JCMCommitmentRepository : PervasiveRepository<JCMCommitment, JCMCommitmentKey>, IJCMCommitmentRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMCommitment), "JCM_MASTER_COMMITMENT")
            .Key("UCOMMIT", "PrimaryKey.Commitment")
            .Column("UJOB", "Job")
            .Column("UVENDOR", "Vendor")
            .Column("UTYPE", "Commitment_Type")
            .Column("UDOCID", "Doc_ID")
            .Column("UAPCOAMT", "Approved_Commitment_CO_Amount")
            .Column("UAPCOTAX", "Approved_Commitment_CO_Tax_Amount")
            .Column("UPNCOAMT", "Pending_Commitment_CO_Amount")
            .Column("UPNCOTAX", "Pending_Commitment_CO_Tax_Amount");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMCommitmentRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Writes the commitment back.</summary>
        public void Update(object commitment)
        {
            base.Update((JCMCommitment)commitment);
        }

        /// <summary>The field definition of the column that holds an entity member.</summary>
        public FieldDef GetFieldDef(string member)
        {
            return FieldLengths.Def(Map, member);
        }
    }
}

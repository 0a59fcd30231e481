using System.Collections.Generic;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The GLTTransaction records of table GLT_CURRENT_TRANSACTION.
    /// </summary>
    public class GLTTransactionRepository : PervasiveRepository<GLTTransaction, GLTTransactionKey>, IGLTTransactionRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(GLTTransaction), "GLT_CURRENT_TRANSACTION")
            .Column("TAPP", "Application_of_Origin")
            .Column("TACCOUNT", "Account")
            .Column("TACCOUNTINGDATE", "Accounting_Date")
            .Column("TJOURNAL", "Journal")
            .Column("TCREDIT", "Credit")
            .Column("TDEBIT", "Debit")
            .Column("TTRANSACTIONDESC", "Transaction_Desc")
            .Column("TREFERENCE1", "Reference_1")
            .Column("TREFERENCE2", "Reference_2")
            .Column("TRUNNUMBER", "Run_Number")
            .Column("TSEQUENCENUMBER", "Sequence_Number");

        /// <summary>Opens the table in the host's data folder.</summary>
        public GLTTransactionRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}

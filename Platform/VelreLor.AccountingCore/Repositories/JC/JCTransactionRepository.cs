using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Enums.JC;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JC transactions of the entered batches (the new JCT file); the type stands as the code the JC file and the posting engine use.
    /// </summary>
    public class JCTransactionRepository : PervasiveRepository<JCTransaction, string>, IJCTransactionRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCTransaction), "JCT_NEW_TRANSACTION")
            .Key("TAPPORG", "ApplicationofOrigin")
            .Key("TBATCH", "Batch")
            .Key("TSOURCE", "Source")
            .Key("TSEQ", "Sequence")
            .Column("TRUN", "Run")
            .Column("TRANTYP", "TransactionType")
            .Column("TRANDAT", "TransactionDate")
            .Column("TACCDAT", "AccountingDate")
            .Column("TDESC", "Description")
            .Column("TJOB", "Job")
            .Column("TEXTRA", "Extra")
            .Column("TPHASE", "CostCode")
            .Column("TCAT", "Category")
            .Column("TAMOUNT", "Amount")
            .Column("TUNITS", "Units")
            .Column("TUCOST", "UnitCost")
            .Column("TAMTTYP", "AmountType")
            .Column("TCONTR", "Contract")
            .Column("TCITEM", "ContractItem")
            .Column("TCOIDX", "Change_Order_Index")
            .Column("TCRIDX", "Change_Request_Index")
            .Column("TCRDIDX", "Change_Request_Detail_Index")
            .Column("TADDON", "Addon_Index")
            .Column("TREF1", "ChangeMgmtRef1")
            .Column("TREF2", "ChangeMgmtRef2")
            .Column("TURL", "ChangeMgmtURL");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCTransactionRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds the transaction with its type as the JC file's code.</summary>
        public override void Add(JCTransaction transaction)
        {
            Dictionary<string, object> values = Map.ToValues(transaction);
            values["TRANTYP"] = TransactionTypeCodes.CodeOf(transaction.TransactionType);
            Table.Insert(values);
        }

        /// <summary>The amount type of a JC file's code (None when it names none).</summary>
        public JCAmountTypes ConvertAmountType(short code)
        {
            return Enum.IsDefined(typeof(JCAmountTypes), code) ? (JCAmountTypes)code : JCAmountTypes.None;
        }

        /// <summary>The transaction type of a JC file's code (None when it names none).</summary>
        public JCTransactionTypes ConvertTranType(short code)
        {
            return TransactionTypeCodes.TypeOf(code);
        }

        /// <summary>The words of a transaction type's name, as a user reads them.</summary>
        public string ConvertTranTypeToUserFacingString(object transactionType)
        {
            return System.Text.RegularExpressions.Regex.Replace(Convert.ToString(transactionType), "(?<=[a-z])(?=[A-Z])", " ");
        }

        /// <summary>The transactions of an entered batch, in sequence.</summary>
        public IEnumerable<JCTransaction> GetByBatchId(object batch)
        {
            return Table.Rows().Where(r => PervasiveTable.SameValue(r["TBATCH"], batch)).OrderBy(r => Convert.ToUInt32(r["TSEQ"]))
                .Select(r =>
                {
                    var transaction = (JCTransaction)Map.FromRow(r);
                    transaction.TransactionType = TransactionTypeCodes.TypeOf(Convert.ToInt16(r["TRANTYP"]));
                    return transaction;
                }).ToList();
        }

        /// <summary>Sets a new transaction's values to the defaults: blank texts, zero amounts.</summary>
        public void Initialize(JCTransaction transaction)
        {
            Defaults.Initialize(transaction);
        }
    }
}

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
    /// The entered (unposted) JC batches of the new JCT file, where the JC posting engine posts them from.
    /// </summary>
    public class JCBatchRepository : PervasiveRepository<JCBatch, JCBatchKey>, IJCBatchRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCBatch), "JCT_NEW_BATCH")
            .Key("BAPPORG", "ApplicationofOrigin")
            .Key("BBATCH", "Batch")
            .Key("BSOURCE", "Source")
            .Column("BAPPORG", "PrimaryKey.ApplicationofOrigin")
            .Column("BBATCH", "PrimaryKey.Batch")
            .Column("BSOURCE", "PrimaryKey.Source")
            .Column("BAPPORG", "ApplicationofOrigin")
            .Column("BBATCH", "Batch")
            .Column("BSOURCE", "Source")
            .Column("BDESC", "BatchDescription")
            .Column("BDATE", "Date")
            .Column("BTRANS", "Transactions")
            .Column("BAMOUNT", "Amount")
            .Column("BTYPE", "BatchType")
            .Column("BSRCDSC", "SourceDescription")
            .Column("BAMTPST", "AmountPosted")
            .Column("BTRNPST", "TransactionsPosted");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCBatchRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds the batch; it gets its key (application of origin, batch, source).</summary>
        public override void Add(JCBatch batch)
        {
            batch.PrimaryKey = new JCBatchKey { ApplicationofOrigin = batch.ApplicationofOrigin, Batch = batch.Batch, Source = Convert.ToString(batch.Source, System.Globalization.CultureInfo.InvariantCulture) };
            base.Add(batch);
        }

        /// <summary>The entered batches of an application of origin.</summary>
        public IEnumerable<JCBatch> GetAll(string applicationOfOrigin)
        {
            return Where(b => PervasiveTable.SameValue(b.ApplicationofOrigin, applicationOfOrigin));
        }

        /// <summary>Sets a new batch's values to the defaults: blank texts, no transactions.</summary>
        public void Initialize(JCBatch batch)
        {
            Defaults.Initialize(batch);
        }
    }
}

using System;
using System.Data;
using Sage.AOF;
using Sage.Messaging;

namespace VelraZo.TransactionService
{
    /// <summary>
    /// A batch of JC transactions: the caller adds rows to <see cref="Transactions"/> (table JctTransactions);
    /// <see cref="ProcessTransactions"/> checks them and enters them as a batch of the new JCT file;
    /// <see cref="Post"/> posts the entered batch.
    /// </summary>
    public class TransactionBatch : IDisposable
    {
        private const string TableName = "JctTransactions";
        private readonly JCPostingEngine.JCPostingEngine _engine;
        private readonly TaskSession _taskSession;
        private readonly string _source;
        private readonly string _applicationOfOrigin;
        private readonly string _description;
        private readonly DateTime _date;
        private string _batch;

        internal TransactionBatch(JCPostingEngine.JCPostingEngine engine, TaskSession taskSession, int source, string applicationOfOrigin, string description, DateTime date)
        {
            _engine = engine;
            _taskSession = taskSession;
            _source = source.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _applicationOfOrigin = applicationOfOrigin;
            _description = description;
            _date = date;
            Transactions = new DataSet("JctBatch");
            Transactions.Tables.Add(JCPostingEngine.JCPostingEngine.NewTransactionTable(TableName));
        }

        /// <summary>The transactions of the batch (table JctTransactions).</summary>
        public DataSet Transactions { get; private set; }

        /// <summary>
        /// Checks each transaction against JC, asks the task's "ClosedJobWarning" targets whether a transaction of
        /// a closed job may go ahead (a success lets it), then enters the transactions as a batch.
        /// </summary>
        public void ProcessTransactions()
        {
            DataTable table = Transactions.Tables[TableName];
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                string problem = _engine.CheckTransaction(row);
                if (problem != null)
                {
                    throw new InvalidOperationException(problem);
                }

                if (_engine.GetJobStatus(Convert.ToString(row["TJOB"])) == JCPostingEngine.JCPostingEngine.ClosedJobStatus)
                {
                    string reply = _taskSession.MessageBoard(WorkingSetScope.Task).SendMessage(new MessageTypeDescriptor("ClosedJobWarning").Xml, row);
                    if (new MessageResponseCollection(reply).SuccessCount == 0)
                    {
                        throw new InvalidOperationException("Job " + row["TJOB"] + " is closed in JC.");
                    }
                }
            }

            _batch = _engine.EnterBatch(_applicationOfOrigin, _source, _description, _date, table);
        }

        /// <summary>Posts the entered batch; throws with the posting engine's reason when it cannot.</summary>
        public void Post()
        {
            if (_batch == null)
            {
                throw new InvalidOperationException("The transactions have not been processed.");
            }

            string journal;
            string error;
            if (!_engine.PostBatch(_applicationOfOrigin, _batch, _source, out journal, out error))
            {
                throw new InvalidOperationException(error);
            }
        }

        /// <summary>Drops the batch's rows.</summary>
        public void Dispose()
        {
            Transactions.Dispose();
        }
    }
}

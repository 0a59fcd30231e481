/*
 * Represents one general-ledger transaction line whose key is assembled from its account, date,
 * journal, run and sequence. It reports a per-column validation message through IDataErrorInfo
 * when debit and credit are both filled.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Common;

namespace VelreLor.AccountingServices.GL.Model
{
    public class GLEntryModel :   ModelBase<GLTTransactionKey>,System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// Gives a message only for the Credit or Debit column, and only when both amounts are
        /// nonzero. So Debit 100 with Credit 0 yields null (no error), while Debit 100 with Credit
        /// 50 yields the message. The exact comparison to 0.0 counts even 0.001 as filled.
        /// </summary>
        public string this[string columnName]
        {
            get {

                if (columnName == "Credit" || columnName == "Debit")
                    if (Debit != 0.0 && Credit != 0.0)
                        return "One of Credit/Debit must be zero.";
                return null;

            }
        }
        public override GLTTransactionKey PrimaryKey
        {
            // Builds a fresh key on every read. AccountingDate must hold a value first, since
            // .Value on a null DateTime? throws InvalidOperationException.
            get{ return new GLTTransactionKey() { Account=Account , Accounting_Date=AccountingDate.Value, Journal=Journal,Run_Number=Run, Sequence_Number=Sequence };}



            // Assigning PrimaryKey has no effect; the key changes only through Account,
            // AccountingDate, Journal, Run and Sequence.
            set{}
        }
        public string Account
        {
            get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        }
        public DateTime? AccountingDate
        {
            get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        }
        public byte Journal
        {
            get { return GetPropertyValue<byte>(); }
            set { SetPropertyValue(value); }
        }
        public double Debit
        {
            get { return GetPropertyValue<double>(); }
            set { SetPropertyValue(value); }
        }
        public double Credit
        {
            get { return GetPropertyValue<double>(); }
            set { SetPropertyValue(value); }
        }
        public string Reference1
        {
            get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        }
        public string Reference2
        {
            get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        }
        public string Description
        {
            get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        }
        public uint Run
        {
            get { return GetPropertyValue<uint>(); }
            set { SetPropertyValue(value); }
        }
        public uint Sequence
        {
            get { return GetPropertyValue<uint>(); }
            set { SetPropertyValue(value); }
        }
        /// <summary>
        /// Always null, so the only checks are the per-column ones in the indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }
    }
}

/*
 * Tests the cash management posting services, each against a fresh Company, with rows written
 * straight into its tables through CompanyStore where a case needs them. The shared Transaction
 * builder gives every test the same origin, batch, bank account and deposit id. AddRow fills a
 * DataTable row from alternating column names and values, and the table is then saved through the
 * store. The bank account test looks up an account, saves a settings row, and looks it up again,
 * so the second lookup sees the newly saved setting.
 */
using System;
using System.Data;
using Sage.Data.ELNETIA.Provider;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.CM;
using VelreLor.AccountingServices.Services.CM;
using Xunit;

namespace Tests014.Common
{
    /// <summary>
    /// The CM posting services: batches, cash details, run counters, pending deposits, bank accounts and settings.
    /// </summary>
    public class CMTests
    {
        /// <summary>
        /// Builds a new instance on each call. The reservation test relies on equal field values,
        /// not on reusing one object, to reach the same deposit.
        /// </summary>
        private static CMTTransaction Transaction()
        {
            return new CMTTransaction
            {
                ApplicationofOrigin = "AR", Batch = "7", BankAccount = "100", Sequence = "1",
                AccountingDate = new DateTime(2026, 12, 1), DepositDate = new DateTime(2026, 12, 2), DepositID = "D1",
            };
        }

        // Adds a row of column and value pairs.
        private static void AddRow(DataTable table, params object[] columnsAndValues)
        {
            DataRow row = table.NewRow();
            // Steps by two: even positions hold column names and odd positions hold their values,
            // so the argument list must have an even length.
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            }

            // The row is only added to the in-memory table here. Nothing reaches the company until
            // the caller saves the table through CompanyStore.
            table.Rows.Add(row);
        }

        [Fact]
        public void A_transaction_gets_its_batch_cash_detail_and_run_numbers()
        {
            using (var company = new Company())
            {
                CMTTransaction transaction = Transaction();

                Assert.True(company.Get<ICMTBatchService>().CreateBatchForTransaction(transaction, "Receipts"));
                Tuple<string, bool> added = company.Get<ICMTCashDetailService>().AddCashDetailForTransaction(transaction, new CMTCashDetail());
                // The same transaction is added a second time, and this result comes back with
                // false and a message containing "Duplicate".
                Tuple<string, bool> again = company.Get<ICMTCashDetailService>().AddCashDetailForTransaction(transaction, new CMTCashDetail());
                var runs = company.Get<ICMTLastRunService>();

                Assert.Equal("Receipts", company.Get<ICMTBatchService>().Get(new CMTBatchKey { ApplicationofOrigin = "AR", Batch = "7" }).BatchDescription);
                Assert.True(added.Item2);
                Assert.False(again.Item2);
                Assert.Contains("Duplicate", again.Item1);
                // Each GetAndIncrement call returns the counter before raising it, and the array
                // is built left to right. The general run therefore gives 0 and then 1, while the
                // cash detail run has its own counter, still at 0.
                Assert.Equal(new uint[] { 0, 1, 0 }, new[] { runs.GetAndIncrementLastRun(), runs.GetAndIncrementLastRun(), runs.GetAndIncrementLastCashDetailRun() });
            }
        }

        [Fact]
        public void A_deposit_reserved_is_refused_to_a_second_reservation_until_released()
        {
            using (var company = new Company())
            {
                var deposits = company.Get<ICMMPendingDepositService>();

                // Each call builds a new transaction with equal fields. The second reservation
                // fails while the first is held, and after ReleaseDeposit a third succeeds.
                Assert.True(deposits.ReserveDeposit(Transaction()));
                Assert.False(deposits.ReserveDeposit(Transaction()));
                deposits.ReleaseDeposit(Transaction());
                Assert.True(deposits.ReserveDeposit(Transaction()));
            }
        }

        [Fact]
        public void A_bank_accounts_RM_cash_account_is_used_only_with_multiple_cash_accounts_set()
        {
            using (var company = new Company())
            {
                CompanyStore store = CompanyStore.Open(company.Folder);
                DataTable banks = store.GetTable("CMM_MASTER_BANK_ACCOUNT", true);
                // Account 100 sets the multiple-cash and RM flags with RM cash account 1010.
                // Account 200 sets neither flag, which is why LoadBankForTransaction refuses it
                // below.
                AddRow(banks, "BACCT", "100", "BCASH", "1000", "BMULTCASH", true, "BVALRM", true, "BRMCASH", "1010", "BRMUSEBASE", true);
                AddRow(banks, "BACCT", "200", "BCASH", "2000", "BMULTCASH", false, "BVALRM", false);
                store.Save(banks);
                var accounts = company.Get<ICMBankAccountService>();

                // With no settings row yet, the lookup gives the base cash account 1000 and false.
                // Once SMULTCASH is saved it gives 1010 and true, so the company setting decides,
                // not the bank's flag alone.
                Tuple<string, bool> single = accounts.GetGLCashAccount("100", CMAppOfOrigin.AccountReceivable);
                DataTable settings = store.GetTable("CMM_MASTER_CM_SETTINGS", true);
                AddRow(settings, "SMULTCASH", true);
                store.Save(settings);
                Tuple<string, bool> multiple = accounts.GetGLCashAccount("100", CMAppOfOrigin.AccountReceivable);

                Assert.Equal(Tuple.Create("1000", false), single);
                Assert.Equal(Tuple.Create("1010", true), multiple);
                Assert.True(company.Get<ICMMSettingsService>().GetSettings().Multiple_Cash_Accounts);
                Assert.Equal(2, System.Linq.Enumerable.Count(accounts.GetAllList()));
                Assert.Equal("Enter a bank account that is defined for use by RM",
                    Assert.Throws<Exception>(() => accounts.LoadBankForTransaction(new CMTTransaction { BankAccount = "200" })).Message);
                // An account missing from the table gets a different message from one that exists
                // but is not set for RM.
                Assert.Equal("Enter a valid bank account", Assert.Throws<Exception>(() => accounts.LoadBankForTransaction(new CMTTransaction { BankAccount = "300" })).Message);
            }
        }

        [Fact]
        public void The_bank_list_gives_each_account_with_its_description()
        {
            using (var company = new Company())
            {
                CompanyStore store = CompanyStore.Open(company.Folder);
                DataTable banks = store.GetTable("CMM_MASTER_BANK_ACCOUNT", true);
                // Only three columns are filled. The list item carries them as BankAccount,
                // Description and ValidAPBankAccount.
                AddRow(banks, "BACCT", "100", "BDESC", "Operating", "BVALAP", true);
                store.Save(banks);

                CMBankList bank = System.Linq.Enumerable.Single(company.Get<ICMBankAccountService>().GetAllList());

                Assert.Equal(new object[] { "100", "Operating", true }, new object[] { bank.BankAccount, bank.Description, bank.ValidAPBankAccount });
            }
        }
    }
}

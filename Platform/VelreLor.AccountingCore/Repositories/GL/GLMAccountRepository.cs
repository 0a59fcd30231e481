/*
 * Maps GL account records to table GLM_MASTER_ACCOUNT through a column map, with the base
 * repository reading and writing the main records. The whole string primary key sits in column
 * AACCT, and each other column is paired with one entity member. The map is the only link between
 * a column and its member: names do not follow one pattern, as ACFUTUREDEBITACTIV129 holds
 * CFuture_Debit_Activity_2. Custom fields live in table GLM_MASTER_ACCOUNT_CUSTOM, keyed by
 * AUACCT. The three custom field methods turn an account key into a one-entry key dictionary and
 * pass it to the custom fields repository.
 */
using System.Collections.Generic;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The GLMAccount records of table GLM_MASTER_ACCOUNT.
    /// </summary>
    public class GLMAccountRepository : PervasiveRepository<GLMAccount, string>, IGLMAccountRepository
    {
        /// <summary>
        /// Works on its own table, apart from the base class's table; nothing in this class ties a
        /// write or removal of an account to a write or removal of its custom fields.
        /// </summary>
        private readonly CustomFieldsRepository _customFields;

        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(GLMAccount), "GLM_MASTER_ACCOUNT")
            .Key("AACCT", "PrimaryKey")
            .Column("AACCOUNTTITLE", "Account_Title")
            .Column("AALLOWENTRYINGL", "Allow_entry_in_GL")
            .Column("ACONTROLACCOUNT", "Control_Account")
            .Column("ASTOREBUDGETS", "Store_Budgets")
            .Column("ASTOREDEBITACTIVITY", "Store_Debit_Activity")
            .Column("ACONTROLACCOUNTTYPE", "Control_Account_Type")
            .Column("AINTERCOMPANYSTATUS", "Intercompany_Status")
            .Column("ASUMMARIZEACTIVITYLE", "Summarize_Activity_Ledger")
            .Column("AACCOUNTTYPE", "Account_Type")
            .Column("AWARNINGLEVEL", "Warning_Level")
            .Column("ADATETIMESTAMP", "DateTimeStamp")
            .Column("ALINKS", "Links")
            .Column("ANOTES", "Notes")
            .Column("AFISCALCLOSINGPERCEN", "Fiscal_Closing_Percent")
            .Column("AOWNERSACCOUNT", "Owners_Account")
            .Column("AENDDEBIT1YEARAGO", "End_Debit_1_Year_Ago")
            .Column("AFUTUREBALANCE", "Future_Balance")
            .Column("ADEBITACTIVITY", "Debit_Activity")
            .Column("AYEARAGOACTIVITY1", "Year_Ago_Activity_1")
            .Column("ABALANCE1YEARAGO", "Balance_1_Year_Ago")
            .Column("ACURRENTBALANCE", "Current_Balance")
            .Column("ACURRENTPERIODACTIVI", "Current_Period_Activity")
            .Column("ADEBIT1YEARAGO", "Debit_1_Year_Ago")
            .Column("AYTDDEBIT1YEARAGO", "YTD_Debit_1_Year_Ago")
            .Column("AYTDDEBITS", "YTD_Debits")
            .Column("AYTDNET", "YTD_Net")
            .Column("AYTDNET1YEARAGO", "YTD_Net_1_Year_Ago")
            .Column("APRIORYEARADJUSTMENT", "Prior_Year_Adjustment")
            .Column("ACENDDEBIT1YEARAGO", "CEnd_Debit_1_Year_Ago")
            .Column("ACFUTUREBALANCE", "CFuture_Balance")
            .Column("ACDEBITACTIVITY", "CDebit_Activity")
            .Column("AC1YEARAGOACTIVITY", "C1_Year_Ago_Activity")
            .Column("ACBALANCE1YEARAGO", "CBalance_1_Year_Ago")
            .Column("ACCURRENTBALANCE", "CCurrent_Balance")
            .Column("ACCURRENTPERIODACTIV", "CCurrent_Period_Activity")
            .Column("ACDEBIT1YEARAGO", "CDebit_1_Year_Ago")
            .Column("ACYTDDEBIT1YEARAGO", "CYTD_Debit_1_Year_Ago")
            .Column("ACYTDDEBITS", "CYTD_Debits")
            .Column("ACYTDNET", "CYTD_Net")
            .Column("ACYTDNET1YEAR", "CYTD_Net_1_Year")
            .Column("ACPRIORYEARADJUSTMEN", "CPrior_Year_Adjustment")
            .Column("APRIOR1ACTIVITY", "Prior_1_Activity")
            .Column("APRIOR2ACTIVITY", "Prior_2_Activity")
            .Column("APRIOR3ACTIVITY", "Prior_3_Activity")
            .Column("APRIOR4ACTIVITY", "Prior_4_Activity")
            .Column("APRIOR5ACTIVITY", "Prior_5_Activity")
            .Column("APRIOR6ACTIVITY", "Prior_6_Activity")
            .Column("APRIOR7ACTIVITY", "Prior_7_Activity")
            .Column("APRIOR8ACTIVITY", "Prior_8_Activity")
            .Column("APRIOR9ACTIVITY", "Prior_9_Activity")
            .Column("APRIOR10ACTIVITY", "Prior_10_Activity")
            .Column("APRIOR11ACTIVITY", "Prior_11_Activity")
            .Column("APRIOR12ACTIVITY", "Prior_12_Activity")
            .Column("APRIOR1DEBITACTIVITY", "Prior_1_Debit_Activity")
            .Column("APRIOR2DEBITACTIVITY", "Prior_2_Debit_Activity")
            .Column("APRIOR3DEBITACTIVITY", "Prior_3_Debit_Activity")
            .Column("APRIOR4DEBITACTIVITY", "Prior_4_Debit_Activity")
            .Column("APRIOR5DEBITACTIVITY", "Prior_5_Debit_Activity")
            .Column("APRIOR6DEBITACTIVITY", "Prior_6_Debit_Activity")
            .Column("APRIOR7DEBITACTIVITY", "Prior_7_Debit_Activity")
            .Column("APRIOR8DEBITACTIVITY", "Prior_8_Debit_Activity")
            .Column("APRIOR9DEBITACTIVITY", "Prior_9_Debit_Activity")
            .Column("APRIOR10DEBITACTIVIT", "Prior_10_Debit_Activity")
            .Column("APRIOR11DEBITACTIVIT", "Prior_11_Debit_Activity")
            .Column("APRIOR12DEBITACTIVIT", "Prior_12_Debit_Activity")
            .Column("AYEAR1PERIOD1ACTIVIT", "Year_1_Period_1_Activity")
            .Column("AYEAR1PERIOD2ACTIVIT", "Year_1_Period_2_Activity")
            .Column("AYEAR1PERIOD3ACTIVIT", "Year_1_Period_3_Activity")
            .Column("AYEAR1PERIOD4ACTIVIT", "Year_1_Period_4_Activity")
            .Column("AYEAR1PERIOD5ACTIVIT", "Year_1_Period_5_Activity")
            .Column("AYEAR1PERIOD6ACTIVIT", "Year_1_Period_6_Activity")
            .Column("AYEAR1PERIOD7ACTIVIT", "Year_1_Period_7_Activity")
            .Column("AYEAR1PERIOD8ACTIVIT", "Year_1_Period_8_Activity")
            .Column("AYEAR1PERIOD9ACTIVIT", "Year_1_Period_9_Activity")
            .Column("AYEAR1PERIOD10ACTIVI", "Year_1_Period_10_Activity")
            .Column("AYEAR1PERIOD11ACTIVI", "Year_1_Period_11_Activity")
            .Column("AYEAR1PERIOD12ACTIVI", "Year_1_Period_12_Activity")
            .Column("ADEBIT1YR1PERAGO", "Debit_1_Yr_1_Per_Ago")
            .Column("ADEBIT1YR2PERAGO", "Debit_1_Yr_2_Per_Ago")
            .Column("ADEBIT1YR3PERAGO", "Debit_1_Yr_3_Per_Ago")
            .Column("ADEBIT1YR4PERAGO", "Debit_1_Yr_4_Per_Ago")
            .Column("ADEBIT1YR5PERAGO", "Debit_1_Yr_5_Per_Ago")
            .Column("ADEBIT1YR6PERAGO", "Debit_1_Yr_6_Per_Ago")
            .Column("ADEBIT1YR7PERAGO", "Debit_1_Yr_7_Per_Ago")
            .Column("ADEBIT1YR8PERAGO", "Debit_1_Yr_8_Per_Ago")
            .Column("ADEBIT1YR9PERAGO", "Debit_1_Yr_9_Per_Ago")
            .Column("ADEBIT1YR10PERAGO", "Debit_1_Yr_10_Per_Ago")
            .Column("ADEBIT1YR11PERAGO", "Debit_1_Yr_11_Per_Ago")
            .Column("ADEBIT1YR12PERAGO", "Debit_1_Yr_12_Per_Ago")
            .Column("AENDBALANCE1YEARAGO", "End_Balance_1_Year_Ago")
            .Column("AENDBALANCE2YEARSAGO", "End_Balance_2_Years_Ago")
            .Column("AENDBALANCE3YEARSAGO", "End_Balance_3_Years_Ago")
            .Column("AENDBALANCE4YEARSAGO", "End_Balance_4_Years_Ago")
            .Column("AENDBALANCE5YEARSAGO", "End_Balance_5_Years_Ago")
            .Column("AENDBALANCE6YEARSAGO", "End_Balance_6_Years_Ago")
            .Column("AENDBALANCE7YEARSAGO", "End_Balance_7_Years_Ago")
            .Column("AENDBALANCE8YEARSAGO", "End_Balance_8_Years_Ago")
            .Column("AENDBALANCE9YEARSAGO", "End_Balance_9_Years_Ago")
            .Column("AENDBALANCE10YEARSAG", "End_Balance_10_Years_Ago")
            .Column("ACDEBIT1YR1PERAGO", "CDebit_1_Yr_1_Per_Ago")
            .Column("ACDEBIT1YR2PERAGO", "CDebit_1_Yr_2_Per_Ago")
            .Column("ACDEBIT1YR3PERAGO", "CDebit_1_Yr_3_Per_Ago")
            .Column("ACDEBIT1YR4PERAGO", "CDebit_1_Yr_4_Per_Ago")
            .Column("ACDEBIT1YR5PERAGO", "CDebit_1_Yr_5_Per_Ago")
            .Column("ACDEBIT1YR6PERAGO", "CDebit_1_Yr_6_Per_Ago")
            .Column("ACDEBIT1YR7PERAGO", "CDebit_1_Yr_7_Per_Ago")
            .Column("ACDEBIT1YR8PERAGO", "CDebit_1_Yr_8_Per_Ago")
            .Column("ACDEBIT1YR9PERAGO", "CDebit_1_Yr_9_Per_Ago")
            .Column("ACDEBIT1YR10PERAGO", "CDebit_1_Yr_10_Per_Ago")
            .Column("ACDEBIT1YR11PERAGO", "CDebit_1_Yr_11_Per_Ago")
            .Column("ACDEBIT1YR12PERAGO", "CDebit_1_Yr_12_Per_Ago")
            .Column("ACENDBALANCE1YRAGO", "CEnd_Balance_1_Yr_Ago")
            .Column("ACENDBALANCE2YRSAGO", "CEnd_Balance_2_Yrs_Ago")
            .Column("ACENDBALANCE3YRSAGO", "CEnd_Balance_3_Yrs_Ago")
            .Column("ACENDBALANCE4YRSAGO", "CEnd_Balance_4_Yrs_Ago")
            .Column("ACENDBALANCE5YRSAGO", "CEnd_Balance_5_Yrs_Ago")
            .Column("ACENDBALANCE6YRSAGO", "CEnd_Balance_6_Yrs_Ago")
            .Column("ACENDBALANCE7YRSAGO", "CEnd_Balance_7_Yrs_Ago")
            .Column("ACENDBALANCE8YRSAGO", "CEnd_Balance_8_Yrs_Ago")
            .Column("ACENDBALANCE9YRSAGO", "CEnd_Balance_9_Yrs_Ago")
            .Column("ACENDBALANCE10YRSAGO", "CEnd_Balance_10_Yrs_Ago")
            .Column("ACFUTUREACTIVITY1", "CFuture_Activity_1")
            .Column("ACFUTUREACTIVITY2", "CFuture_Activity_2")
            .Column("ACFUTUREACTIVITY3", "CFuture_Activity_3")
            .Column("ACFUTUREACTIVITY4", "CFuture_Activity_4")
            .Column("ACFUTUREACTIVITY5", "CFuture_Activity_5")
            .Column("ACFUTUREACTIVITY6", "CFuture_Activity_6")
            .Column("ACFUTUREDEBITACTIVIT", "CFuture_Debit_Activity_1")
            .Column("ACFUTUREDEBITACTIV129", "CFuture_Debit_Activity_2")
            .Column("ACFUTUREDEBITACTIV130", "CFuture_Debit_Activity_3")
            .Column("ACFUTUREDEBITACTIV131", "CFuture_Debit_Activity_4")
            .Column("ACFUTUREDEBITACTIV132", "CFuture_Debit_Activity_5")
            .Column("ACFUTUREDEBITACTIV133", "CFuture_Debit_Activity_6")
            .Column("ACPRIOR1ACTIVITY", "CPrior_1_Activity")
            .Column("ACPRIOR2ACTIVITY", "CPrior_2_Activity")
            .Column("ACPRIOR3ACTIVITY", "CPrior_3_Activity")
            .Column("ACPRIOR4ACTIVITY", "CPrior_4_Activity")
            .Column("ACPRIOR5ACTIVITY", "CPrior_5_Activity")
            .Column("ACPRIOR6ACTIVITY", "CPrior_6_Activity")
            .Column("ACPRIOR7ACTIVITY", "CPrior_7_Activity")
            .Column("ACPRIOR8ACTIVITY", "CPrior_8_Activity")
            .Column("ACPRIOR9ACTIVITY", "CPrior_9_Activity")
            .Column("ACPRIOR10ACTIVITY", "CPrior_10_Activity")
            .Column("ACPRIOR11ACTIVITY", "CPrior_11_Activity")
            .Column("ACPRIOR12ACTIVITY", "CPrior_12_Activity")
            .Column("ACPRIOR1DEBITACTIVIT", "CPrior_1_Debit_Activity")
            .Column("ACPRIOR2DEBITACTIVIT", "CPrior_2_Debit_Activity")
            .Column("ACPRIOR3DEBITACTIVIT", "CPrior_3_Debit_Activity")
            .Column("ACPRIOR4DEBITACTIVIT", "CPrior_4_Debit_Activity")
            .Column("ACPRIOR5DEBITACTIVIT", "CPrior_5_Debit_Activity")
            .Column("ACPRIOR6DEBITACTIVIT", "CPrior_6_Debit_Activity")
            .Column("ACPRIOR7DEBITACTIVIT", "CPrior_7_Debit_Activity")
            .Column("ACPRIOR8DEBITACTIVIT", "CPrior_8_Debit_Activity")
            .Column("ACPRIOR9DEBITACTIVIT", "CPrior_9_Debit_Activity")
            .Column("ACPRIOR10DEBITACTIVI", "CPrior_10_Debit_Activity")
            .Column("ACPRIOR11DEBITACTIVI", "CPrior_11_Debit_Activity")
            .Column("ACPRIOR12DEBITACTIVI", "CPrior_12_Debit_Activity")
            .Column("ACYR1PERIOD1ACTIVITY", "CYr_1_Period_1_Activity")
            .Column("ACYR1PERIOD2ACTIVITY", "CYr_1_Period_2_Activity")
            .Column("ACYR1PERIOD3ACTIVITY", "CYr_1_Period_3_Activity")
            .Column("ACYR1PERIOD4ACTIVITY", "CYr_1_Period_4_Activity")
            .Column("ACYR1PERIOD5ACTIVITY", "CYr_1_Period_5_Activity")
            .Column("ACYR1PERIOD6ACTIVITY", "CYr_1_Period_6_Activity")
            .Column("ACYR1PERIOD7ACTIVITY", "CYr_1_Period_7_Activity")
            .Column("ACYR1PERIOD8ACTIVITY", "CYr_1_Period_8_Activity")
            .Column("ACYR1PERIOD9ACTIVITY", "CYr_1_Period_9_Activity")
            .Column("ACYR1PERIOD10ACTIVIT", "CYr_1_Period_10_Activity")
            .Column("ACYR1PERIOD11ACTIVIT", "CYr_1_Period_11_Activity")
            .Column("ACYR1PERIOD12ACTIVIT", "CYr_1_Period_12_Activity");

        /// <summary>Opens the table and its custom fields in the host's data folder.</summary>
        public GLMAccountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
            // AUACCT is the only key column, and CustomKey must use the same name; otherwise the
            // lookup finds no entry and searches for a null key.
            _customFields = new CustomFieldsRepository(dataFolder, "GLM_MASTER_ACCOUNT_CUSTOM", "AUACCT");
        }

        /// <summary>The custom fields of a record; null when it has none.</summary>
        public CustomFields GetCustomFields(string key)
        {
            // Null comes back when the custom table has no row for the account, so callers must
            // check before reading fields.
            return _customFields.Get(CustomKey(key));
        }

        /// <summary>Writes the custom fields of a record.</summary>
        public void SetCustomFields(string key, CustomFields customFields)
        {
            // Whatever key the caller put on the object is replaced, so the values always go to
            // this account's row; the caller's object is changed by this call.
            customFields.PrimaryKey = CustomKey(key);
            // Inserts or updates the row and leaves the object marked Clean.
            _customFields.Set(customFields);
        }

        /// <summary>Removes the custom fields of a record.</summary>
        public void RemoveCustomFields(string key)
        {
            // Only the custom row goes; the account's main record is untouched.
            _customFields.Remove(CustomKey(key));
        }

        /// <summary>
        /// For account "1000-00" this builds {AUACCT: "1000-00"}, which the custom fields
        /// repository turns into the lookup array ["1000-00"].
        /// </summary>
        private Dictionary<string, object> CustomKey(string key)
        {
            // A new dictionary on each call keeps objects given the same account from sharing one
            // key dictionary.
            return new Dictionary<string, object> { { "AUACCT", key } };
        }
    }
}

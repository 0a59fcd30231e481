using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GLM Account record, with the fields the services use.
    /// </summary>
    public class GLMAccount
    {
        /// <summary>Gets or sets the primary key.</summary>
        public string PrimaryKey { get; set; }

        /// <summary>Gets or sets the account title.</summary>
        public string Account_Title { get; set; }

        /// <summary>Gets or sets the allow entry in gl.</summary>
        public bool Allow_entry_in_GL { get; set; }

        /// <summary>Gets or sets the control account.</summary>
        public bool Control_Account { get; set; }

        /// <summary>Gets or sets the store budgets.</summary>
        public bool Store_Budgets { get; set; }

        /// <summary>Gets or sets the store debit activity.</summary>
        public bool Store_Debit_Activity { get; set; }

        /// <summary>Gets or sets the control account type.</summary>
        public short Control_Account_Type { get; set; }

        /// <summary>Gets or sets the intercompany status.</summary>
        public short Intercompany_Status { get; set; }

        /// <summary>Gets or sets the summarize activity ledger.</summary>
        public bool Summarize_Activity_Ledger { get; set; }

        /// <summary>Gets or sets the account type.</summary>
        public short Account_Type { get; set; }

        /// <summary>Gets or sets the warning level.</summary>
        public short Warning_Level { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the links.</summary>
        public string Links { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        public string Notes { get; set; }

        /// <summary>Gets or sets the fiscal closing percent.</summary>
        public double Fiscal_Closing_Percent { get; set; }

        /// <summary>Gets or sets the owners account.</summary>
        public string Owners_Account { get; set; }

        /// <summary>Gets or sets the end debit 1 year ago.</summary>
        public double End_Debit_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the future balance.</summary>
        public double Future_Balance { get; set; }

        /// <summary>Gets or sets the debit activity.</summary>
        public double Debit_Activity { get; set; }

        /// <summary>Gets or sets the year ago activity 1.</summary>
        public double Year_Ago_Activity_1 { get; set; }

        /// <summary>Gets or sets the balance 1 year ago.</summary>
        public double Balance_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the current balance.</summary>
        public double Current_Balance { get; set; }

        /// <summary>Gets or sets the current period activity.</summary>
        public double Current_Period_Activity { get; set; }

        /// <summary>Gets or sets the debit 1 year ago.</summary>
        public double Debit_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the ytd debit 1 year ago.</summary>
        public double YTD_Debit_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the ytd debits.</summary>
        public double YTD_Debits { get; set; }

        /// <summary>Gets or sets the ytd net.</summary>
        public double YTD_Net { get; set; }

        /// <summary>Gets or sets the ytd net 1 year ago.</summary>
        public double YTD_Net_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the prior year adjustment.</summary>
        public double Prior_Year_Adjustment { get; set; }

        /// <summary>Gets or sets the cend debit 1 year ago.</summary>
        public double CEnd_Debit_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the cfuture balance.</summary>
        public double CFuture_Balance { get; set; }

        /// <summary>Gets or sets the cdebit activity.</summary>
        public double CDebit_Activity { get; set; }

        /// <summary>Gets or sets the c1 year ago activity.</summary>
        public double C1_Year_Ago_Activity { get; set; }

        /// <summary>Gets or sets the cbalance 1 year ago.</summary>
        public double CBalance_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the ccurrent balance.</summary>
        public double CCurrent_Balance { get; set; }

        /// <summary>Gets or sets the ccurrent period activity.</summary>
        public double CCurrent_Period_Activity { get; set; }

        /// <summary>Gets or sets the cdebit 1 year ago.</summary>
        public double CDebit_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the cytd debit 1 year ago.</summary>
        public double CYTD_Debit_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the cytd debits.</summary>
        public double CYTD_Debits { get; set; }

        /// <summary>Gets or sets the cytd net.</summary>
        public double CYTD_Net { get; set; }

        /// <summary>Gets or sets the cytd net 1 year.</summary>
        public double CYTD_Net_1_Year { get; set; }

        /// <summary>Gets or sets the cprior year adjustment.</summary>
        public double CPrior_Year_Adjustment { get; set; }

        /// <summary>Gets or sets the prior 1 activity.</summary>
        public double Prior_1_Activity { get; set; }

        /// <summary>Gets or sets the prior 2 activity.</summary>
        public double Prior_2_Activity { get; set; }

        /// <summary>Gets or sets the prior 3 activity.</summary>
        public double Prior_3_Activity { get; set; }

        /// <summary>Gets or sets the prior 4 activity.</summary>
        public double Prior_4_Activity { get; set; }

        /// <summary>Gets or sets the prior 5 activity.</summary>
        public double Prior_5_Activity { get; set; }

        /// <summary>Gets or sets the prior 6 activity.</summary>
        public double Prior_6_Activity { get; set; }

        /// <summary>Gets or sets the prior 7 activity.</summary>
        public double Prior_7_Activity { get; set; }

        /// <summary>Gets or sets the prior 8 activity.</summary>
        public double Prior_8_Activity { get; set; }

        /// <summary>Gets or sets the prior 9 activity.</summary>
        public double Prior_9_Activity { get; set; }

        /// <summary>Gets or sets the prior 10 activity.</summary>
        public double Prior_10_Activity { get; set; }

        /// <summary>Gets or sets the prior 11 activity.</summary>
        public double Prior_11_Activity { get; set; }

        /// <summary>Gets or sets the prior 12 activity.</summary>
        public double Prior_12_Activity { get; set; }

        /// <summary>Gets or sets the prior 1 debit activity.</summary>
        public double Prior_1_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 2 debit activity.</summary>
        public double Prior_2_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 3 debit activity.</summary>
        public double Prior_3_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 4 debit activity.</summary>
        public double Prior_4_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 5 debit activity.</summary>
        public double Prior_5_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 6 debit activity.</summary>
        public double Prior_6_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 7 debit activity.</summary>
        public double Prior_7_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 8 debit activity.</summary>
        public double Prior_8_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 9 debit activity.</summary>
        public double Prior_9_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 10 debit activity.</summary>
        public double Prior_10_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 11 debit activity.</summary>
        public double Prior_11_Debit_Activity { get; set; }

        /// <summary>Gets or sets the prior 12 debit activity.</summary>
        public double Prior_12_Debit_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 1 activity.</summary>
        public double Year_1_Period_1_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 2 activity.</summary>
        public double Year_1_Period_2_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 3 activity.</summary>
        public double Year_1_Period_3_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 4 activity.</summary>
        public double Year_1_Period_4_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 5 activity.</summary>
        public double Year_1_Period_5_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 6 activity.</summary>
        public double Year_1_Period_6_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 7 activity.</summary>
        public double Year_1_Period_7_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 8 activity.</summary>
        public double Year_1_Period_8_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 9 activity.</summary>
        public double Year_1_Period_9_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 10 activity.</summary>
        public double Year_1_Period_10_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 11 activity.</summary>
        public double Year_1_Period_11_Activity { get; set; }

        /// <summary>Gets or sets the year 1 period 12 activity.</summary>
        public double Year_1_Period_12_Activity { get; set; }

        /// <summary>Gets or sets the debit 1 yr 1 per ago.</summary>
        public double Debit_1_Yr_1_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 2 per ago.</summary>
        public double Debit_1_Yr_2_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 3 per ago.</summary>
        public double Debit_1_Yr_3_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 4 per ago.</summary>
        public double Debit_1_Yr_4_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 5 per ago.</summary>
        public double Debit_1_Yr_5_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 6 per ago.</summary>
        public double Debit_1_Yr_6_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 7 per ago.</summary>
        public double Debit_1_Yr_7_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 8 per ago.</summary>
        public double Debit_1_Yr_8_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 9 per ago.</summary>
        public double Debit_1_Yr_9_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 10 per ago.</summary>
        public double Debit_1_Yr_10_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 11 per ago.</summary>
        public double Debit_1_Yr_11_Per_Ago { get; set; }

        /// <summary>Gets or sets the debit 1 yr 12 per ago.</summary>
        public double Debit_1_Yr_12_Per_Ago { get; set; }

        /// <summary>Gets or sets the end balance 1 year ago.</summary>
        public double End_Balance_1_Year_Ago { get; set; }

        /// <summary>Gets or sets the end balance 2 years ago.</summary>
        public double End_Balance_2_Years_Ago { get; set; }

        /// <summary>Gets or sets the end balance 3 years ago.</summary>
        public double End_Balance_3_Years_Ago { get; set; }

        /// <summary>Gets or sets the end balance 4 years ago.</summary>
        public double End_Balance_4_Years_Ago { get; set; }

        /// <summary>Gets or sets the end balance 5 years ago.</summary>
        public double End_Balance_5_Years_Ago { get; set; }

        /// <summary>Gets or sets the end balance 6 years ago.</summary>
        public double End_Balance_6_Years_Ago { get; set; }

        /// <summary>Gets or sets the end balance 7 years ago.</summary>
        public double End_Balance_7_Years_Ago { get; set; }

        /// <summary>Gets or sets the end balance 8 years ago.</summary>
        public double End_Balance_8_Years_Ago { get; set; }

        /// <summary>Gets or sets the end balance 9 years ago.</summary>
        public double End_Balance_9_Years_Ago { get; set; }

        /// <summary>Gets or sets the end balance 10 years ago.</summary>
        public double End_Balance_10_Years_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 1 per ago.</summary>
        public double CDebit_1_Yr_1_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 2 per ago.</summary>
        public double CDebit_1_Yr_2_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 3 per ago.</summary>
        public double CDebit_1_Yr_3_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 4 per ago.</summary>
        public double CDebit_1_Yr_4_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 5 per ago.</summary>
        public double CDebit_1_Yr_5_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 6 per ago.</summary>
        public double CDebit_1_Yr_6_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 7 per ago.</summary>
        public double CDebit_1_Yr_7_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 8 per ago.</summary>
        public double CDebit_1_Yr_8_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 9 per ago.</summary>
        public double CDebit_1_Yr_9_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 10 per ago.</summary>
        public double CDebit_1_Yr_10_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 11 per ago.</summary>
        public double CDebit_1_Yr_11_Per_Ago { get; set; }

        /// <summary>Gets or sets the cdebit 1 yr 12 per ago.</summary>
        public double CDebit_1_Yr_12_Per_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 1 yr ago.</summary>
        public double CEnd_Balance_1_Yr_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 2 yrs ago.</summary>
        public double CEnd_Balance_2_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 3 yrs ago.</summary>
        public double CEnd_Balance_3_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 4 yrs ago.</summary>
        public double CEnd_Balance_4_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 5 yrs ago.</summary>
        public double CEnd_Balance_5_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 6 yrs ago.</summary>
        public double CEnd_Balance_6_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 7 yrs ago.</summary>
        public double CEnd_Balance_7_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 8 yrs ago.</summary>
        public double CEnd_Balance_8_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 9 yrs ago.</summary>
        public double CEnd_Balance_9_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cend balance 10 yrs ago.</summary>
        public double CEnd_Balance_10_Yrs_Ago { get; set; }

        /// <summary>Gets or sets the cfuture activity 1.</summary>
        public double CFuture_Activity_1 { get; set; }

        /// <summary>Gets or sets the cfuture activity 2.</summary>
        public double CFuture_Activity_2 { get; set; }

        /// <summary>Gets or sets the cfuture activity 3.</summary>
        public double CFuture_Activity_3 { get; set; }

        /// <summary>Gets or sets the cfuture activity 4.</summary>
        public double CFuture_Activity_4 { get; set; }

        /// <summary>Gets or sets the cfuture activity 5.</summary>
        public double CFuture_Activity_5 { get; set; }

        /// <summary>Gets or sets the cfuture activity 6.</summary>
        public double CFuture_Activity_6 { get; set; }

        /// <summary>Gets or sets the cfuture debit activity 1.</summary>
        public double CFuture_Debit_Activity_1 { get; set; }

        /// <summary>Gets or sets the cfuture debit activity 2.</summary>
        public double CFuture_Debit_Activity_2 { get; set; }

        /// <summary>Gets or sets the cfuture debit activity 3.</summary>
        public double CFuture_Debit_Activity_3 { get; set; }

        /// <summary>Gets or sets the cfuture debit activity 4.</summary>
        public double CFuture_Debit_Activity_4 { get; set; }

        /// <summary>Gets or sets the cfuture debit activity 5.</summary>
        public double CFuture_Debit_Activity_5 { get; set; }

        /// <summary>Gets or sets the cfuture debit activity 6.</summary>
        public double CFuture_Debit_Activity_6 { get; set; }

        /// <summary>Gets or sets the cprior 1 activity.</summary>
        public double CPrior_1_Activity { get; set; }

        /// <summary>Gets or sets the cprior 2 activity.</summary>
        public double CPrior_2_Activity { get; set; }

        /// <summary>Gets or sets the cprior 3 activity.</summary>
        public double CPrior_3_Activity { get; set; }

        /// <summary>Gets or sets the cprior 4 activity.</summary>
        public double CPrior_4_Activity { get; set; }

        /// <summary>Gets or sets the cprior 5 activity.</summary>
        public double CPrior_5_Activity { get; set; }

        /// <summary>Gets or sets the cprior 6 activity.</summary>
        public double CPrior_6_Activity { get; set; }

        /// <summary>Gets or sets the cprior 7 activity.</summary>
        public double CPrior_7_Activity { get; set; }

        /// <summary>Gets or sets the cprior 8 activity.</summary>
        public double CPrior_8_Activity { get; set; }

        /// <summary>Gets or sets the cprior 9 activity.</summary>
        public double CPrior_9_Activity { get; set; }

        /// <summary>Gets or sets the cprior 10 activity.</summary>
        public double CPrior_10_Activity { get; set; }

        /// <summary>Gets or sets the cprior 11 activity.</summary>
        public double CPrior_11_Activity { get; set; }

        /// <summary>Gets or sets the cprior 12 activity.</summary>
        public double CPrior_12_Activity { get; set; }

        /// <summary>Gets or sets the cprior 1 debit activity.</summary>
        public double CPrior_1_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 2 debit activity.</summary>
        public double CPrior_2_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 3 debit activity.</summary>
        public double CPrior_3_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 4 debit activity.</summary>
        public double CPrior_4_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 5 debit activity.</summary>
        public double CPrior_5_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 6 debit activity.</summary>
        public double CPrior_6_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 7 debit activity.</summary>
        public double CPrior_7_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 8 debit activity.</summary>
        public double CPrior_8_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 9 debit activity.</summary>
        public double CPrior_9_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 10 debit activity.</summary>
        public double CPrior_10_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 11 debit activity.</summary>
        public double CPrior_11_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cprior 12 debit activity.</summary>
        public double CPrior_12_Debit_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 1 activity.</summary>
        public double CYr_1_Period_1_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 2 activity.</summary>
        public double CYr_1_Period_2_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 3 activity.</summary>
        public double CYr_1_Period_3_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 4 activity.</summary>
        public double CYr_1_Period_4_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 5 activity.</summary>
        public double CYr_1_Period_5_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 6 activity.</summary>
        public double CYr_1_Period_6_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 7 activity.</summary>
        public double CYr_1_Period_7_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 8 activity.</summary>
        public double CYr_1_Period_8_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 9 activity.</summary>
        public double CYr_1_Period_9_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 10 activity.</summary>
        public double CYr_1_Period_10_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 11 activity.</summary>
        public double CYr_1_Period_11_Activity { get; set; }

        /// <summary>Gets or sets the cyr 1 period 12 activity.</summary>
        public double CYr_1_Period_12_Activity { get; set; }
    }
}

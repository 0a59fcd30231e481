/*
 * Gives ModelMapperBase the property-name pairs it uses to map between GLBaseAccountModel and
 * GLMBaseAccount; the right-hand names are entity members such as Base_Account_Title, which the
 * logging service also reads, and only the names listed here are paired.
 */
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using VelreLor.AccountingServices.GL.Model;
using System;

namespace VelreLor.AccountingServices.GL.Mapper
{
    public class GLBaseAccountMapper : ModelMapperBase<GLBaseAccountModel, GLMBaseAccount>
    {
        /// <summary>
        /// Builds a new dictionary on every call; a repeated key would make the collection
        /// initializer throw ArgumentException at run time.
        /// </summary>
        protected override Dictionary<string, string> GetfieldMap(){
                                return new Dictionary<string, string> {
                                    {"PrimaryKey", "PrimaryKey"},
{"Title", "Base_Account_Title"},
{"AllowentryinGL", "Allow_entry_in_GL"},
{"ControlAccount", "Base_Control_Account"},
{"StoreBudgets", "Base_Store_Budgets"},
{"StoreDebitActivity", "Base_Store_Debit_Activity"},
{"ControlAccountType", "Control_Account_Type"},
{"IntercompanyStatus", "Intercompany_Status"},
{"SummarizeActivityLedger", "Summarize_Activity_Ledger"},
{"Type", "Base_Account_Type"},
{"WarningLevel", "Warning_Level"},
{"DateTimeStamp", "DateTimeStamp"},
{"Links", "Links"},
{"Notes", "Notes"}
                                };
                            }}
}

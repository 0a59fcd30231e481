using System.Collections.Generic;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The GLMBaseAccount records of table GLM_MASTER_BASE_ACCOUNT.
    /// </summary>
    public class GLMBaseAccountRepository : PervasiveRepository<GLMBaseAccount, string>, IGLMBaseAccountRepository
    {
        private readonly CustomFieldsRepository _customFields;

        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(GLMBaseAccount), "GLM_MASTER_BASE_ACCOUNT")
            .Key("BSBASE", "PrimaryKey")
            .Column("BBASEACCOUNTTITLE", "Base_Account_Title")
            .Column("BALLOWENTRYINGL", "Allow_entry_in_GL")
            .Column("BBASECONTROLACCOUNT", "Base_Control_Account")
            .Column("BBASESTOREBUDGETS", "Base_Store_Budgets")
            .Column("BBASESTOREDEBITACTIV", "Base_Store_Debit_Activity")
            .Column("BCONTROLACCOUNTTYPE", "Control_Account_Type")
            .Column("BINTERCOMPANYSTATUS", "Intercompany_Status")
            .Column("BSUMMARIZEACTIVITYLE", "Summarize_Activity_Ledger")
            .Column("BBASEACCOUNTTYPE", "Base_Account_Type")
            .Column("BWARNINGLEVEL", "Warning_Level")
            .Column("BDATETIMESTAMP", "DateTimeStamp")
            .Column("BLINKS", "Links")
            .Column("BNOTES", "Notes")
            .Column("BROWID", "Row_ID");

        /// <summary>Opens the table and its custom fields in the host's data folder.</summary>
        public GLMBaseAccountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
            _customFields = new CustomFieldsRepository(dataFolder, "GLM_MASTER_BASE_ACCOUNT_CUSTOM", "BUACCT");
        }

        /// <summary>The custom fields of a record; null when it has none.</summary>
        public CustomFields GetCustomFields(string key)
        {
            return _customFields.Get(CustomKey(key));
        }

        /// <summary>Writes the custom fields of a record.</summary>
        public void SetCustomFields(string key, CustomFields customFields)
        {
            customFields.PrimaryKey = CustomKey(key);
            _customFields.Set(customFields);
        }

        /// <summary>Removes the custom fields of a record.</summary>
        public void RemoveCustomFields(string key)
        {
            _customFields.Remove(CustomKey(key));
        }

        private Dictionary<string, object> CustomKey(string key)
        {
            return new Dictionary<string, object> { { "BUACCT", key } };
        }
    }
}

/*
 * Reads, writes and deletes rows of the common settings table through stored procedures on the
 * database named by the "GLOBAL" connection. Writes pack Setting objects into a DataTable shaped
 * by BuildSettingTable, fill it row by row through BuildSettingDataRow, and send it as one
 * table-valued parameter. Reads run inside a transaction helper on the server object and map each
 * returned record back to a Setting. Every public call opens its own database and connection and
 * disposes them before returning. The only shared state is the connection and server resolved once
 * in the constructor.
 */
using Sage.BISQL;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using Unity;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.Mobile.SettingsService
{
    /// <summary>
    /// A service to provide CRUD operations on the Settings database table.
    /// </summary>
    /// <seealso cref="VelreLor.Mobile.SettingsService.ISettingsService" />
    public class SettingsService : ISettingsService
    {
        private readonly IUnityContainer container;
        private readonly IServer server;
        private readonly ISQLConnection sqlConnection;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsService"/> class.
        /// </summary>
        public SettingsService(IUnityContainer container)
        {
            this.container = container;
            // Only the Database name of this named registration is used later; each call opens its
            // own connection from that name.
            sqlConnection = this.container.Resolve<ISQLConnection>("GLOBAL");
            server = container.Resolve<IServer>();
        }

        #region IPreferenceService member functions

        /// <summary>
        /// Create a set of IPreferences in the database
        /// </summary>
        /// <param name="preferences"></param>
        /// <returns></returns>
        public string CreateUserSettings(IEnumerable<Setting> preferences)
        {
            if (preferences == null)
                throw new ArgumentNullException("preferences");

            // The cast to the concrete server class is needed because GetDatabase is called on it
            // rather than on IServer. A server of another type makes this line throw
            // InvalidCastException.
            using (Database database = ((Sage.SQL.Server)server).GetDatabase(sqlConnection.Database))
            using (Connection connection = database.CreateConnection())
            using (Command command = connection.CreateCommand())
            {
                // All settings go into one table, so the procedure receives the whole batch in a
                // single call. Each row comes from table.NewRow so that it carries the table's
                // columns.
                DataTable table = BuildSettingTable();
                foreach (Setting preference in preferences)
                {
                    table.Rows.Add(BuildSettingDataRow(preference, table.NewRow()));
                }

                int rowsAffected = 0;
                // Structured sends the DataTable as a table-valued parameter, which SQL Server
                // matches by column position. BuildSettingTable's column order must therefore
                // match the procedure's table type.
                command.AddParameter("@items", System.Data.SqlDbType.Structured).Value = table;
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦T¦Name¦Product¦CurrentUser¦Machine]", null))
                {
                    // The count is the number of records the procedure returns, not a server row
                    // count. If it returns one row per setting, two settings give "2 records
                    // affected."
                    while (reader.Read())
                    {
                        rowsAffected++;
                    }
                }
                return rowsAffected.ToString() + " records affected.";
            }
        }

        /// <summary>
        /// Delete a IPreference by Name,Machine,Product,User
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="machineName"></param>
        /// <param name="productName"></param>
        /// <param name="settingName"></param>
        /// <returns></returns>
        public string DeleteSetting(string userName, string machineName, string productName, string settingName)
        {
            using (Database database = ((Sage.SQL.Server)server).GetDatabase(sqlConnection.Database))
            using (Connection connection = database.CreateConnection())
            {
                Command command = connection.CreateCommand();
                command.AddParameter("@Name", System.Data.SqlDbType.NVarChar).Value = settingName;
                command.AddParameter("@Machine", System.Data.SqlDbType.NVarChar).Value = machineName;
                command.AddParameter("@Product", System.Data.SqlDbType.NVarChar).Value = productName;
                command.AddParameter("@User", System.Data.SqlDbType.NVarChar).Value = userName;

                // The reader returned here is ignored. The fixed message is returned whenever the
                // call does not throw, so it does not show whether any row matched.
                command.ExecuteStoredProcedure("[Common].[Setting¦D¦Name¦Product¦User¦Machine]", null);
            }
            return "Setting deleted";
        }

        /// <summary>
        /// Retrieve a set of IPreferences based on ( machineName, productName, settingName )
        /// </summary>
        /// <param name="machineName"></param>
        /// <param name="productName"></param>
        /// <param name="settingName"></param>
        /// <returns></returns>
        public IEnumerable<Setting> ListSettingsSingleSetting(string machineName,
            string productName, string settingName)
        {
            // The list is declared outside the lambda because rows are read inside the transaction
            // callback and returned only after it completes.
            List<Setting> result = new List<Setting>();
            server.UsingWithDeadLockRetryTransaction(sqlConnection.Database, transaction =>
            {
                using (Command command = transaction.CreateCommand())
                using (DataTable members = new DataTable())
                {
                    // An empty one-column table is sent as @members, so the procedure receives a
                    // table-valued parameter with no rows.
                    members.Columns.Add("Member");
                    command.AddParameter("@members", System.Data.SqlDbType.Structured).Value = members;
                    command.AddParameter("@Machine", System.Data.SqlDbType.VarChar).Value = machineName;
                    command.AddParameter("@Product", System.Data.SqlDbType.VarChar).Value = productName;
                    command.AddParameter("@Name", System.Data.SqlDbType.VarChar).Value = settingName;
                    // Skip 0 with Take int.MaxValue requests every matching row in a single page.
                    command.AddParameter("@_Skip", System.Data.SqlDbType.Int).Value = 0;
                    command.AddParameter("@_Take", System.Data.SqlDbType.Int).Value = int.MaxValue;
                    using (Reader reader = command.ExecuteStoredProcedure_NonSequentialAccess("[Common].[Setting¦B¦Name¦Product¦CurrentUser¦Machine]", null))
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Each column is found by name through GetOrdinal, so the result
                                // set's column order does not matter here. Desktop is not read, so
                                // returned settings leave it null.
                                result.Add(new Setting
                                {
                                    Id = reader.GetGuid(reader.GetOrdinal("_Id")),
                                    RowVersion = reader.GetByteArray(reader.GetOrdinal("_RowVersion"), 18),
                                    Name = reader.GetString(reader.GetOrdinal("Name")),
                                    Product = reader.GetString(reader.GetOrdinal("Product")),
                                    User = reader.GetString(reader.GetOrdinal("User")),
                                    Machine = reader.GetString(reader.GetOrdinal("Machine")),
                                    BoolValue = reader.GetBoolean_Nullable(reader.GetOrdinal("Boolean")),
                                    IntValue = reader.GetInt64_Nullable(reader.GetOrdinal("Integer")),
                                    NumberValue = reader.GetDecimal_Nullable(reader.GetOrdinal("Number")),
                                    DateValue = reader.GetDateTime_Nullable(reader.GetOrdinal("Date")),
                                    TimeValue = reader.GetTimespan_Nullable(reader.GetOrdinal("Time")),
                                    DateTimeValue = reader.GetDateTime_Nullable(reader.GetOrdinal("DateTime")),
                                    GuidValue = reader.GetGuid_Nullable(reader.GetOrdinal("Guid")),
                                    TextValue = reader.GetString(reader.GetOrdinal("Text"))
                                });
                            }
                        }
                    }
                }
            });

            return result;
        }

        #endregion IPreferenceService member functions

        /// <summary>
        /// Get the structure of a Common.Setting table in DataSet form
        /// </summary>
        /// <returns></returns>
        public static DataTable BuildSettingTable()
        {
            // Column names and order mirror the settings columns read back in
            // ListSettingsSingleSetting, plus Desktop. BuildSettingDataRow writes by these names,
            // so renaming a column here needs the same change there.
            DataTable table = new DataTable();
            // Time is declared as TimeSpan to match Setting.TimeValue.
            DataColumn[] columns = new DataColumn[]
            {
                new DataColumn("_Id", typeof(System.Guid)),
                new DataColumn("_RowVersion", typeof(SqlBytes)),
                new DataColumn("Name", typeof(string)),
                new DataColumn("Product", typeof(string)),
                new DataColumn("User", typeof(string)),
                new DataColumn("Machine", typeof(string)),
                new DataColumn("Desktop", typeof(string)),
                new DataColumn("Boolean", typeof(bool)),
                new DataColumn("Integer", typeof(long)),
                new DataColumn("Number", typeof(decimal)),
                new DataColumn("Date", typeof(SqlDateTime)),
                new DataColumn("Time", typeof(TimeSpan)),
                new DataColumn("DateTime", typeof(SqlDateTime)),
                new DataColumn("Guid", typeof(System.Guid)),
                new DataColumn("Text", typeof(string))
            };
            table.Columns.AddRange(columns);
            return table;
        }

        /// <summary>
        /// Convert the Setting proxy type into a DataRow of the type Common.Setting
        /// </summary>
        /// <param name="setting">
        /// The Setting proxy instance
        /// </param>
        /// <param name="row">
        /// A DataRow that shares a table constructed like the output of BuildSettingTable.
        /// Presumably the DataRow came from the passed DataTable.NewRow()
        /// </param>
        /// <returns></returns>
        public static DataRow BuildSettingDataRow(Setting setting, DataRow row)
        {
            // A null setting or row gives null instead of an exception.
            if (setting == null || row == null)
            {
                return null;
            }
            // Name, Product and User are copied as they are, while Machine, Desktop and Text
            // become DBNull when empty or whitespace. For example, Machine "  " stores DBNull, but
            // Name "  " keeps the spaces.
            row["Name"] = setting.Name;
            row["Product"] = setting.Product;
            row["User"] = setting.User;
            // Each nullable field is boxed only when it has a value; otherwise DBNull is stored.
            // The object cast gives both branches of the conditional one common type.
            row["_Id"] = setting.Id == null ? DBNull.Value : (object)setting.Id;
            row["_RowVersion"] = setting.RowVersion != null ? (object)setting.RowVersion : DBNull.Value;
            row["Machine"] = string.IsNullOrWhiteSpace(setting.Machine) ? DBNull.Value : (object)setting.Machine;
            row["Desktop"] = string.IsNullOrWhiteSpace(setting.Desktop) ? DBNull.Value : (object)setting.Desktop;
            row["Boolean"] = setting.BoolValue == null ? DBNull.Value : (object)setting.BoolValue;
            row["Integer"] = setting.IntValue == null ? DBNull.Value : (object)setting.IntValue;
            row["Number"] = setting.NumberValue == null ? DBNull.Value : (object)setting.NumberValue;
            row["Date"] = setting.DateValue == null ? DBNull.Value : (object)setting.DateValue;
            row["Time"] = setting.TimeValue == null ? DBNull.Value : (object)setting.TimeValue;
            row["DateTime"] = setting.DateTimeValue == null ? DBNull.Value : (object)setting.DateTimeValue;
            row["Guid"] = setting.GuidValue == null ? DBNull.Value : (object)setting.GuidValue;
            row["Text"] = string.IsNullOrWhiteSpace(setting.TextValue) ? DBNull.Value : (object)setting.TextValue;

            // The row is filled but not added to its table; the caller adds it.
            return row;
        }
    }
}

/*
 * Lists every owner change order in the data folder's change order store as flat transfer rows.
 * The constructor builds one store reader from the data folder, and each Search call maps all of
 * that reader's records to item objects. The items are ordered by job index and then by number
 * sort key.
 */
using System;
using System.Globalization;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Searches the owner change orders (PJD_DOCUMENT_CHANGE_ORDER) of the company's store.
    /// </summary>
    public class PJDChangeOrderSQLRepository : IPJDChangeOrderSQLRepository
    {
        private readonly PJChangeOrderRepository _changeOrders;

        /// <summary>Reads the change orders of the host's data folder.</summary>
        public PJDChangeOrderSQLRepository(IVirtualDataFolder dataFolder)
        {
            // Built once per repository, so every Search call goes through the same reader.
            _changeOrders = new PJChangeOrderRepository(dataFolder);
        }

        /// <summary>Every change order (the search names no filter), by job and number.</summary>
        public PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO search)
        {
            // The number sort key is compared ordinally, by character code, so the order never
            // depends on the current culture. The one timestamp is split into two
            // invariant-culture strings with no zero padding and a 24-hour clock: 15:05:09 becomes
            // "15:5:9", and the date parts likewise drop their leading zeros.
            return new PJDChangeOrderListReturnDTO
            {
                Items = _changeOrders.GetAll().OrderBy(c => c.Job_Index).ThenBy(c => c.Number_Sort_Key, StringComparer.Ordinal).Select(c => new PJDChangeOrderItemDTO
                {
                    Change_Order_Index = c.Change_Order_Index,
                    Job_Index = c.Job_Index,
                    Job = c.Job,
                    Number = c.Number,
                    Number_Sort_Key = c.Number_Sort_Key,
                    Description = c.Description,
                    Date = c.Date,
                    Est_Send_Date = c.Est_Send_Date,
                    Contract = c.Contract,
                    Contract_Item = c.Contract_Item,
                    Schedule_Impact = c.Schedule_Impact,
                    Revised_Completion_Date = c.Revised_Completion_Date,
                    Status = c.Status,
                    Release_to_Accounting = c.Release_to_Accounting,
                    Revise_Contract_Amount = c.Revise_Contract_Amount,
                    Post_Approved_Date = c.Post_Approved_Date,
                    Post_Approved_Time = c.Post_Approved_Time,
                    Total_Price = c.Total_Price,
                    Date_Stamp = c.DateTimeStamp.ToString("M/d/yyyy", CultureInfo.InvariantCulture),
                    Time_Stamp = c.DateTimeStamp.ToString("H:m:s", CultureInfo.InvariantCulture),
                    Row_ID = c.Row_ID,
                }).ToList(),
            };
        }
    }
}

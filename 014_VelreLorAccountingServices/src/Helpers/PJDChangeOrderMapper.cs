/*
 * Converts change-order entities into two DTO shapes, and converts the save DTO back into an
 * entity. Both entity-to-DTO methods split the entity's single DateTimeStamp into separate date
 * and time strings, using the two invariant-culture formats held by the class. MapSaveDTOToEntity
 * joins those two strings with a space and parses them back into one value. The class keeps no
 * other state, so its methods can be called in any order. Each method throws ArgumentNullException
 * when its argument is null.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Helpers
{
    public class PJDChangeOrderMapper : Interfaces.Helpers.IPJDChangeOrderMapper
    {
        /// <summary>
        /// Month and day have no leading zeros, so month 3, day 7 renders as "3/7/" followed by the
        /// four-digit year. The invariant culture reads month before day, so MapSaveDTOToEntity can
        /// parse the string back.
        /// </summary>
        private readonly string dateFormat = "M/d/yyyy";
        /// <summary>
        /// This is a 24-hour clock with no zero padding, so 09:05:07 becomes "9:5:7" and 14:30:00
        /// becomes "14:30:0". Fractions of a second are not written, so a value that goes to a DTO
        /// and back loses sub-second precision.
        /// </summary>
        private readonly string timeFormat = "H:m:s";

        /// <summary>
        /// The resulting item DTO has no operator stamp, notes or row version. Only
        /// MapEntityToSaveDTO carries those fields.
        /// </summary>
        public PJDChangeOrderItemDTO MapEntityToDTO(PJChangeOrder pervasiveEntity)
        {
            if (pervasiveEntity == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            return new PJDChangeOrderItemDTO
            {
                Change_Order_Index = pervasiveEntity.Change_Order_Index,
                Job_Index = pervasiveEntity.Job_Index,
                Job = pervasiveEntity.Job,
                Number = pervasiveEntity.Number,
                Number_Sort_Key = pervasiveEntity.Number_Sort_Key,
                Description = pervasiveEntity.Description,
                Date = pervasiveEntity.Date,
                Est_Send_Date = pervasiveEntity.Est_Send_Date,
                Contract = pervasiveEntity.Contract,
                Contract_Item = pervasiveEntity.Contract_Item,
                Schedule_Impact = pervasiveEntity.Schedule_Impact,
                Revised_Completion_Date = pervasiveEntity.Revised_Completion_Date,
                Status = pervasiveEntity.Status,
                Release_to_Accounting = pervasiveEntity.Release_to_Accounting,
                Revise_Contract_Amount = pervasiveEntity.Revise_Contract_Amount,
                Post_Approved_Date = pervasiveEntity.Post_Approved_Date,
                Post_Approved_Time = pervasiveEntity.Post_Approved_Time,
                Total_Price = pervasiveEntity.Total_Price,
                Date_Stamp = pervasiveEntity.DateTimeStamp.ToString(dateFormat, CultureInfo.InvariantCulture),
                Time_Stamp = pervasiveEntity.DateTimeStamp.ToString(timeFormat, CultureInfo.InvariantCulture),
                Row_ID = pervasiveEntity.Row_ID
            };
        }

        /// <summary>
        /// This produces the full set of fields that MapSaveDTOToEntity reads back, including Notes
        /// (as ChangeOrderNotes), Operator_Stamp and Row_Version.
        /// </summary>
        public PJDChangeOrderSaveDTO MapEntityToSaveDTO(PJChangeOrder pervasiveEntity)
        {
            if (pervasiveEntity == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            return new PJDChangeOrderSaveDTO
            {
                ChangeOrderIndex = pervasiveEntity.Change_Order_Index,
                Contract = pervasiveEntity.Contract,
                ContractItem = pervasiveEntity.Contract_Item,
                Date = pervasiveEntity.Date,
                DateStamp = pervasiveEntity.DateTimeStamp.ToString(dateFormat, CultureInfo.InvariantCulture),
                TimeStamp = pervasiveEntity.DateTimeStamp.ToString(timeFormat, CultureInfo.InvariantCulture),
                Description = pervasiveEntity.Description,
                EstSendDate = pervasiveEntity.Est_Send_Date,
                Job = pervasiveEntity.Job,
                JobIndex = pervasiveEntity.Job_Index,
                Number = pervasiveEntity.Number,
                NumberSortKey = pervasiveEntity.Number_Sort_Key,
                OperatorStamp = pervasiveEntity.Operator_Stamp,
                PostApprovedDate = pervasiveEntity.Post_Approved_Date,
                PostApprovedTime = pervasiveEntity.Post_Approved_Time,
                ReleaseToAccounting = pervasiveEntity.Release_to_Accounting,
                ReviseContractAmount = pervasiveEntity.Revise_Contract_Amount,
                RevisedCompletionDate = pervasiveEntity.Revised_Completion_Date,
                RowID = pervasiveEntity.Row_ID,
                ScheduleImpact = pervasiveEntity.Schedule_Impact,
                Status = pervasiveEntity.Status,
                TotalPrice = pervasiveEntity.Total_Price,
                ChangeOrderNotes = pervasiveEntity.Notes,
                RowVersion = pervasiveEntity.Row_Version
            };
        }

        public PJChangeOrder MapSaveDTOToEntity(PJDChangeOrderSaveDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            // A new entity is built on every call. Any field not assigned below keeps whatever
            // value the PJChangeOrder constructor gives it.
            PJChangeOrder PJChangeOrder = new PJChangeOrder();
            PJChangeOrder.Change_Order_Index = dto.ChangeOrderIndex;
            PJChangeOrder.Contract = dto.Contract;
            PJChangeOrder.Contract_Item = dto.ContractItem;
            PJChangeOrder.Date = dto.Date;
            // The value is only the out target for TryParse. It is read only when the parse
            // succeeds.
            DateTime result = new DateTime();
            // As an example, DateStamp "3/7/" plus a year and TimeStamp "9:5:7" are joined into
            // one string and parsed with the invariant culture. If either part is empty or
            // malformed, the parse fails without throwing, and DateTimeStamp is simply not
            // assigned. The other date-like fields, such as Date and Post_Approved_Date, are
            // copied as-is and are not parsed.
            if (DateTime.TryParse(string.Format(CultureInfo.InvariantCulture, "{0} {1}", dto.DateStamp, dto.TimeStamp), CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                PJChangeOrder.DateTimeStamp = result;
            }
            PJChangeOrder.Description = dto.Description;
            PJChangeOrder.Est_Send_Date = dto.EstSendDate;
            PJChangeOrder.Job = dto.Job;
            PJChangeOrder.Job_Index = dto.JobIndex;
            // ChangeOrderNotes maps back to Notes, which reverses the renaming done in
            // MapEntityToSaveDTO.
            PJChangeOrder.Notes = dto.ChangeOrderNotes;
            PJChangeOrder.Number = dto.Number;
            PJChangeOrder.Number_Sort_Key = dto.NumberSortKey;
            PJChangeOrder.Operator_Stamp = dto.OperatorStamp;
            PJChangeOrder.Post_Approved_Date = dto.PostApprovedDate;
            PJChangeOrder.Post_Approved_Time = dto.PostApprovedTime;
            PJChangeOrder.Release_to_Accounting = dto.ReleaseToAccounting;
            PJChangeOrder.Revised_Completion_Date = dto.RevisedCompletionDate;
            PJChangeOrder.Revise_Contract_Amount = dto.ReviseContractAmount;
            PJChangeOrder.Row_ID = dto.RowID;
            // The row version is copied unchanged from the DTO, matching the value that
            // MapEntityToSaveDTO put there.
            PJChangeOrder.Row_Version = dto.RowVersion;
            PJChangeOrder.Schedule_Impact = dto.ScheduleImpact;
            PJChangeOrder.Status = dto.Status;
            PJChangeOrder.Total_Price = dto.TotalPrice;

            return PJChangeOrder;
        }
    }
}

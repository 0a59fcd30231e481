/*
 * Converts commitment change order headers from the stored entity to a list DTO and back and forth
 * between the entity and a save DTO. The entity keeps its status as a short code; a dictionary
 * built once in the constructor from every PJCommitmentChangeOrderStatusEnum value and its
 * description turns the code into text for the save DTO and, matching case-insensitively, text
 * back into a code when saving. Timestamps are written with invariant "M/d/yyyy" and "H:m:s"
 * formats and parsed back with the invariant culture, so a save DTO produced here maps back to the
 * same stamp.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Contains methods to convert Pervasive entities to data transfer objects and vice versa.
    /// </summary>
    public class PJDCommitmentChangeOrderMapper : IPJDCommitmentChangeOrderMapper
    {
        /// <summary>
        /// Built once in the constructor; each key is a status code, each value is that status's
        /// description.
        /// </summary>
        private Dictionary<short, string> statusIntToStringMapping;

        /// <summary>
        /// No leading zeros and a 24-hour clock, e.g. a quarter past three in the afternoon with 9
        /// seconds is written as "15:15:9".
        /// </summary>
        private string dateFormat = "M/d/yyyy";
        private string timeFormat = "H:m:s";

        /// <summary>
        /// The constructor.
        /// </summary>
        public PJDCommitmentChangeOrderMapper()
        {
            // Must run before any mapping, since every status conversion reads this dictionary.
            InitializeStatusIntToStringMapping();
        }

        /// <summary>
        /// Converts the given PJDCommitmentChangeOrder Pervasive entity to its corresponding PJDCommitmentChangeOrderItemDTO DTO.
        /// </summary>
        /// <param name="pervasiveEntity">The PJDCommitmentChangeOrder to be converted.</param>
        /// <returns>The corresponding PJDCommitmentChangeOrderItemDTO DTO.</returns>
        public PJDCommitmentChangeOrderItemDTO Map(PJDCommitmentChangeOrder pervasiveEntity)
        {
            if (pervasiveEntity == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // StatusText is the enum description of the numeric Status, taken straight from the
            // enum rather than from the dictionary.
            return new PJDCommitmentChangeOrderItemDTO
            {
                ActualStatus = pervasiveEntity.Actual_Status,
                ApprovedAmount = pervasiveEntity.Approved_Amount,
                CCOMiscText = pervasiveEntity.CCO_Misc_Text,
                Commitment = pervasiveEntity.Commitment,
                CommitmentCOIndex = pervasiveEntity.Commitment_CO_Index,
                CommitmentIndex = pervasiveEntity.Commitment_Index,
                Date = pervasiveEntity.Date,
                DateStamp = pervasiveEntity.DateTimeStamp.ToString(dateFormat, CultureInfo.InvariantCulture),
                TimeStamp = pervasiveEntity.DateTimeStamp.ToString(timeFormat, CultureInfo.InvariantCulture),
                Description = pervasiveEntity.Description,
                Job = pervasiveEntity.Job,
                JobIndex = pervasiveEntity.Job_Index,
                Notes = pervasiveEntity.Notes,
                NotIssuedAmount = pervasiveEntity.Not_Issued_Amount,
                Number = pervasiveEntity.Number,
                NumberSortKey = pervasiveEntity.Number_Sort_Key,
                OperatorStamp = pervasiveEntity.Operator_Stamp,
                PendingAmount = pervasiveEntity.Pending_Amount,
                PrevApprovedStatus = pervasiveEntity.Prev_Approved_Status,
                ReleaseToAccounting = pervasiveEntity.Release_to_Accounting,
                ReviseCommitment = pervasiveEntity.Revise_Commitment,
                RevisedCommitmentDate = pervasiveEntity.Revised_Commitment_Date,
                RevisedCommitmentTime = pervasiveEntity.Revised_Commitment_Time,
                RevisedCompletionDate = pervasiveEntity.Revised_Completion_Date,
                RowID = pervasiveEntity.Row_ID,
                ScheduleImpact = pervasiveEntity.Schedule_Impact,
                Scope = pervasiveEntity.Scope,
                SignedDate = pervasiveEntity.Signed_Date,
                Status = pervasiveEntity.Status,
                StatusText = ((PJCommitmentChangeOrderStatusEnum)pervasiveEntity.Status).GetDescription(),
                Total = pervasiveEntity.Total,
                Vendor = pervasiveEntity.Vendor
            };
        }

        /// <summary>
        /// This method Converts a given PJD data transfer object to its corresponding Pervasive entity.
        /// </summary>
        /// <param name="saveDTO">The DTO to use to create the Pervasive entity.</param>
        /// <returns>The Pervasive entity.</returns>
        public PJDCommitmentChangeOrder MapSaveDtoToEntity(PJDCommitmentChangeOrderSaveDTO saveDTO)
        {
            if (saveDTO == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // A null JobIndex is stored as 0, and the status text is turned into its code by
            // GetStatusID.
            var entity = new PJDCommitmentChangeOrder
            {
                Commitment_CO_Index = saveDTO.CommitmentCOIndex,
                Job_Index = saveDTO.JobIndex ?? 0,
                Job = saveDTO.Job,
                Commitment_Index = saveDTO.CommitmentIndex,
                Commitment = saveDTO.Commitment,
                Vendor = saveDTO.Vendor,
                Description = saveDTO.Description,
                Number = saveDTO.Number,
                Number_Sort_Key = saveDTO.NumberSortKey,
                Date = saveDTO.Date,
                Schedule_Impact = saveDTO.ScheduleImpact,
                Revised_Completion_Date = saveDTO.RevisedCompletionDate,
                Scope = saveDTO.Scope,
                Signed_Date = saveDTO.SignedDate,
                CCO_Misc_Text = saveDTO.CCOMiscText,
                Status = GetStatusID(saveDTO.Status),
                Release_to_Accounting = saveDTO.ReleaseToAccounting,
                Revise_Commitment = saveDTO.ReviseCommitment,
                Total = saveDTO.Total,
                Notes = saveDTO.CommitmentCoNotes,
                Operator_Stamp = saveDTO.OperatorStamp,
                Row_ID = saveDTO.RowID
            };

            // The stamps are parsed with invariant culture, matching how MapEntityToSaveDto writes
            // them with invariant "M/d/yyyy H:m:s". If the parse fails, DateTimeStamp keeps its default.
            if (DateTime.TryParse(saveDTO.DateStamp + " " + saveDTO.TimeStamp, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                entity.DateTimeStamp = date;
            }

            return entity;
        }

        /// <summary>
        /// This method Converts a given Pervasive entity to its corresponding PJD data transfer object.
        /// </summary>
        /// <param name="pervasiveEntity">The Pervasive entity to be converted.</param>
        /// <returns>The PJD DTO.</returns>
        public PJDCommitmentChangeOrderSaveDTO MapEntityToSaveDto(PJDCommitmentChangeOrder pervasiveEntity)
        {
            if (pervasiveEntity == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            return new PJDCommitmentChangeOrderSaveDTO
            {
                CommitmentCOIndex = pervasiveEntity.Commitment_CO_Index,
                Job = pervasiveEntity.Job,
                JobIndex = pervasiveEntity.Job_Index,
                CommitmentIndex = pervasiveEntity.Commitment_Index,
                Commitment = pervasiveEntity.Commitment,
                Vendor = pervasiveEntity.Vendor,
                Description = pervasiveEntity.Description,
                Number = pervasiveEntity.Number,
                NumberSortKey = pervasiveEntity.Number_Sort_Key,
                Date = pervasiveEntity.Date,
                ScheduleImpact = pervasiveEntity.Schedule_Impact,
                RevisedCompletionDate = pervasiveEntity.Revised_Completion_Date,
                Scope = pervasiveEntity.Scope,
                SignedDate = pervasiveEntity.Signed_Date,
                CCOMiscText = pervasiveEntity.CCO_Misc_Text,
                Status = statusIntToStringMapping[pervasiveEntity.Status],
                ReleaseToAccounting = pervasiveEntity.Release_to_Accounting,
                ReviseCommitment = pervasiveEntity.Revise_Commitment,
                Total = pervasiveEntity.Total,
                CommitmentCoNotes = pervasiveEntity.Notes,
                OperatorStamp = pervasiveEntity.Operator_Stamp,
                DateStamp = pervasiveEntity.DateTimeStamp.ToString(dateFormat, CultureInfo.InvariantCulture),
                TimeStamp = pervasiveEntity.DateTimeStamp.ToString(timeFormat, CultureInfo.InvariantCulture),
                RowID = pervasiveEntity.Row_ID
            };
        }

        /// <summary>
        /// Gets the PJD/CCO status id corresponding to the given status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        private short GetStatusID(string status)
        {
            // Compares upper-invariant forms, so text differing only in case matches; text that
            // matches no description yields the default pair and so code 0, and a null status
            // throws on the ToUpperInvariant call.
            return statusIntToStringMapping.FirstOrDefault(x => x.Value.ToUpperInvariant() == status.ToUpperInvariant()).Key;
        }

        /// <summary>
        /// Makes a dictionary mapping each status code to the corresponding string desription.
        /// </summary>
        /// <returns></returns>
        private void InitializeStatusIntToStringMapping()
        {
            statusIntToStringMapping = new Dictionary<short, string>();
            // Each enum value cast to short becomes a key and its GetDescription text becomes the
            // value; ToDictionary throws at construction if two enum members share a value.
            statusIntToStringMapping = Enum.GetValues(typeof(PJCommitmentChangeOrderStatusEnum)).Cast<PJCommitmentChangeOrderStatusEnum>()
                .ToDictionary(item => (short)item, item => item.GetDescription());
        }
    }
}

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using System.Collections.Generic;

    /// <summary>
    /// Responsible for all functionality directly related to the RFI
    /// </summary>
    public interface IPJRFIFullService
    {
        /// <summary>
        /// Retrieves Full RFI Information with all Foreign Key Navigation
        /// </summary>
        /// <param name="key">The PJRFIKey</param>
        /// <returns>Full RFI Entity</returns>
        PJRFIFull GetFullRFIEntity(PJRFIKey key);

        /// <summary>
        /// Retrieves Readable Custom fields to display on grid
        /// </summary>
        /// <param name="customFields">Collection of Custom Fields on the RFI</param>
        /// <returns>Dictionary with translated field names and values (both mapped to the Wrapper fields)</returns>
        IDictionary<string, string> GetReadableCustomFields(IDictionary<string, string> customFields);

        /// <summary>
        /// Retrieves Full RFI Information with all Foreign Key Navigation
        /// </summary>
        /// <param name="rfiIndex">The RFI Index</param>
        /// <returns>Full RFI Entity</returns>
        PJRFIFull GetFullRFIEntity(double rfiIndex);

        /// <summary>
        /// Retrieves A list of Full RFIs
        /// </summary>
        /// <param name="sortDirection">The desired sort direction</param>
        /// <param name="sortField">The desired sort field</param>
        /// <param name="take">Maximum number of records to retrieve</param>
        /// <param name="skip">Number of records to skip before retrieving</param>
        /// <returns>Enumerable of PJRFI Full Entities</returns>
        IEnumerable<PJRFIFull> GetFullRFIs(SortDirection sortDirection, PJRFISortOptions sortField, int? take, int skip);

        /// <summary>
        /// gets a custom fields schema record
        /// </summary>
        /// <param name="rfiIndex">the foreign key for the custom fields</param>
        /// <param name="rfiCustomFields">list of existing custom fields for that entity</param>
        /// <returns>custom fields schema record</returns>
        CustomFields GetCustomFieldSchema(double rfiIndex, IEnumerable<KeyValuePairDTO> rfiCustomFields);

        /// <summary>
        /// Saves RFI from client
        /// </summary>
        /// <param name="entity">PJRFISave entity object</param>
        /// <returns>PJRFIFull entity</returns>
        PJRFIFull Save(PJRFISave entity);

        /// <summary>
        /// Saves RFI from client
        /// </summary>
        /// <param name="entity">PJRFISave entity object</param>
        /// <param name="isNewRFI">bool determines Add or Update</param>
        /// <returns>PJRFIFull entity object</returns>
        PJRFIFull Save(PJRFISave entity, bool isNewRFI);

        /// <summary>
        /// Deletes the existing RFI from the database
        /// </summary>
        /// <param name="rfiDeleteDTO">The RFIDelete object</param>
        void Delete(PJRFIDeleteDTO rfiDeleteDTO);
    }
}

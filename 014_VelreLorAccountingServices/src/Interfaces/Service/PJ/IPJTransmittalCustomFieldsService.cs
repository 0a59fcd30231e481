namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Responsible for handling logic for Transmittal's Custom Fields
    /// </summary>
    public interface IPJTransmittalCustomFieldsService
    {
        /// <summary>
        /// Retrieve record for the Transmittal Custom Fields based off foreign key
        /// </summary>
        /// <param name="key">foreign key field</param>
        /// <returns>record of Transmittal Custom Fields</returns>
        CustomFields Get(double key);

        /// <summary>
        /// Removes the Custom Fields record
        /// </summary>
        /// <param name="key">foreign key to the Transmittal</param>
        void Remove(double key);

        /// <summary>
        /// Adds the Custom Fields entity to the database
        /// </summary>
        /// <param name="entity">custom fields full object</param>
        void Add(CustomFields entity);

        /// <summary>
        /// Updates the Custom Fields entity
        /// </summary>
        /// <param name="entity">custom fields full object</param>
        void Update(CustomFields entity);
    }
}

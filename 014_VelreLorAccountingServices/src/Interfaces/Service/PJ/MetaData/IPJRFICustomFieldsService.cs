using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData
{
    /// <summary>
    /// Service to support <see cref="PJRFI">PJF Custom Fields</see>.
    /// </summary>
    public interface IPJRFICustomFieldsService
    {
        /// <summary>
        /// Gets PJF Custom Fields.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>CustomFields.</returns>
        CustomFields Get(double key);

        /// <summary>
        /// Removes the specified PJF Custom Fields.
        /// </summary>
        /// <param name="key">The key.</param>
        void Remove(double key);

        /// <summary>
        /// Adds the specified PJF Custom Fields. 
        /// </summary>
        /// <param name="entity">The entity to be added.</param>
        void Add(CustomFields entity);

        /// <summary>
        /// Updates the specified PJF Custom Fields.
        /// </summary>
        /// <param name="entity">The entity to be updated.</param>
        void Update(CustomFields entity);
    }
}

namespace VelreLor.AccountingServices.Interfaces.GL
{
    using VelreLor.AccountingServices.GL.Model;
    using System.Collections.Generic;

    /// <summary>
    /// Service Layer interface for looking at more GL transaction entries
    /// </summary>
    public interface IGLEntriesService
    {
        /// <summary>
        /// Gets all the entires
        /// </summary>
        /// <returns></returns>
        IList<GLEntryModel> GetAll();

        /// <summary>
        /// Saves all entries
        /// </summary>
        /// <param name="entries"></param>
        void Save(IList<GLEntryModel> entries);
    }
}

using VelreLor.AccountingServices.GL.Model;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.GL
{
    /// <summary>
    /// Reads and saves GL entries as one whole list.
    /// </summary>
    public interface IGLEntriesService
    {
        IList<GLEntryModel> GetAll();
        void Save(IList<GLEntryModel> entries);
    }
}

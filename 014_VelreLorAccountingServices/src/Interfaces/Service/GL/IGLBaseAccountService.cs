/*
 * Declares the GL base account operations, keyed by account number: lookup, listing, add, update,
 * removal, existence check and key-field metadata.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.GL.Model;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.GL
{
    public interface IGLBaseAccountService
    {
        IDictionary<string, string> GetAllList();
        GLBaseAccountModel Get(string key);
        IList<GLBaseAccountModel> GetAll();
        void Update(GLBaseAccountModel model);
        void Add(GLBaseAccountModel model);
        /// <summary>
        /// Returns null unless the re-read record's DateTimeStamp differs from the given model's.
        /// </summary>
        GLBaseAccountModel GetUpdated(GLBaseAccountModel model);
        void Remove(string key);
        bool Exists(string key);
        KeyFieldInfo GetKeyFieldInfo();
    }
}

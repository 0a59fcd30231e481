/*
 * Declares the contract for GL account records keyed by string: existence check, key field info,
 * lookup, listing as models or as a string-to-string dictionary, add, update and remove.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.GL.Model;

namespace VelreLor.AccountingServices.Interfaces.GL
{
    public interface IGLAccountService
    {
        IDictionary<string, string> GetAllList();

        bool Exists(string key);
        KeyFieldInfo GetKeyFieldInfo();
        void Remove(string key);
        GLAccountModel Get(string key);
        GLAccountModel GetUpdated(GLAccountModel model);
        IList<GLAccountModel> GetAll();
        void Update(GLAccountModel model);
        void Add(GLAccountModel model);
    }
}

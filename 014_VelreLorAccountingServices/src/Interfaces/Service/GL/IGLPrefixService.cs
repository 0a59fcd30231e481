/*
 * Declares keyed lookup, listing, add, update, removal and change-check operations for GL
 * prefixes.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.GL.Model;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.GL
{
    public interface IGLPrefixService
    {
        IDictionary<string, string> GetAllList();
        
        GLPrefixModel Get(string key);

        void Remove(string key);

        bool Exists(string key);

        /// <summary>
        /// GLPrefixService picks the layout from the prefix type it was built with and throws for
        /// any type other than PA, PB or PC.
        /// </summary>
        KeyFieldInfo GetKeyFieldInfo();
        void Update(GLPrefixModel model);
        void Add(GLPrefixModel model);
        GLPrefixModel GetUpdated(GLPrefixModel model);
    }
}

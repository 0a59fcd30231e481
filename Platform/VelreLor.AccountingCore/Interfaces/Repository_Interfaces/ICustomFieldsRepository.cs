using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// Custom fields repository: the members the services of part 014 call.
    /// </summary>
    public interface ICustomFieldsRepository
    {
        /// <summary>Fetch custom fields meta data.</summary>
        IEnumerable<Sage.Data.MetaData.IDataField> FetchCustomFieldsMetaData();
        /// <summary>The matching record, or null when there is none.</summary>
        CustomFields Get(IDictionary<string, object> p0);
        /// <summary>Object add.</summary>
        void ObjectAdd(CustomFields p0);
        /// <summary>Object update.</summary>
        void ObjectUpdate(CustomFields p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(IDictionary<string, object> p0);
        /// <summary>Set.</summary>
        void Set(CustomFields p0);
    }
}

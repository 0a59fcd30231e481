using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// ICustomFieldsRepository: the members the services of part 014 call.
    /// </summary>
    public interface ICustomFieldsRepository
    {
        /// <summary>Member the callers use.</summary>
        IEnumerable<Sage.Data.MetaData.IDataField> FetchCustomFieldsMetaData();
        /// <summary>Member the callers use.</summary>
        CustomFields Get(IDictionary<string, object> p0);
        /// <summary>Member the callers use.</summary>
        void ObjectAdd(CustomFields p0);
        /// <summary>Member the callers use.</summary>
        void ObjectUpdate(CustomFields p0);
        /// <summary>Member the callers use.</summary>
        void Remove(IDictionary<string, object> p0);
        /// <summary>Member the callers use.</summary>
        void Set(CustomFields p0);
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// ISQLCustomDescriptionService: the members the services of part 014 call.
    /// </summary>
    public interface ISQLCustomDescriptionService
    {
        /// <summary>Member the callers use.</summary>
        string GetCustomDescription(string p0);
        /// <summary>Member the callers use.</summary>
        Tuple<string, IEnumerable<string>> GetCustomListWithDefault(int p0);
        /// <summary>Member the callers use.</summary>
        string FormatText(int p0, int p1, string p2);
        /// <summary>Member the callers use.</summary>
        bool GetAllCapsForField(int p0);
        /// <summary>Member the callers use.</summary>
        Tuple<int, TSCustomList> GetComboListItems(string p0, string p1, Func<string, IEnumerable<ItemAlpha>> items, string p3);
        /// <summary>Member the callers use.</summary>
        FieldDef GetFieldDefinition(string p0, string p1, Func<string, FieldDef> p2, string p3);
        /// <summary>Member the callers use.</summary>
        Sage.BISQL.Entities.TsFieldMetaData GetFieldDefinitionForTableAndColumn(string p0, string p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<TsTableMetaDataPair> GetFieldDefinitionsForTables(IEnumerable<string> items);
        /// <summary>Member the callers use.</summary>
        int GetFieldLength(int p0);
        /// <summary>Member the callers use.</summary>
        KeyFieldInfo GetKeyFieldInfo(int p0, int p1);
        /// <summary>Member the callers use.</summary>
        KeyFieldMetaDataInfo GetKeyFieldMetaDataInfo(int p0, string p1);
        /// <summary>Member the callers use.</summary>
        bool GetRightJustify(int p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<string> GetSectionsForFieldCode(int p0, int p1);
        /// <summary>Member the callers use.</summary>
        string UnformatText(int p0, int p1, string p2);
    }
}

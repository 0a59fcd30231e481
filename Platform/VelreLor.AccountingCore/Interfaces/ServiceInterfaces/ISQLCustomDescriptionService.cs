using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// SQL custom description service: the members the services of part 014 call.
    /// </summary>
    public interface ISQLCustomDescriptionService
    {
        /// <summary>The custom description.</summary>
        string GetCustomDescription(string p0);
        /// <summary>The custom list with default.</summary>
        Tuple<string, IEnumerable<string>> GetCustomListWithDefault(int p0);
        /// <summary>Format text.</summary>
        string FormatText(int p0, int p1, string p2);
        /// <summary>All caps for field.</summary>
        bool GetAllCapsForField(int p0);
        /// <summary>The combo list items.</summary>
        Tuple<int, TSCustomList> GetComboListItems(string p0, string p1, Func<string, IEnumerable<ItemAlpha>> items, string p3);
        /// <summary>The field definition.</summary>
        FieldDef GetFieldDefinition(string p0, string p1, Func<string, FieldDef> p2, string p3);
        /// <summary>The field definition for table and column.</summary>
        Sage.BISQL.Entities.TsFieldMetaData GetFieldDefinitionForTableAndColumn(string p0, string p1);
        /// <summary>The field definitions for tables.</summary>
        IEnumerable<TsTableMetaDataPair> GetFieldDefinitionsForTables(IEnumerable<string> items);
        /// <summary>The field length.</summary>
        int GetFieldLength(int p0);
        /// <summary>The key field info.</summary>
        KeyFieldInfo GetKeyFieldInfo(int p0, int p1);
        /// <summary>The key field meta data info.</summary>
        KeyFieldMetaDataInfo GetKeyFieldMetaDataInfo(int p0, string p1);
        /// <summary>The right justify.</summary>
        bool GetRightJustify(int p0);
        /// <summary>The sections for field code.</summary>
        IEnumerable<string> GetSectionsForFieldCode(int p0, int p1);
        /// <summary>Unformat text.</summary>
        string UnformatText(int p0, int p1, string p2);
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The data dictionary's field definitions of the repositories' columns: the lengths of the key and
    /// description columns of the JC files; other text columns are 30 long, numbers have no length.
    /// </summary>
    public static class FieldLengths
    {
        private const int TextLength = 30;

        private static readonly Dictionary<string, int> _lengths = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "JOB", 10 }, { "XJOB", 10 }, { "PJOB", 10 }, { "CJOB", 10 },
            { "EXTRA", 6 }, { "PEXTRA", 6 }, { "CEXTRA", 6 },
            { "PHASE", 12 }, { "CPHASE", 12 }, { "SPHASE", 12 },
            { "CAT", 3 }, { "SCAT", 3 },
        };

        /// <summary>The length of the column that holds an entity's member (0 for a number or a member no column holds).</summary>
        public static int Of(ColumnMap map, string member)
        {
            KeyValuePair<string, string> column = map.Columns.FirstOrDefault(c => c.Value == member || c.Value == "PrimaryKey." + member);
            if (column.Key == null)
            {
                return 0;
            }

            int length;
            if (_lengths.TryGetValue(column.Key, out length))
            {
                return length;
            }

            Type type = ColumnMap.MemberType(map.EntityType, column.Value);
            return type == typeof(string) ? TextLength : 0;
        }

        /// <summary>The field definition of the column that holds an entity's member.</summary>
        public static FieldDef Def(ColumnMap map, string member)
        {
            int length = Of(map, member);
            return new FieldDef { FieldLength = length, DefaultWidth = length, NumericSigned = true };
        }
    }
}

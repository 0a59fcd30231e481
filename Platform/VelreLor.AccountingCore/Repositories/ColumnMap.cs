using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// How the members of an entity stand in the columns of a table: each column named with the path of the
    /// member that holds it ("Description", or "PrimaryKey.Job" for a member of the entity's key).
    /// </summary>
    public class ColumnMap
    {
        private readonly List<KeyValuePair<string, string>> _columns = new List<KeyValuePair<string, string>>();
        private readonly List<string> _keyColumns = new List<string>();

        /// <summary>Starts the map of an entity type over a table.</summary>
        public ColumnMap(Type entityType, string tableName)
        {
            EntityType = entityType;
            TableName = tableName;
        }

        /// <summary>The entity type.</summary>
        public Type EntityType { get; }

        /// <summary>The table.</summary>
        public string TableName { get; }

        /// <summary>The columns of the key, in order.</summary>
        public string[] KeyColumns
        {
            get
            {
                return _keyColumns.ToArray();
            }
        }

        /// <summary>Each column with the path of its member.</summary>
        public IEnumerable<KeyValuePair<string, string>> Columns
        {
            get
            {
                return _columns;
            }
        }

        /// <summary>Adds a key column.</summary>
        public ColumnMap Key(string column, string member)
        {
            _keyColumns.Add(column);
            return Column(column, member);
        }

        /// <summary>Adds a column.</summary>
        public ColumnMap Column(string column, string member)
        {
            _columns.Add(new KeyValuePair<string, string>(column, member));
            return this;
        }

        /// <summary>The member path of a column.</summary>
        public string MemberOf(string column)
        {
            return _columns.First(c => string.Equals(c.Key, column, StringComparison.OrdinalIgnoreCase)).Value;
        }

        /// <summary>The column values of an entity.</summary>
        public Dictionary<string, object> ToValues(object entity)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, string> column in _columns)
            {
                // A column mapped twice (a member and its key's member) keeps the value the entity has set.
                values[column.Key] = GetMember(entity, column.Value) ?? (values.TryGetValue(column.Key, out object set) ? set : null);
            }

            return values;
        }

        /// <summary>A new entity from a row.</summary>
        public object FromRow(DataRow row)
        {
            object entity = Activator.CreateInstance(EntityType);
            foreach (KeyValuePair<string, string> column in _columns)
            {
                if (row.Table.Columns.Contains(column.Key))
                {
                    SetMember(entity, column.Value, row[column.Key]);
                }
            }

            return entity;
        }

        /// <summary>The value at a member path of an object (null where a step is null).</summary>
        public static object GetMember(object target, string path)
        {
            foreach (string name in path.Split('.'))
            {
                if (target == null)
                {
                    return null;
                }

                target = target.GetType().GetProperty(name).GetValue(target, null);
            }

            return target;
        }

        /// <summary>Sets the value at a member path, creating the objects on the way.</summary>
        public static void SetMember(object target, string path, object value)
        {
            string[] names = path.Split('.');
            for (int i = 0; i < names.Length - 1; i++)
            {
                PropertyInfo step = target.GetType().GetProperty(names[i]);
                object next = step.GetValue(target, null);
                if (next == null)
                {
                    next = Activator.CreateInstance(step.PropertyType);
                    step.SetValue(target, next, null);
                }

                target = next;
            }

            PropertyInfo property = target.GetType().GetProperty(names[names.Length - 1]);
            property.SetValue(target, ConvertValue(value, property.PropertyType), null);
        }

        // A conversion operator of a value type (such as a code held as a number) from one type to another.
        private static MethodInfo Implicit(Type declaring, Type from, Type to)
        {
            return declaring.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == "op_Implicit"
                && m.ReturnType == to && m.GetParameters()[0].ParameterType == (from == declaring ? declaring : from) && (from == declaring || m.GetParameters()[0].ParameterType == from));
        }

        /// <summary>The type of the member at a path of a type.</summary>
        public static Type MemberType(Type type, string path)
        {
            foreach (string name in path.Split('.'))
            {
                type = type.GetProperty(name).PropertyType;
            }

            return Nullable.GetUnderlyingType(type) ?? type;
        }

        /// <summary>A value as another type: enums from their numbers or names, flags from numbers, blanks as nulls.</summary>
        public static object ConvertValue(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
            {
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            }

            if (target.IsInstanceOfType(value))
            {
                return value;
            }

            if (target.IsEnum)
            {
                return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }

            MethodInfo implicitCast = Implicit(value.GetType(), target, target) ?? Implicit(value.GetType(), value.GetType(), typeof(int)) ?? Implicit(target, typeof(int), target);
            if (implicitCast != null)
            {
                object cast = implicitCast.GetParameters()[0].ParameterType == value.GetType() ? value : Convert.ChangeType(value, typeof(int), CultureInfo.InvariantCulture);
                return ConvertValue(implicitCast.Invoke(null, new[] { cast }), target);
            }

            if (value is Enum)
            {
                value = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }

            if (target == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            if (value is string && ((string)value).Trim().Length == 0)
            {
                return target == type ? Activator.CreateInstance(target) : null;
            }

            if (target == typeof(bool) && value is string)
            {
                string text = ((string)value).Trim();
                return text == "1" || text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            }

            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}

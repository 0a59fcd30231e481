// Stand-in for the Pervasive engine's "call" command: runs a C# stored procedure
// (call <dll>;<type>;<method> [!Type:@name] | [!Type:COLUMN:Default|Original:@name], ...) by reflection.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Sage.Data.ELNETIA.Provider
{
    /// <summary>A parsed <c>call</c> command.</summary>
    public class ProcedureCall
    {
        private static readonly Regex _placeholder = new Regex(@"\[!(\w+):(?:(\w+):(Default|Original):)?(@\w+)\]", RegexOptions.Compiled);
        private static readonly Dictionary<string, Assembly> _assemblies = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

        private ProcedureCall()
        {
        }

        /// <summary>The assembly as the call names it.</summary>
        public string AssemblyName { get; private set; }

        /// <summary>The type holding the procedure.</summary>
        public string TypeName { get; private set; }

        /// <summary>The procedure (a static method).</summary>
        public string MethodName { get; private set; }

        /// <summary>The parameters in order.</summary>
        public List<Placeholder> Placeholders { get; private set; }

        /// <summary>Whether a command text is a <c>call</c>.</summary>
        public static bool IsCall(string text)
        {
            return text != null && Regex.IsMatch(text, @"^\s*call\s", RegexOptions.IgnoreCase);
        }

        /// <summary>Parses a call text.</summary>
        public static ProcedureCall Parse(string text)
        {
            Match match = Regex.Match(text ?? string.Empty, @"^\s*call\s+([^;]+);([^;]+);\s*(\w+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!match.Success)
            {
                throw new ArgumentException("Not a call command: " + text);
            }

            return new ProcedureCall
            {
                AssemblyName = match.Groups[1].Value.Trim(),
                TypeName = match.Groups[2].Value.Trim(),
                MethodName = match.Groups[3].Value,
                Placeholders = Placeholder.ParseAll(match.Groups[4].Value),
            };
        }

        /// <summary>Replaces each <c>[!Type:@name]</c> of a plain SQL text with <c>@name</c>, and gives the values converted to their types.</summary>
        public static string BindSql(string text, Func<string, object> namedValue, System.Collections.Hashtable parameters)
        {
            return _placeholder.Replace(text, m =>
            {
                Placeholder placeholder = Placeholder.From(m);
                parameters[placeholder.Name] = Values.Coerce(namedValue(placeholder.Name), placeholder.Type);
                return placeholder.Name;
            });
        }

        /// <summary>The procedure of the same type named <c>&lt;method&gt;&lt;suffix&gt;</c>, with the parameters its own call attribute lists.</summary>
        public ProcedureCall Sibling(string suffix)
        {
            ProcedureCall sibling = new ProcedureCall
            {
                AssemblyName = AssemblyName,
                TypeName = TypeName,
                MethodName = MethodName + suffix,
                Placeholders = new List<Placeholder>(),
            };
            sibling.Placeholders = sibling.AttributePlaceholders();
            return sibling;
        }

        /// <summary>Runs the procedure; parameters come from the row (column and version the placeholder names) or by name.
        /// Gives the procedure's result as a DataSet (empty for none).</summary>
        public DataSet Invoke(IDataBridge bridge, Func<string, object> namedValue, DataRow row, out int recordsAffected)
        {
            MethodInfo method = Method();
            ParameterInfo[] parameters = method.GetParameters();
            List<Placeholder> placeholders = Placeholders.Count == 0 && parameters.Length > 2 ? AttributePlaceholders() : Placeholders;
            if (placeholders.Count != parameters.Length - 2)
            {
                throw new ArgumentException(MethodName + " takes " + (parameters.Length - 2) + " parameters; the call gives " + placeholders.Count);
            }

            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < placeholders.Count; i++)
            {
                object value = row != null && placeholders[i].Column != null ? placeholders[i].From(row) : namedValue(placeholders[i].Name);
                arguments[i] = Argument(value, parameters[i].ParameterType, placeholders[i].Type);
            }

            arguments[parameters.Length - 2] = bridge;
            object result;
            try
            {
                result = method.Invoke(null, arguments);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }

            recordsAffected = (int)arguments[parameters.Length - 1];
            DataSet data = result as DataSet;
            if (data == null)
            {
                data = new DataSet();
                DataTable table = result as DataTable;
                if (table != null)
                {
                    data.Tables.Add(table.DataSet == null ? table : table.Copy());
                }
            }

            return data;
        }

        /// <summary>Writes the changed rows of a table through the <c>_INSERT</c>, <c>_UPDATE</c> and <c>_DELETE</c>
        /// procedures of this (select) procedure, merges each select-back row, and throws DBConcurrencyException
        /// when an update or delete finds its record changed.</summary>
        public int Update(IDataBridge bridge, DataTable table, Func<string, object> namedValue)
        {
            int total = 0;
            foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
            {
                string suffix = row.RowState == DataRowState.Added ? "_INSERT"
                    : row.RowState == DataRowState.Modified ? "_UPDATE"
                    : row.RowState == DataRowState.Deleted ? "_DELETE" : null;
                if (suffix == null)
                {
                    continue;
                }

                int affected;
                DataSet back = Sibling(suffix).Invoke(bridge, namedValue, row, out affected);
                if (affected == 0 && suffix != "_INSERT")
                {
                    throw new DBConcurrencyException("Concurrency violation: " + MethodName + suffix + " affected 0 records.", null, new[] { row });
                }

                if (suffix != "_DELETE" && back.Tables.Count > 0 && back.Tables[0].Rows.Count > 0)
                {
                    foreach (DataColumn column in back.Tables[0].Columns)
                    {
                        if (table.Columns.Contains(column.ColumnName))
                        {
                            row[column.ColumnName] = back.Tables[0].Rows[0][column];
                        }
                    }
                }

                row.AcceptChanges();
                total += affected;
            }

            return total;
        }

        private static object Argument(object value, Type parameterType, Type placeholderType)
        {
            Type type = parameterType == typeof(object) ? placeholderType : parameterType;
            object converted = Values.Coerce(value, type);
            if (converted is DBNull)
            {
                if (parameterType == typeof(object))
                {
                    return value;
                }

                return parameterType.IsValueType ? Activator.CreateInstance(parameterType) : null;
            }

            return converted;
        }

        private List<Placeholder> AttributePlaceholders()
        {
            StoredProcedureCallAttribute attribute = Method().GetCustomAttribute<StoredProcedureCallAttribute>();
            return attribute == null ? new List<Placeholder>() : Parse(attribute.Call).Placeholders;
        }

        private MethodInfo Method()
        {
            Type type = LoadAssembly().GetType(TypeName, true);
            MethodInfo method = type.GetMethod(MethodName, BindingFlags.Public | BindingFlags.Static);
            if (method == null)
            {
                throw new MissingMethodException(TypeName, MethodName);
            }

            return method;
        }

        // tspath://shared/X resolves to the folder the running program's assemblies are in.
        private Assembly LoadAssembly()
        {
            string path = Regex.Replace(AssemblyName, @"^tspath://shared/", string.Empty, RegexOptions.IgnoreCase);
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }

            lock (_assemblies)
            {
                Assembly assembly;
                if (!_assemblies.TryGetValue(path, out assembly))
                {
                    string name = Path.GetFileNameWithoutExtension(path);
                    assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                        ?? Assembly.LoadFrom(path);
                    _assemblies[path] = assembly;
                }

                return assembly;
            }
        }

        /// <summary>One <c>[!Type:COLUMN:Version:@name]</c> parameter.</summary>
        public class Placeholder
        {
            /// <summary>The type the value takes.</summary>
            public Type Type { get; private set; }

            /// <summary>The row column that feeds it (null for a named value).</summary>
            public string Column { get; private set; }

            /// <summary>Whether the original version of the column feeds it.</summary>
            public bool Original { get; private set; }

            /// <summary>The name, with its @.</summary>
            public string Name { get; private set; }

            /// <summary>Parses the placeholders of a text in order.</summary>
            public static List<Placeholder> ParseAll(string text)
            {
                return _placeholder.Matches(text).Cast<Match>().Select(From).ToList();
            }

            /// <summary>The placeholder of a match.</summary>
            public static Placeholder From(Match match)
            {
                return new Placeholder
                {
                    Type = Schema.TypeOf(match.Groups[1].Value),
                    Column = match.Groups[2].Success ? match.Groups[2].Value : null,
                    Original = match.Groups[3].Value == "Original",
                    Name = match.Groups[4].Value,
                };
            }

            /// <summary>The value of the row's column in the version named (a deleted row has only its original).</summary>
            public object From(DataRow row)
            {
                if (!row.Table.Columns.Contains(Column))
                {
                    return null;
                }

                DataRowVersion version = Original || row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                return row.HasVersion(version) ? row[Column, version] : row[Column];
            }
        }
    }
}

// Stand-in for the Pervasive engine's filter language as the stored procedures write it:
//   or := and ('OR' and)*;  and := cmp ('AND' cmp)*;
//   cmp := '(' or ')' | operand ('=' | '<>' | '<') operand | '_PUSHDOWN_' '=' n | '_RNF_' '=' a ',' b
// Operands: a column, TABLE.COLUMN, a parameter (__paramX, @X), an integer, TRUE, FALSE.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Sage.Data.ELNETIA.Provider
{
    /// <summary>A parsed filter: the row test and the row window (<c>_RNF_ = a,b</c>).</summary>
    public class Filter
    {
        private static readonly Regex _token = new Regex(@"\s*(<>|[=<(),]|[A-Za-z_@][A-Za-z0-9_@.]*|-?[0-9]+(\.[0-9]+)?)", RegexOptions.Compiled);
        private readonly List<string> _tokens = new List<string>();
        private readonly Hashtable _parameters;
        private int _position;

        private Filter(string text, Hashtable parameters)
        {
            _parameters = parameters ?? new Hashtable();
            int at = 0;
            text = text ?? string.Empty;
            while (at < text.Length)
            {
                if (text.Substring(at).Trim().Length == 0)
                {
                    break;
                }

                Match match = _token.Match(text, at);
                if (!match.Success || match.Index != at)
                {
                    throw new SyntaxErrorException("Filter error at '" + text.Substring(at).Trim() + "' in: " + text);
                }

                _tokens.Add(match.Groups[1].Value);
                at += match.Length;
            }
        }

        /// <summary>The first row of the window (-1 with <see cref="Last"/> -1 for no rows); null when the filter sets none.</summary>
        public int? First { get; private set; }

        /// <summary>The last row of the window.</summary>
        public int? Last { get; private set; }

        /// <summary>The row test; given a column name, the row gives that column's value and type.</summary>
        public Func<Func<string, DataColumn>, Func<DataColumn, object>, bool> Test { get; private set; }

        /// <summary>Parses a filter; an empty filter keeps every row. Throws SyntaxErrorException on text outside the language.</summary>
        public static Filter Parse(string text, Hashtable parameters)
        {
            Filter filter = new Filter(text, parameters);
            if (filter._tokens.Count == 0)
            {
                filter.Test = (c, v) => true;
                return filter;
            }

            Node node = filter.ParseOr();
            if (filter._position < filter._tokens.Count)
            {
                throw new SyntaxErrorException("Unexpected '" + filter._tokens[filter._position] + "' in filter: " + text);
            }

            filter.Test = (columns, values) => node(columns, values);
            return filter;
        }

        private delegate bool Node(Func<string, DataColumn> columns, Func<DataColumn, object> values);

        private delegate object Operand(Func<string, DataColumn> columns, Func<DataColumn, object> values, out Type type);

        private string Peek()
        {
            return _position < _tokens.Count ? _tokens[_position] : null;
        }

        private string Next()
        {
            string token = Peek();
            if (token == null)
            {
                throw new SyntaxErrorException("The filter ends too early.");
            }

            _position++;
            return token;
        }

        private bool Accept(string keyword)
        {
            if (string.Equals(Peek(), keyword, StringComparison.OrdinalIgnoreCase))
            {
                _position++;
                return true;
            }

            return false;
        }

        private void Expect(string token)
        {
            if (!Accept(token))
            {
                throw new SyntaxErrorException("Expected '" + token + "' but found '" + Peek() + "' in the filter.");
            }
        }

        private Node ParseOr()
        {
            Node left = ParseAnd();
            while (Accept("OR"))
            {
                Node l = left, right = ParseAnd();
                left = (c, v) => l(c, v) || right(c, v);
            }

            return left;
        }

        private Node ParseAnd()
        {
            Node left = ParseComparison();
            while (Accept("AND"))
            {
                Node l = left, right = ParseComparison();
                left = (c, v) => l(c, v) && right(c, v);
            }

            return left;
        }

        private Node ParseComparison()
        {
            if (Accept("("))
            {
                Node inner = ParseOr();
                Expect(")");
                return inner;
            }

            if (Accept("_PUSHDOWN_"))
            {
                Expect("=");
                ParseInteger();
                return (c, v) => true;
            }

            if (Accept("_RNF_"))
            {
                Expect("=");
                First = ParseInteger();
                Expect(",");
                Last = ParseInteger();
                return (c, v) => true;
            }

            Operand left = ParseOperand();
            string op = Next();
            if (op != "=" && op != "<>" && op != "<")
            {
                throw new SyntaxErrorException("Unknown operator '" + op + "' in the filter.");
            }

            Operand right = ParseOperand();
            return (c, v) =>
            {
                Type leftType, rightType;
                object a = left(c, v, out leftType);
                object b = right(c, v, out rightType);
                int? order = Compare(a, leftType, b, rightType);
                switch (op)
                {
                    case "=":
                        return order == 0;
                    case "<>":
                        return order != 0;
                    default:
                        return order < 0;
                }
            };
        }

        private int ParseInteger()
        {
            int value;
            string token = Next();
            if (!int.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new SyntaxErrorException("Expected a number but found '" + token + "' in the filter.");
            }

            return value;
        }

        private Operand ParseOperand()
        {
            string token = Next();
            if (char.IsDigit(token[0]) || token[0] == '-')
            {
                object number = token.Contains(".")
                    ? (object)double.Parse(token, CultureInfo.InvariantCulture)
                    : long.Parse(token, CultureInfo.InvariantCulture);
                return (Func<string, DataColumn> c, Func<DataColumn, object> v, out Type t) =>
                {
                    t = null;
                    return number;
                };
            }

            if (token.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || token.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
            {
                bool flag = token.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
                return (Func<string, DataColumn> c, Func<DataColumn, object> v, out Type t) =>
                {
                    t = null;
                    return flag;
                };
            }

            if (token.StartsWith("__param", StringComparison.Ordinal) || token.StartsWith("@", StringComparison.Ordinal))
            {
                object value = Parameter(token);
                return (Func<string, DataColumn> c, Func<DataColumn, object> v, out Type t) =>
                {
                    t = null;
                    return value;
                };
            }

            if (!Regex.IsMatch(token, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?$") || IsKeyword(token))
            {
                throw new SyntaxErrorException("Unexpected '" + token + "' in the filter.");
            }

            return (Func<string, DataColumn> c, Func<DataColumn, object> v, out Type t) =>
            {
                DataColumn column = c(token);
                t = column.DataType;
                return v(column);
            };
        }

        private static bool IsKeyword(string token)
        {
            return token.Equals("AND", StringComparison.OrdinalIgnoreCase) || token.Equals("OR", StringComparison.OrdinalIgnoreCase);
        }

        // A parameter is looked up by the exact token.
        private object Parameter(string token)
        {
            if (!_parameters.ContainsKey(token))
            {
                throw new SyntaxErrorException("The filter names parameter " + token + ", which has no value.");
            }

            return _parameters[token];
        }

        /// <summary>Compares two values, the one without a column type taking the other's type; null equals only null.</summary>
        private static int? Compare(object a, Type aType, object b, Type bType)
        {
            bool aNull = a == null || a is DBNull;
            bool bNull = b == null || b is DBNull;
            if (aNull && bNull)
            {
                return 0;
            }

            // Only dates can be empty in a record; a missing string or number stands for "" or 0.
            Type type = aType ?? bType ?? (aNull ? b : a).GetType();
            if (aNull || bNull)
            {
                if (type == typeof(DateTime))
                {
                    return null;
                }

                a = aNull ? Values.Stored(null, type) : a;
                b = bNull ? Values.Stored(null, type) : b;
            }

            IComparable x = (IComparable)Values.Coerce(a, type);
            IComparable y = (IComparable)Values.Coerce(b, type);
            return x is string ? string.CompareOrdinal((string)x, (string)y) : x.CompareTo(y);
        }
    }

    /// <summary>Converts values to a column's type.</summary>
    public static class Values
    {
        /// <summary>The value a record holds: a record has no empty fields but dates, so a missing value is "", 0 or false.</summary>
        public static object Stored(object value, Type type)
        {
            object coerced = Coerce(value, type);
            if (coerced is DBNull && type != typeof(DateTime))
            {
                return type == typeof(string) ? string.Empty : Activator.CreateInstance(type);
            }

            return coerced;
        }

        /// <summary>The value as the type (null and DBNull stay DBNull); booleans take numbers, strings take numbers in invariant form.</summary>
        public static object Coerce(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return DBNull.Value;
            }

            if (type.IsInstanceOfType(value))
            {
                return value;
            }

            if (type == typeof(bool) && value is string)
            {
                string text = ((string)value).Trim();
                double number;
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number != 0 : bool.Parse(text);
            }

            if (type == typeof(DateTime) && value is string)
            {
                return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            }

            if (value is string && type != typeof(string))
            {
                string text = ((string)value).Trim();
                return Convert.ChangeType(text.Length == 0 ? "0" : text, type, CultureInfo.InvariantCulture);
            }

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}

// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.Data.Filtering: filter conditions over the properties of a row. A view keeps the rows
// for which Fit(row) is true; text conditions ("[Pole] = 'x' AND ...") are read by Parse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    /// <summary>A condition (or a part of one) applied to a row.</summary>
    public abstract class CriteriaOperator
    {
        /// <summary>The value of this part for the row.</summary>
        internal abstract object Evaluate(object row);

        /// <summary>Whether the row meets the condition; no condition lets every row through.</summary>
        public static bool Fit(CriteriaOperator criteria, object row)
        {
            return criteria == null || Truth(criteria.Evaluate(row));
        }

        internal static bool Truth(object value)
        {
            if (value == null || value == DBNull.Value) return false;
            if (value is bool b) return b;
            return true;
        }

        /// <summary>Reads a condition written as text; an empty text gives no condition.</summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            return new CriteriaParser(criteria, parameters).ParseAll();
        }

        public static string ToString(CriteriaOperator criteria)
        {
            return criteria == null ? string.Empty : criteria.ToString();
        }

        public static CriteriaOperator And(params CriteriaOperator[] operands)
        {
            return new GroupOperator(GroupOperatorType.And, operands);
        }

        public static CriteriaOperator Or(params CriteriaOperator[] operands)
        {
            return new GroupOperator(GroupOperatorType.Or, operands);
        }

        public static BinaryOperator operator >(CriteriaOperator left, CriteriaOperator right) { return new BinaryOperator(left, right, BinaryOperatorType.Greater); }
        public static BinaryOperator operator <(CriteriaOperator left, CriteriaOperator right) { return new BinaryOperator(left, right, BinaryOperatorType.Less); }
        public static BinaryOperator operator >=(CriteriaOperator left, CriteriaOperator right) { return new BinaryOperator(left, right, BinaryOperatorType.GreaterOrEqual); }
        public static BinaryOperator operator <=(CriteriaOperator left, CriteriaOperator right) { return new BinaryOperator(left, right, BinaryOperatorType.LessOrEqual); }
        public static GroupOperator operator &(CriteriaOperator left, CriteriaOperator right) { return new GroupOperator(GroupOperatorType.And, left, right); }
        public static GroupOperator operator |(CriteriaOperator left, CriteriaOperator right) { return new GroupOperator(GroupOperatorType.Or, left, right); }
        public static UnaryOperator operator !(CriteriaOperator operand) { return new UnaryOperator(UnaryOperatorType.Not, operand); }

        public static implicit operator CriteriaOperator(int value) { return new OperandValue(value); }
        public static implicit operator CriteriaOperator(long value) { return new OperandValue(value); }
        public static implicit operator CriteriaOperator(decimal value) { return new OperandValue(value); }
        public static implicit operator CriteriaOperator(double value) { return new OperandValue(value); }
        public static implicit operator CriteriaOperator(bool value) { return new OperandValue(value); }
        public static implicit operator CriteriaOperator(DateTime value) { return new OperandValue(value); }

        /// <summary>Compares two values, the second read as the type of the first (dates, numbers, enums).</summary>
        internal static int Compare(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
            }
            if (a is Enum && b is string sa) return string.Compare(a.ToString(), sa, StringComparison.Ordinal);
            if (b is Enum && a is string sb) return string.Compare(sb, b.ToString(), StringComparison.Ordinal);
            if (a is DateTime || b is DateTime)
            {
                return ToDate(a).CompareTo(ToDate(b));
            }
            if (a is bool || b is bool)
            {
                return ToBool(a).CompareTo(ToBool(b));
            }
            if (a is string || b is string)
            {
                if (IsNumber(a) || IsNumber(b))
                {
                    decimal da, db;
                    if (decimal.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out da)
                        && decimal.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out db))
                    {
                        return da.CompareTo(db);
                    }
                }
                return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.Ordinal);
            }
            if (a is IComparable ca && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal);
        }

        private static bool IsNumber(object v)
        {
            return v is Enum || v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint
                || v is long || v is ulong || v is float || v is double || v is decimal;
        }

        private static DateTime ToDate(object v)
        {
            if (v is DateTime d) return d;
            return DateTime.Parse(Convert.ToString(v, CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
        }

        private static bool ToBool(object v)
        {
            if (v is bool b) return b;
            if (IsNumber(v)) return Convert.ToDecimal(v) != 0;
            return bool.Parse(v.ToString());
        }
    }

    /// <summary>The value of a row's property; a dotted name follows the path ("Import.Account.Bank").</summary>
    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }

        public OperandProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        internal override object Evaluate(object row)
        {
            return GetValue(row, PropertyName);
        }

        /// <summary>Reads a property (or a dotted path of properties) of a row; null when it is missing.</summary>
        internal static object GetValue(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            object current = row;
            foreach (var part in path.Split('.'))
            {
                if (current == null || current == DBNull.Value) return null;
                var prop = TypeDescriptor.GetProperties(current).Find(part, true);
                if (prop == null) return null;
                current = prop.GetValue(current);
            }
            return current;
        }

        public override string ToString()
        {
            return "[" + PropertyName + "]";
        }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }

        public OperandValue(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        internal override object Evaluate(object row)
        {
            return Value;
        }

        public override string ToString()
        {
            if (Value == null) return "null";
            if (Value is string s) return "'" + s.Replace("'", "''") + "'";
            if (Value is bool b) return b ? "True" : "False";
            if (Value is DateTime d) return "#" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (Value is Enum) return Convert.ToInt64(Value).ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Only the comparisons and Like are kept here; the DevExpress enum also has arithmetic and
    /// bitwise members such as Plus, Minus, Multiply, Divide and BitwiseAnd.
    /// </summary>
    public enum BinaryOperatorType
    {
        Equal,
        NotEqual,
        Greater,
        Less,
        LessOrEqual,
        GreaterOrEqual,
        Like
    }

    /// <summary>Compares two parts: property and value, or any two operands.</summary>
    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = type;
        }

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), new OperandValue(value), type)
        {
        }

        public BinaryOperator(string propertyName, object value)
            : this(propertyName, value, BinaryOperatorType.Equal)
        {
        }

        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }

        internal override object Evaluate(object row)
        {
            var left = LeftOperand?.Evaluate(row);
            var right = RightOperand?.Evaluate(row);
            if (OperatorType == BinaryOperatorType.Like)
            {
                return Like(Convert.ToString(left), Convert.ToString(right));
            }
            bool leftNull = left == null || left == DBNull.Value, rightNull = right == null || right == DBNull.Value;
            if (leftNull || rightNull)
            {
                switch (OperatorType)
                {
                    case BinaryOperatorType.Equal: return leftNull && rightNull;
                    case BinaryOperatorType.NotEqual: return leftNull != rightNull;
                    default: return false;
                }
            }
            int c = Compare(left, right);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return c == 0;
                case BinaryOperatorType.NotEqual: return c != 0;
                case BinaryOperatorType.Greater: return c > 0;
                case BinaryOperatorType.Less: return c < 0;
                case BinaryOperatorType.LessOrEqual: return c <= 0;
                default: return c >= 0;
            }
        }

        private static bool Like(string text, string pattern)
        {
            var regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(text ?? string.Empty, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        public override string ToString()
        {
            string op;
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: op = "="; break;
                case BinaryOperatorType.NotEqual: op = "<>"; break;
                case BinaryOperatorType.Greater: op = ">"; break;
                case BinaryOperatorType.Less: op = "<"; break;
                case BinaryOperatorType.LessOrEqual: op = "<="; break;
                case BinaryOperatorType.GreaterOrEqual: op = ">="; break;
                default: op = "Like"; break;
            }
            return LeftOperand + " " + op + " " + RightOperand;
        }
    }

    public enum GroupOperatorType
    {
        And,
        Or
    }

    /// <summary>Joins conditions with AND (the default) or OR; null operands are left out.</summary>
    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator()
        {
        }

        public GroupOperator(params CriteriaOperator[] operands)
            : this(GroupOperatorType.And, operands)
        {
        }

        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
            : this(type, (IEnumerable<CriteriaOperator>)operands)
        {
        }

        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            if (operands != null) Operands.AddRange(operands.Where(q => q != null));
        }

        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();

        internal override object Evaluate(object row)
        {
            var parts = Operands.Where(q => q != null).ToList();
            if (parts.Count == 0) return true;
            return OperatorType == GroupOperatorType.And
                ? parts.All(q => Truth(q.Evaluate(row)))
                : parts.Any(q => Truth(q.Evaluate(row)));
        }

        public override string ToString()
        {
            var parts = Operands.Where(q => q != null).Select(q => "(" + q + ")");
            return string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", parts);
        }
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
    }

    /// <summary>
    /// The DevExpress enum also has BitwiseNot, which this stub lacks, so text or code that uses it
    /// cannot be built or read here.
    /// </summary>
    public enum UnaryOperatorType
    {
        Not,
        IsNull,
        Minus,
        Plus
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand)
        {
            OperatorType = operatorType;
            Operand = operand;
        }

        public UnaryOperator(UnaryOperatorType operatorType, string propertyName)
            : this(operatorType, new OperandProperty(propertyName))
        {
        }

        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }

        internal override object Evaluate(object row)
        {
            var value = Operand?.Evaluate(row);
            switch (OperatorType)
            {
                case UnaryOperatorType.Not: return !Truth(value);
                case UnaryOperatorType.IsNull: return value == null || value == DBNull.Value;
                case UnaryOperatorType.Minus: return value == null ? null : (object)(-Convert.ToDecimal(value));
                default: return value;
            }
        }

        public override string ToString()
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.Not: return "Not (" + Operand + ")";
                case UnaryOperatorType.IsNull: return Operand + " Is Null";
                case UnaryOperatorType.Minus: return "-" + Operand;
                default: return "+" + Operand;
            }
        }
    }

    /// <summary>True where the property holds no value.</summary>
    public class NullOperator : UnaryOperator
    {
        public NullOperator(string propertyName)
            : base(UnaryOperatorType.IsNull, propertyName)
        {
        }
    }

    /// <summary>
    /// Only six functions are known here, while DevExpress offers many more, such as Iif, Len,
    /// Substring, Trim, Concat and the date functions. In this stub a call to any other name in
    /// parsed text throws an error.
    /// </summary>
    public enum FunctionOperatorType
    {
        Contains,
        StartsWith,
        EndsWith,
        IsNullOrEmpty,
        Upper,
        Lower
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType operatorType, params CriteriaOperator[] operands)
            : this(operatorType, (IEnumerable<CriteriaOperator>)operands)
        {
        }

        public FunctionOperator(FunctionOperatorType operatorType, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = operatorType;
            Operands.AddRange(operands);
        }

        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();

        internal override object Evaluate(object row)
        {
            var values = Operands.Select(q => q?.Evaluate(row)).ToList();
            string Text(int i) => i < values.Count ? Convert.ToString(values[i], CultureInfo.CurrentCulture) ?? string.Empty : string.Empty;
            switch (OperatorType)
            {
                case FunctionOperatorType.Contains: return Text(0).IndexOf(Text(1), StringComparison.CurrentCultureIgnoreCase) >= 0;
                case FunctionOperatorType.StartsWith: return Text(0).StartsWith(Text(1), StringComparison.CurrentCultureIgnoreCase);
                case FunctionOperatorType.EndsWith: return Text(0).EndsWith(Text(1), StringComparison.CurrentCultureIgnoreCase);
                case FunctionOperatorType.IsNullOrEmpty: return Text(0).Length == 0;
                case FunctionOperatorType.Upper: return Text(0).ToUpper();
                default: return Text(0).ToLower();
            }
        }

        public override string ToString()
        {
            return OperatorType + "(" + string.Join(", ", Operands.Select(q => CriteriaOperator.ToString(q))) + ")";
        }
    }

    /// <summary>Reads the text form of a condition: [Pole] = 'x', And/Or/Not, brackets, Is Null,
    /// Contains/StartsWith/EndsWith(...), numbers, 'text', #date#, True/False/Null, ? parameters.</summary>
    internal class CriteriaParser
    {
        private readonly string text;
        private readonly object[] parameters;
        private int pos;
        private int parameterIndex;

        public CriteriaParser(string text, object[] parameters)
        {
            this.text = text;
            this.parameters = parameters ?? new object[0];
        }

        public CriteriaOperator ParseAll()
        {
            var result = ParseOr();
            SkipSpaces();
            if (pos < text.Length) throw Error();
            return result;
        }

        private CriteriaOperator ParseOr()
        {
            var left = ParseAnd();
            var parts = new List<CriteriaOperator> { left };
            while (TryWord("or") || TrySymbol("||")) parts.Add(ParseAnd());
            return parts.Count == 1 ? left : new GroupOperator(GroupOperatorType.Or, parts);
        }

        private CriteriaOperator ParseAnd()
        {
            var left = ParseNot();
            var parts = new List<CriteriaOperator> { left };
            while (TryWord("and") || TrySymbol("&&")) parts.Add(ParseNot());
            return parts.Count == 1 ? left : new GroupOperator(GroupOperatorType.And, parts);
        }

        private CriteriaOperator ParseNot()
        {
            if (TryWord("not") || TrySymbol("!")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        /// <summary>
        /// Only comparisons, Like and Is Null are read after an operand. In, Between and arithmetic
        /// such as [A] + 1, which the DevExpress parser accepts, are not. For example, "[A] In (1,
        /// 2)" reaches ParseAll with text still left over and throws.
        /// </summary>
        private CriteriaOperator ParseComparison()
        {
            var left = ParseOperand();
            if (TryWord("is"))
            {
                bool not = TryWord("not");
                if (!TryWord("null")) throw Error();
                CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
            }
            if (TryWord("like")) return new BinaryOperator(left, ParseOperand(), BinaryOperatorType.Like);
            string[] symbols = { "<=", ">=", "<>", "!=", "==", "=", "<", ">" };
            foreach (var s in symbols)
            {
                if (!TrySymbol(s)) continue;
                var right = ParseOperand();
                switch (s)
                {
                    case "<=": return new BinaryOperator(left, right, BinaryOperatorType.LessOrEqual);
                    case ">=": return new BinaryOperator(left, right, BinaryOperatorType.GreaterOrEqual);
                    case "<>":
                    case "!=": return new BinaryOperator(left, right, BinaryOperatorType.NotEqual);
                    case "<": return new BinaryOperator(left, right, BinaryOperatorType.Less);
                    case ">": return new BinaryOperator(left, right, BinaryOperatorType.Greater);
                    default: return new BinaryOperator(left, right, BinaryOperatorType.Equal);
                }
            }
            return left;
        }

        private CriteriaOperator ParseOperand()
        {
            SkipSpaces();
            if (pos >= text.Length) throw Error();
            char c = text[pos];
            if (c == '(')
            {
                pos++;
                var inner = ParseOr();
                if (!TrySymbol(")")) throw Error();
                return inner;
            }
            if (c == '[')
            {
                int end = text.IndexOf(']', pos);
                if (end < 0) throw Error();
                var name = text.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return new OperandProperty(name);
            }
            if (c == '\'')
            {
                var sb = new System.Text.StringBuilder();
                pos++;
                while (true)
                {
                    if (pos >= text.Length) throw Error();
                    if (text[pos] == '\'')
                    {
                        if (pos + 1 < text.Length && text[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; }
                        pos++;
                        break;
                    }
                    sb.Append(text[pos++]);
                }
                return new OperandValue(sb.ToString());
            }
            if (c == '#')
            {
                int end = text.IndexOf('#', pos + 1);
                if (end < 0) throw Error();
                var date = DateTime.Parse(text.Substring(pos + 1, end - pos - 1), CultureInfo.InvariantCulture);
                pos = end + 1;
                return new OperandValue(date);
            }
            if (c == '?')
            {
                pos++;
                return new OperandValue(parameterIndex < parameters.Length ? parameters[parameterIndex++] : null);
            }
            if (char.IsDigit(c) || c == '-' || c == '.')
            {
                int start = pos;
                pos++;
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
                var number = text.Substring(start, pos - start);
                // The type suffix is skipped and its letter ignored. 5L stays an int when it fits,
                // and 2.5f or 2.5d becomes a decimal. DevExpress gives such a literal the type its
                // suffix names.
                if (pos < text.Length && "mMlLfFdD".IndexOf(text[pos]) >= 0) pos++;
                if (number.Contains(".")) return new OperandValue(decimal.Parse(number, CultureInfo.InvariantCulture));
                long l = long.Parse(number, CultureInfo.InvariantCulture);
                return new OperandValue(l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l);
            }
            if (char.IsLetter(c) || c == '_')
            {
                int start = pos;
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.')) pos++;
                var word = text.Substring(start, pos - start);
                switch (word.ToLowerInvariant())
                {
                    case "true": return new OperandValue(true);
                    case "false": return new OperandValue(false);
                    case "null": return new OperandValue(null);
                }
                SkipSpaces();
                if (pos < text.Length && text[pos] == '(')
                {
                    FunctionOperatorType type;
                    if (!Enum.TryParse(word, true, out type)) throw Error();
                    pos++;
                    var args = new List<CriteriaOperator>();
                    if (!TrySymbol(")"))
                    {
                        do { args.Add(ParseOr()); } while (TrySymbol(","));
                        if (!TrySymbol(")")) throw Error();
                    }
                    return new FunctionOperator(type, args);
                }
                return new OperandProperty(word);
            }
            throw Error();
        }

        private void SkipSpaces()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private bool TrySymbol(string symbol)
        {
            SkipSpaces();
            if (string.CompareOrdinal(text, pos, symbol, 0, symbol.Length) != 0) return false;
            pos += symbol.Length;
            return true;
        }

        private bool TryWord(string word)
        {
            SkipSpaces();
            if (pos + word.Length > text.Length) return false;
            if (string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            int end = pos + word.Length;
            if (end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_')) return false;
            pos = end;
            return true;
        }

        private Exception Error()
        {
            // Every parse failure here is an ArgumentException. DevExpress reports parse errors
            // with its own CriteriaParserException, so a catch written for that type does not see
            // these.
            return new ArgumentException("Nie można odczytać warunku filtra: " + text);
        }
    }
}

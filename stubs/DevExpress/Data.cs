// Stand-in for DevExpress WinForms (no registry serves it here): filter criteria that write
// themselves as text, and the parser that reads that text back to filter rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    public enum FunctionOperatorType { StartsWith, Contains }
    public enum GroupOperatorType { And, Or }

    public abstract class CriteriaOperator
    {
        /// <summary>True when a row, read through getValue by field name, meets the criteria.</summary>
        public abstract bool Fit(Func<string, object> getValue);

        /// <summary>
        /// Reads only brackets of criteria joined by And or Or, and StartsWith or Contains calls
        /// over a bracketed property and single-quoted text, the shape ToString writes.
        /// DevExpress's parser also reads comparisons such as [A] = 'x', which this one does not.
        /// </summary>
        public static CriteriaOperator Parse(string text)
        {
            int pos = 0;
            return string.IsNullOrWhiteSpace(text) ? null : new Parser(text).Read(ref pos);
        }

        class Parser
        {
            readonly string s;
            public Parser(string text) { s = text; }

            void Skip(ref int p) { while (p < s.Length && s[p] == ' ') p++; }

            string Word(ref int p)
            {
                Skip(ref p);
                int start = p;
                while (p < s.Length && char.IsLetter(s[p])) p++;
                return s.Substring(start, p - start);
            }

            public CriteriaOperator Read(ref int p)
            {
                Skip(ref p);
                if (s[p] == '(')
                {
                    p++;
                    var items = new List<CriteriaOperator>();
                    var type = GroupOperatorType.And;
                    while (true)
                    {
                        Skip(ref p);
                        if (s[p] == ')') { p++; break; }
                        items.Add(Read(ref p));
                        Skip(ref p);
                        if (s[p] != ')') type = (GroupOperatorType)Enum.Parse(typeof(GroupOperatorType), Word(ref p));
                    }
                    return new GroupOperator(type, items);
                }
                var name = Word(ref p);
                Skip(ref p); p++; // (
                var operands = new List<CriteriaOperator>();
                while (true)
                {
                    Skip(ref p);
                    if (s[p] == ')') { p++; break; }
                    if (s[p] == ',') { p++; continue; }
                    operands.Add(s[p] == '[' ? (CriteriaOperator)ReadProperty(ref p) : ReadValue(ref p));
                }
                return new FunctionOperator((FunctionOperatorType)Enum.Parse(typeof(FunctionOperatorType), name), operands.ToArray());
            }

            OperandProperty ReadProperty(ref int p)
            {
                int end = s.IndexOf(']', p);
                var prop = new OperandProperty(s.Substring(p + 1, end - p - 1));
                p = end + 1;
                return prop;
            }

            OperandValue ReadValue(ref int p)
            {
                var text = new System.Text.StringBuilder();
                for (p++; ; p++)
                {
                    if (s[p] == '\'' && (p + 1 >= s.Length || s[p + 1] != '\'')) { p++; break; }
                    if (s[p] == '\'') p++;
                    text.Append(s[p]);
                }
                return new OperandValue(text.ToString());
            }
        }
    }

    public class OperandProperty : CriteriaOperator
    {
        public string PropertyName { get; }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public override bool Fit(Func<string, object> getValue) => getValue(PropertyName) != null;
        public override string ToString() => "[" + PropertyName + "]";
    }

    public class OperandValue : CriteriaOperator
    {
        public object Value { get; }
        public OperandValue(object value) { Value = value; }
        public override bool Fit(Func<string, object> getValue) => Value != null;
        public override string ToString() => "'" + $"{Value}".Replace("'", "''") + "'";
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperatorType OperatorType { get; }
        public CriteriaOperator[] Operands { get; }

        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
        {
            OperatorType = type;
            Operands = operands;
        }

        object Eval(CriteriaOperator op, Func<string, object> getValue) =>
            op is OperandProperty p ? getValue(p.PropertyName) : (op as OperandValue)?.Value;

        /// <summary>Compares as text, ignoring case, the way a lookup's search does.</summary>
        public override bool Fit(Func<string, object> getValue)
        {
            var text = Convert.ToString(Eval(Operands[0], getValue), CultureInfo.CurrentCulture) ?? "";
            var part = Convert.ToString(Eval(Operands[1], getValue), CultureInfo.CurrentCulture) ?? "";
            return OperatorType == FunctionOperatorType.StartsWith
                ? text.StartsWith(part, StringComparison.CurrentCultureIgnoreCase)
                : text.IndexOf(part, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        public override string ToString() => OperatorType + "(" + string.Join(", ", Operands.Select(o => o.ToString())) + ")";
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperatorType OperatorType { get; }
        public List<CriteriaOperator> Operands { get; }

        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands = operands.Where(o => !(o is GroupOperator g && g.Operands.Count == 0)).ToList();
        }

        /// <summary>An empty group sets no condition.</summary>
        public override bool Fit(Func<string, object> getValue) =>
            Operands.Count == 0 || (OperatorType == GroupOperatorType.And ? Operands.All(o => o.Fit(getValue)) : Operands.Any(o => o.Fit(getValue)));

        public override string ToString() =>
            Operands.Count == 0 ? "" : "(" + string.Join(" " + OperatorType + " ", Operands.Select(o => o.ToString())) + ")";
    }
}

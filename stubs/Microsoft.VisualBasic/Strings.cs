// Stand-in for the Microsoft.VisualBasic runtime: the VB modules Strings, Constants, Information, DateAndTime
// (only the members the project calls, with VB's rules: Nothing counts as "", positions are 1-based).
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod { Binary = 0, Text = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HideModuleNameAttribute : Attribute { }

    public static class Constants
    {
        public const CompareMethod vbBinaryCompare = CompareMethod.Binary;
        public const CompareMethod vbTextCompare = CompareMethod.Text;
    }

    public static class Strings
    {
        public static int Len(string Expression) => Expression == null ? 0 : Expression.Length;

        public static string Trim(string str) => str == null ? "" : str.Trim(' ');

        public static string LCase(string Value) => Value?.ToLower(CultureInfo.CurrentCulture);

        public static int StrComp(string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
            => Math.Sign(Compare == CompareMethod.Binary
                ? string.CompareOrdinal(String1 ?? "", String2 ?? "")
                : string.Compare(String1 ?? "", String2 ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase));

        public static int InStr(string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
        {
            if (string.IsNullOrEmpty(String1)) return 0;
            if (string.IsNullOrEmpty(String2)) return 1;
            return String1.IndexOf(String2, Compare == CompareMethod.Binary ? StringComparison.Ordinal : StringComparison.CurrentCultureIgnoreCase) + 1;
        }

        // As in VB: the result starts at Start; Count = -1 replaces every match; an empty Expression gives Nothing.
        public static string Replace(string Expression, string Find, string Replacement, int Start = 1, int Count = -1, CompareMethod Compare = CompareMethod.Binary)
        {
            if (string.IsNullOrEmpty(Expression) || Start > Expression.Length) return null;
            string text = Expression.Substring(Start - 1);
            if (string.IsNullOrEmpty(Find) || Count == 0) return text;
            var regex = new Regex(Regex.Escape(Find), Compare == CompareMethod.Text ? RegexOptions.IgnoreCase | RegexOptions.CultureInvariant : RegexOptions.None);
            return regex.Replace(text, (Replacement ?? "").Replace("$", "$$"), Count);
        }

        public static string Format(object Expression, string Style = "")
        {
            if (Expression == null) return "";
            return Expression is IFormattable f ? f.ToString(Style, CultureInfo.CurrentCulture) : Expression.ToString();
        }
    }

    public static class Information
    {
        public static bool IsDBNull(object Expression) => Expression is DBNull;

        public static bool IsDate(object Expression)
            => Expression is DateTime || (Expression is string s && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out _));

        public static bool IsNumeric(object Expression)
        {
            if (Expression is string s) return double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out _);
            return Expression is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal
                || Expression is bool;
        }
    }

    public static class DateAndTime
    {
        public static DateTime Now => DateTime.Now;
    }
}

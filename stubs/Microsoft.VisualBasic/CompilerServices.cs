// Stand-in for the Microsoft.VisualBasic runtime: Microsoft.VisualBasic.CompilerServices, the helpers the VB
// compiler (and the converted code) calls: conversions and operators with VB's rules, Err bookkeeping, attributes.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandardModuleAttribute : Attribute { }

    public static class Conversions
    {
        // CInt: strings are read as numbers in the current culture, fractions round to even, True is -1, Nothing is 0.
        public static int ToInteger(object Value)
        {
            if (Value == null) return 0;
            if (Value is string s) return (int)Math.Round(double.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture));
            if (Value is bool b) return b ? -1 : 0;
            if (Value is DBNull) throw new InvalidCastException("Conversion from type 'DBNull' to type 'Integer' is not valid.");
            return Convert.ToInt32(Value, CultureInfo.CurrentCulture);
        }

        public static byte ToByte(object Value) => Value is string s ? (byte)Math.Round(double.Parse(s, CultureInfo.CurrentCulture)) : Convert.ToByte(Value, CultureInfo.CurrentCulture);

        // CStr: Nothing stays Nothing, DBNull can't be converted.
        public static string ToString(object Value)
        {
            if (Value == null || Value is string) return (string)Value;
            if (Value is DBNull) throw new InvalidCastException("Conversion from type 'DBNull' to type 'String' is not valid.");
            return Convert.ToString(Value, CultureInfo.CurrentCulture);
        }
    }

    public static class Operators
    {
        // VB's &: Nothing and DBNull count as "" (DBNull & DBNull stays DBNull).
        public static object ConcatenateObject(object Left, object Right)
        {
            if (Left is DBNull && Right is DBNull) return DBNull.Value;
            return (Left is DBNull ? "" : Convert.ToString(Left, CultureInfo.CurrentCulture))
                 + (Right is DBNull ? "" : Convert.ToString(Right, CultureInfo.CurrentCulture));
        }

        public static int CompareString(string Left, string Right, bool TextCompare)
            => Strings.StrComp(Left, Right, TextCompare ? CompareMethod.Text : CompareMethod.Binary);

        // VB's = on two objects: two strings compare as text, a string against a number compares as numbers.
        public static bool ConditionalCompareObjectEqual(object Left, object Right, bool TextCompare)
        {
            if (Left is DBNull || Right is DBNull) throw new InvalidCastException("Operator '=' is not defined for type 'DBNull'.");
            if (Left == null && Right == null) return true;
            if ((Left == null || Left is string) && (Right == null || Right is string))
                return CompareString((string)Left, (string)Right, TextCompare) == 0;
            return ToDouble(Left) == ToDouble(Right);
        }

        private static double ToDouble(object value)
        {
            if (value == null) return 0;
            if (value is string s) return double.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture);
            if (value is bool b) return b ? -1 : 0;
            return Convert.ToDouble(value, CultureInfo.CurrentCulture);
        }
    }

    public static class Versioned
    {
        public static bool IsNumeric(object Expression) => Information.IsNumeric(Expression);
    }

    public static class ProjectData
    {
        // VB keeps the last caught exception in Err; SetProjectError records it, ClearProjectError forgets it.
        public static Exception LastError;

        public static void SetProjectError(Exception ex) => LastError = ex;

        public static void ClearProjectError() => LastError = null;
    }
}

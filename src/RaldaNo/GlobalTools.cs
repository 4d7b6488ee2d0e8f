using System;

namespace RaldaNo.Global.Tools
{
    /// <summary>
    /// Reads loosely typed values such as grid cells and row fields. Null, DBNull and empty text
    /// count as no value; any other value that does not convert throws.
    /// </summary>
    public static class GlobalTools
    {
        static bool IsNoValue(object value) => value == null || value is DBNull || (value is string text && text.Length == 0);

        public static bool GetBool(object value, bool defaultValue) => IsNoValue(value) ? defaultValue : Convert.ToBoolean(value);

        public static int? GetIntN(object value) => IsNoValue(value) ? (int?)null : Convert.ToInt32(value);

        public static long? GetInt64N(object value) => IsNoValue(value) ? (long?)null : Convert.ToInt64(value);
    }
}

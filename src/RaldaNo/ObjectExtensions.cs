using RaldaNo.Global.Tools;

namespace RaldaNo
{
    /// <summary>The GlobalTools readers as extension methods on any value.</summary>
    public static class ObjectExtensions
    {
        public static bool GetBool(this object value, bool defaultValue) => GlobalTools.GetBool(value, defaultValue);

        public static int? GetIntN(this object value) => GlobalTools.GetIntN(value);

        public static long? GetInt64N(this object value) => GlobalTools.GetInt64N(value);
    }
}

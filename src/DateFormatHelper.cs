using System.Configuration;

namespace RaldaNo.Controls
{
    /// <summary>
    /// Looks a date format up in the application's appSettings by key; a key that is not there
    /// keeps the current format.
    /// </summary>
    public static class DateFormatHelper
    {
        public static string GetFormat(string currentFormat, string key)
        {
            return ConfigurationManager.AppSettings[key] ?? currentFormat;
        }
    }
}

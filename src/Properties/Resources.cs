using System.Drawing;

namespace RaldaNo.Controls.Properties
{
    /// <summary>
    /// Images of the check list's buttons; blank 16x16 placeholders stand in for the missing
    /// pictures.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap cleanup16 => new Bitmap(16, 16);

        internal static Bitmap tick_all_16 => new Bitmap(16, 16);
    }
}

/*
 * Defines forward and backward tab directions and an event that implementers raise on a tab press,
 * passing the direction.
 */
using System.Windows.Forms;

namespace RaldaNo.Controls
{
    public enum TabDirectionEnum
    {
        Forward,
        Backward
    }

    public delegate void TabPressExtendedHandler(object sender,TabDirectionEnum tabDirection);

    public interface ITabPress
    {
        event TabPressExtendedHandler TabPressExtendedEvent;
    }
}

/*
 * Checks that ViewMode and Enabled set on a TDDateControl reach its nested DateEdit. View mode
 * makes it read-only in the window colour, while disabling leaves ReadOnly off and keeps the
 * mandatory Wheat.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using Xunit;

namespace RaldaNo.Controls.Tests
{
    public class InputPanelTests
    {
        [Fact]
        public void ViewModeAndEnabledReachNestedEditorsWithMandatoryColours() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDDateControl { Caption = "Date", IsMandatory = true });
            var dateEdit = panel.Find<DateEdit>();
            Assert.Equal(Color.Wheat, dateEdit.BackColor);

            panel.ViewMode = true;
            Assert.True(dateEdit.Properties.ReadOnly);
            Assert.Equal(SystemColors.Window, dateEdit.BackColor);

            panel.ViewMode = false;
            panel.Enabled = false;
            Assert.False(dateEdit.Enabled);
            Assert.False(dateEdit.Properties.ReadOnly);
            Assert.Equal(Color.Wheat, dateEdit.BackColor);
        });
    }
}

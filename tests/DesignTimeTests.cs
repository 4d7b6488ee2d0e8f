/*
 * Tests the design-time type editors and the minutes formatter without a designer, using
 * EditorHost in place of the PropertyGrid. Drop-down and dialog calls run callbacks that act as
 * the user at once, and the tests then check the edited object, the returned value and the calls
 * made on the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace RaldaNo.Controls.Tests
{
    /// <summary>What a PropertyGrid hands a UITypeEditor: the edited property and the editor service.</summary>
    class EditorHost : ITypeDescriptorContext, IWindowsFormsEditorService
    {
        public EditorHost(object instance, string property)
        {
            Instance = instance;
            // A null instance gives no descriptor; the text-editor test needs none.
            PropertyDescriptor = instance == null ? null : TypeDescriptor.GetProperties(instance)[property];
        }

        /// <summary>
        /// Runs in place of the user while the control is dropped down. It is called synchronously,
        /// so the editor reads the control's state as soon as the call returns.
        /// </summary>
        public Action<Control> OnDropDown;
        public Func<Form, DialogResult> OnShowDialog;
        /// <summary>
        /// Set by CloseDropDown, so a test can see that the editor closed its drop-down.
        /// </summary>
        public bool Closed;

        public IContainer Container => null;
        public object Instance { get; }
        public PropertyDescriptor PropertyDescriptor { get; }
        public void OnComponentChanged() { }
        public bool OnComponentChanging() => true;
        /// <summary>
        /// Hands out only the editor service, which is this host; any other service is null.
        /// </summary>
        public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;
        public void DropDownControl(Control control) => OnDropDown?.Invoke(control);
        public void CloseDropDown() => Closed = true;
        /// <summary>
        /// Called without a null check, so any test that reaches a dialog must set OnShowDialog.
        /// </summary>
        public DialogResult ShowDialog(Form dialog) => OnShowDialog(dialog);
    }

    public class DesignTimeTests
    {
        public class Settings
        {
            public bool Visible { get; set; }
            public List<GridColumn> Columns { get; } = new List<GridColumn>();
        }

        [Fact]
        public void BooleanEditorWritesThePickThroughTheConverterAndCloses() => Ui.Run(() =>
        {
            var settings = new Settings();
            // The drop-down is a ListBox, and picking "True" must reach settings.Visible through
            // the property's converter.
            var host = new EditorHost(settings, nameof(Settings.Visible)) { OnDropDown = c => ((ListBox)c).SelectedItem = "True" };
            var editor = new BooleanEditor();
            Assert.Equal(UITypeEditorEditStyle.DropDown, editor.GetEditStyle(host));
            // EditValue still returns the original false, so the pick is proved by
            // settings.Visible and not by the return value.
            Assert.Equal(false, editor.EditValue(host, host, false));
            Assert.True(settings.Visible);
            Assert.True(host.Closed);
        });

        [Fact]
        public void TextEditorsReturnTheEditedOrGivenValueAsText() => Ui.Run(() =>
        {
            var host = new EditorHost(null, null) { OnDropDown = c => c.Text = "edited\r\ntext" };
            Assert.Equal("edited\r\ntext", new TextBoxEditor().EditValue(host, host, "old"));
            Assert.Equal(UITypeEditorEditStyle.DropDown, new TextBoxEditor().GetEditStyle(host));
            // TextEditor returns the given 42 as "42", even though the host would set the text of
            // any dropped control.
            Assert.Equal("42", new TextEditor().EditValue(host, host, 42));
            Assert.Equal(UITypeEditorEditStyle.DropDown, new TextEditor().GetEditStyle(host));
        });

        [Fact]
        public void CustomCollectionEditorOpensAFreshEditorForANestedEdit() => Ui.Run(() =>
        {
            var settings = new Settings();
            var host = new EditorHost(settings, nameof(Settings.Columns));
            var editor = new CustomCollectionEditor(typeof(List<GridColumn>));
            var dialogs = new List<Form>();
            // The first dialog, while shown, starts a second edit with the same editor, and each
            // edit must get its own dialog.
            host.OnShowDialog = dialog =>
            {
                dialogs.Add(dialog);
                if (dialogs.Count == 1)
                {
                    dialog.Show();
                    editor.EditValue(host, host, settings.Columns);
                    dialog.Hide();
                }
                return DialogResult.Cancel;
            };
            editor.EditValue(host, host, settings.Columns);
            Assert.Equal(2, dialogs.Count);
            Assert.NotSame(dialogs[0], dialogs[1]);
        });

        [Fact]
        public void GridColumnCollectionEditorAddsNewGridColumnsAndRemovesNone() => Ui.Run(() =>
        {
            var settings = new Settings();
            var kept = new GridColumn { Name = "kept" };
            settings.Columns.Add(kept);
            var host = new EditorHost(settings, nameof(Settings.Columns));
            host.OnShowDialog = dialog =>
            {
                dialog.Show();
                var buttons = Ui.All(dialog).OfType<Button>().ToList();
                // Button texts are compared with "&" removed, so mnemonics do not matter. The test
                // clicks Add, selects item 0 and clicks Remove, then clicks OK.
                buttons.First(b => b.Text.Replace("&", "") == "Add").PerformClick();
                var remove = buttons.First(b => b.Text.Replace("&", "") == "Remove");
                var list = Ui.All(dialog).OfType<ListBox>().First();
                list.ClearSelected();
                list.SelectedIndex = 0;
                remove.PerformClick();
                buttons.First(b => b.Text.Replace("&", "") == "OK").PerformClick();
                dialog.Hide();
                return DialogResult.OK;
            };
            var result = (List<GridColumn>)new GridColumnCollectionEditor(typeof(List<GridColumn>)).EditValue(host, host, settings.Columns);
            // The same list comes back, with kept still first and one new GridColumn appended, so
            // Remove changed nothing.
            Assert.Same(settings.Columns, result);
            Assert.Same(kept, result[0]);
            Assert.Equal(2, result.Count);
            Assert.IsType<GridColumn>(result[1]);
        });

        /// <summary>
        /// 125 minutes is 2h 05m, with the minutes zero-padded. For -75, C# division and remainder
        /// keep the sign, -1 and -15, so both parts are negative. Zero and null give "".
        /// </summary>
        [Theory]
        [InlineData(125, "2h 05m")]
        [InlineData(-75, "-1h -15m")]
        [InlineData(0, "")]
        [InlineData(null, "")]
        public void FormatterShowsMinutesAsHoursAndMinutes(object minutes, string expected) =>
            Assert.Equal(expected, string.Format(new IntegerToTimeSpanCustomFormatter(), "{0}", minutes));
    }
}

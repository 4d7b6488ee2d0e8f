/*
 * Tests NavigationManager, a singleton that keeps an ordered list of controls for each registered
 * form and moves focus through that list on Tab and Shift+Tab. Each test builds a shown form with
 * FormWith, registers controls, sends keys or clicks, and checks which control is focused. The
 * finally blocks call KillInstance so the next test gets a fresh instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RaldaNo.Controls.Tests
{
    public class NavigationTests
    {
        /// <summary>
        /// Stacks text boxes a, b and c at tops 0, 30 and 60, and puts d inside a panel at top 90,
        /// so registration must reach a control nested in a child container.
        /// </summary>
        static Form FormWith(out TextBox a, out TextBox b, out TextBox c, out TextBox d)
        {
            var form = new Form { Width = 300, Height = 300 };
            a = new TextBox { Name = "a" };
            b = new TextBox { Name = "b", Top = 30 };
            c = new TextBox { Name = "c", Top = 60 };
            var panel = new Panel { Top = 90, Height = 40 };
            d = new TextBox { Name = "d" };
            panel.Controls.Add(d);
            form.Controls.AddRange(new Control[] { a, b, c, panel });
            form.Show();
            Ui.Pump();
            return form;
        }

        static string Focused(Form form) => Ui.All(form).FirstOrDefault(c => c.Focused)?.Name;

        [Fact]
        public void TabAndShiftTabMoveThroughTheRegisteredListSkippingDisabledControls() => Ui.Run(() =>
        {
            var form = FormWith(out var a, out var b, out var c, out var d);
            try
            {
                NavigationManager.Instance.Register(form);
                // Registering the whole form lists the nested d after its siblings, in the order
                // they were added.
                Assert.Equal("a b c d", string.Join(" ", NavigationManager.Instance.GetControls(form).Select(x => x.Name)));
                c.Enabled = false;
                XKeys.Focus(form);
                NavigationManager.Instance.ActivateFirstControl(form);
                Ui.Pump();
                Assert.Equal("a", Focused(form));

                var visited = new List<string>();
                // With c disabled, three Tabs from a visit b, then d, then wrap to a; Shift+Tab
                // from a wraps backwards to d.
                for (int i = 0; i < 3; i++) { XKeys.Press(XKeys.Tab); visited.Add(Focused(form)); }
                XKeys.Press(XKeys.Shift, XKeys.Tab);
                visited.Add(Focused(form));
                Assert.Equal("b d a d", string.Join(" ", visited));

                // Focus set by a click becomes the starting point, and Tab from b still skips the
                // disabled c.
                Input.Click(b);
                XKeys.Press(XKeys.Tab);
                Assert.Equal("d", Focused(form));
            }
            finally
            {
                NavigationManager.KillInstance();
            }
        });

        [Fact]
        public void RegisterOverloadsAppendAndClosingOrKillingUnregisters() => Ui.Run(() =>
        {
            var form = FormWith(out var a, out var b, out var c, out var d);
            try
            {
                var manager = NavigationManager.Instance;
                // Each overload appends to the list and keeps duplicates: the panel gives d, the
                // array gives b then a, and the panel's collection gives d again, so the list is d
                // b a d.
                manager.Register(form, d.Parent);
                manager.Register(form, new Control[] { b, a });
                manager.Register(form, d.Parent.Controls);
                Assert.Equal("d b a d", string.Join(" ", manager.GetControls(form).Select(x => x.Name)));
                XKeys.Focus(form);
                manager.ActivateFirstControl(form);
                XKeys.Press(XKeys.Tab);
                Assert.Equal("b", Focused(form));

                // Reads the private form dictionary by reflection, so the test can check that it
                // is empty after the close and after KillInstance.
                var forms = (System.Collections.IDictionary)typeof(NavigationManager)
                    .GetField("m_RegisteredForms", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(manager);
                form.Close();
                Assert.Empty(forms);

                var second = FormWith(out a, out b, out c, out d);
                manager.Register(second);
                var early = new Form();
                early.Controls.Add(new TextBox());
                manager.Register(early);
                // early was never shown and is disposed while registered; KillInstance must still
                // empty the dictionary and make Instance return a new object.
                early.Dispose();
                NavigationManager.KillInstance();
                Assert.Empty(forms);
                Assert.NotSame(manager, NavigationManager.Instance);
            }
            finally
            {
                NavigationManager.KillInstance();
            }
        });
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RaldaNo.Controls.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread with a message loop, the way a WinForms program runs, and
    /// gives them a shown Form.
    /// </summary>
    static class Ui
    {
        static readonly Control s_Marshal;

        static Ui()
        {
            var ready = new ManualResetEvent(false);
            Control marshal = null;
            var thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            s_Marshal = marshal;
        }

        /// <summary>
        /// Runs the test on the UI thread; a message box the test does not answer within two
        /// seconds is closed and fails the test.
        /// </summary>
        public static void Run(Action action)
        {
            Exception error = null;
            s_Marshal.Invoke((MethodInvoker)(() =>
            {
                var watchdog = new System.Windows.Forms.Timer { Interval = 2000 };
                watchdog.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        error = new InvalidOperationException("Unexpected message box: " + box.Text);
                        box.Close();
                    }
                };
                watchdog.Start();
                try { action(); }
                catch (Exception ex) { error ??= ex; }
                finally
                {
                    watchdog.Dispose();
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                }
            }));
            if (error != null) throw new TargetInvocationException(error.Message, error);
        }

        /// <summary>Shows a form holding the control and lets the message loop settle.</summary>
        public static T Show<T>(T control, int width = 600, int height = 400) where T : Control
        {
            var form = new Form { Width = width, Height = height, StartPosition = FormStartPosition.Manual };
            form.Controls.Add(control);
            form.Show();
            Pump();
            return control;
        }

        public static void Pump(int milliseconds = 50)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        public static TChild Find<TChild>(this Control parent, string name = null) where TChild : Control =>
            All(parent).OfType<TChild>().First(c => name == null || c.Name == name);

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in All(child)) yield return grandChild;
            }
        }
    }
}

namespace RaldaNo.Controls.Tests
{
    /// <summary>
    /// Keyboard and mouse input as the window system would deliver it to a control (SendKeys does
    /// not reach Mono's X11 windows).
    /// </summary>
    static class Input
    {
        static object Call(Control control, string method, params object[] args) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(control, args);

        /// <summary>Key down and up; an unhandled Backspace or Delete edits a TextBox.</summary>
        public static void Key(Control control, Keys key)
        {
            var e = new KeyEventArgs(key);
            Call(control, "OnKeyDown", e);
            if (!e.Handled && control is TextBox box && box.Text.Length > 0)
            {
                if (key == Keys.Back && box.SelectionLength == 0 && box.SelectionStart > 0) box.Select(box.SelectionStart - 1, 1);
                if (key == Keys.Back || key == Keys.Delete) box.SelectedText = "";
            }
            Call(control, "OnKeyUp", e);
            Application.DoEvents();
        }

        /// <summary>Types each character: key down, key press, then into the box unless handled.</summary>
        public static void Type(TextBox box, string text)
        {
            foreach (var ch in text)
            {
                var down = new KeyEventArgs((Keys)char.ToUpperInvariant(ch));
                Call(box, "OnKeyDown", down);
                var press = new KeyPressEventArgs(ch);
                Call(box, "OnKeyPress", press);
                if (!press.Handled && !box.ReadOnly) box.SelectedText = ch.ToString();
                Application.DoEvents();
            }
        }

        public static bool DialogKey(Control control, Keys keys) => (bool)Call(control, "ProcessDialogKey", keys);

        public static void Click(Control control, int x = 5, int y = 5, MouseButtons button = MouseButtons.Left, int clicks = 1)
        {
            var e = new MouseEventArgs(button, clicks, x, y, 0);
            Call(control, "OnMouseDown", e);
            Call(control, "OnMouseUp", e);
            Call(control, clicks == 2 ? "OnDoubleClick" : "OnClick", clicks == 2 ? (EventArgs)e : e);
            Application.DoEvents();
        }

        /// <summary>Closes the next message box that opens and gives its title, message and button texts.</summary>
        public static string AnswerMessageBox(Action action, DialogResult answer = DialogResult.OK)
        {
            string text = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                var message = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) as string;
                text = string.Join(" ", new[] { box.Text, message }.Concat(Ui.All(box).Select(c => c.Text)).Where(t => !string.IsNullOrEmpty(t)));
                box.DialogResult = answer;
            };
            timer.Start();
            action();
            timer.Stop();
            return text;
        }
    }
}

namespace RaldaNo.Controls.Tests
{
    /// <summary>
    /// Real key presses through the X server's XTEST extension, delivered to a form that is given
    /// the X input focus (Xvfb runs no window manager to do that).
    /// </summary>
    static class XKeys
    {
        [System.Runtime.InteropServices.DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [System.Runtime.InteropServices.DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);
        [System.Runtime.InteropServices.DllImport("libX11.so.6")] static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [System.Runtime.InteropServices.DllImport("libX11.so.6")] static extern int XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [System.Runtime.InteropServices.DllImport("libXtst.so.6")] static extern int XTestFakeKeyEvent(IntPtr display, int keycode, bool press, IntPtr delay);

        public const int Tab = 0xff09, Shift = 0xffe1;
        static readonly IntPtr s_Display = XOpenDisplay(IntPtr.Zero);

        public static void Focus(Form form)
        {
            XSetInputFocus(s_Display, form.Handle, 2, IntPtr.Zero);
            XFlush(s_Display);
            Ui.Pump(100);
        }

        /// <summary>Presses the keys in order and releases them in reverse order.</summary>
        public static void Press(params int[] keysyms)
        {
            foreach (var key in keysyms) XTestFakeKeyEvent(s_Display, XKeysymToKeycode(s_Display, (IntPtr)key), true, IntPtr.Zero);
            foreach (var key in Enumerable.Reverse(keysyms)) XTestFakeKeyEvent(s_Display, XKeysymToKeycode(s_Display, (IntPtr)key), false, IntPtr.Zero);
            XFlush(s_Display);
            Ui.Pump(100);
        }
    }
}

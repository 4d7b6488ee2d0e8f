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

        public static void Run(Action action)
        {
            Exception error = null;
            s_Marshal.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally { foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose(); }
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

/*
 * Replaces Tab and Shift+Tab focus movement on registered forms with a cycle through an explicit
 * list of controls for each form. A single lazily created instance installs itself as an
 * application message filter and keeps one FormControls entry per form, keyed by window handle. On
 * each intercepted Tab message it finds the active form's entry and moves that entry's index
 * forward or backward past disabled controls. Controls come either from a walk of a control tree
 * or from a supplied collection, and the order in which they are registered becomes the navigation
 * order. An entry is removed when its form closes, when Unregister is called, or when the instance
 * is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaNo.Controls
{
    public class NavigationManager : IDisposable, IMessageFilter
    {
        /// <summary>
        /// Navigation state for one form: the ordered control list, the index of the current
        /// control, and a callback that removes the entry from the manager's dictionary. Each
        /// control's list position is also written to its TabIndex, which lets a click
        /// resynchronise the index.
        /// </summary>
        class FormControls
        {
            readonly List<Control> m_Controls = new();
            public List<Control> Controls => m_Controls;

            public bool HasControls => m_Controls.Count > 0;
            Action<IntPtr> m_OnFormClose;
            Form m_Form;
            /// <summary>
            /// The list position that Tab moves from. It starts at 0, so the first Tab after
            /// registration goes to index 1 or beyond, not to index 0; with a single control it
            /// wraps straight back to 0.
            /// </summary>
            int m_ActiveIndex;

            public FormControls(Form form, Action<IntPtr> onFormClose)
            {
                m_OnFormClose = onFormClose;
                m_Form = form;
                // Subscribing to Closed ties the entry's lifetime to the form; Unregister detaches
                // this handler again.
                m_Form.Closed += OnFormOnClosed;
                m_ActiveIndex = 0;
            }

            private void OnFormOnClosed(object sender, EventArgs e)
            {
                Unregister();
            }

            private void OnControlClick(object sender, EventArgs e)
            {
                // TabIndex equals the list position set in AddControl, so a mouse click moves the
                // Tab starting point to the clicked control, as long as nothing else changes
                // TabIndex.
                m_ActiveIndex = ((Control)sender).TabIndex;
            }

            /// <summary>
            /// Makes the control at idx the form's ActiveControl and focuses it. It returns false
            /// when the entry has been unregistered, when the list is empty, or when either call
            /// throws; an out-of-range idx also ends in the catch.
            /// </summary>
            bool SetActive(int idx)
            {
                if (m_Form == null || m_Controls.Count == 0)
                {
                    return false;
                }

                try
                {
                    m_Form.ActiveControl = m_Controls[idx];
                    m_Controls[idx].Focus();
                    return true;
                }
                catch 
                {
                    return false;
                }
            }

            public void AddControl(Control control)
            {
                // Overwrites TabIndex with the list position, so the third control added gets 2. A
                // control added twice appears twice in the list, and its TabIndex keeps the later
                // position.
                control.TabIndex = m_Controls.Count;
                m_Controls.Add(control);
                control.Click += OnControlClick;
            }

            /// <summary>
            /// Resets to index 0 and then scans forward, wrapping, for the first enabled control.
            /// If no control is enabled, the scan comes back to 0 and that disabled control is
            /// still passed to SetActive.
            /// </summary>
            public bool ActivateFirst()
            {
                m_ActiveIndex = 0;

                if (m_Controls.Count == 0)
                {
                    return false;
                }

                int initialActiveIndex = m_ActiveIndex;
                do
                {
                    if (m_Controls[m_ActiveIndex].Enabled)
                    {
                        break;
                    }
                    if (++m_ActiveIndex >= m_Controls.Count)
                    {
                        m_ActiveIndex = 0;
                    }
                }
                while (initialActiveIndex != m_ActiveIndex);

                return SetActive(m_ActiveIndex);
            }

            /// <summary>
            /// Steps forward with wraparound, skips disabled controls, and stops on return to the
            /// starting index. Example with three controls, index 1 disabled and current index 0:
            /// it moves 0→1, finds 1 disabled and continues to 2, which is enabled, so it stops
            /// there. The list must be non-empty; PreFilterMessage checks HasControls before
            /// calling.
            /// </summary>
            public bool ActivateNext()
            {
                int initialActiveIndex = m_ActiveIndex;
                do
                {
                    if (++m_ActiveIndex >= m_Controls.Count)
                    {
                        m_ActiveIndex = 0;
                    }
                }
                while (!m_Controls[m_ActiveIndex].Enabled && initialActiveIndex != m_ActiveIndex);

                return SetActive(m_ActiveIndex);
            }

            /// <summary>
            /// Mirrors ActivateNext but steps backward, wrapping from 0 to the last index; from 0
            /// with three controls it tries index 2 first.
            /// </summary>
            public bool ActivatePrev()
            {
                int initialActiveIndex = m_ActiveIndex;
                do
                {
                    if (--m_ActiveIndex < 0)
                    {
                        m_ActiveIndex = m_Controls.Count - 1;
                    }
                }
                while (!m_Controls[m_ActiveIndex].Enabled && initialActiveIndex != m_ActiveIndex);

                return SetActive(m_ActiveIndex);
            }

            public void Unregister()
            {
                // Removes this form from the manager's dictionary by handle before the handle is
                // dropped, and nulls the callback so a second call does not invoke it again.
                // A disposed form's handle can no longer be read; Dispose removes its entry.
                if (!m_Form.IsDisposed)
                {
                    m_OnFormClose?.Invoke(m_Form.Handle);
                }
                m_OnFormClose = null;

                foreach (var control in m_Controls)
                {
                    control.Click -= OnControlClick;
                }
                m_Controls.Clear(); 

                m_Form.Closed -= OnFormOnClosed;
                m_Form = null;
            }
        }

        static NavigationManager m_Instance = null;
        /// <summary>
        /// The constructor adds the message filter, so the first read of Instance is what turns on
        /// Tab interception.
        /// </summary>
        public static NavigationManager Instance => m_Instance ??= new();

        readonly Dictionary<IntPtr, FormControls> m_RegisteredForms = new();

        NavigationManager()
        {
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Disposes the instance and clears the field, so the next Instance access builds a new one
        /// with an empty dictionary.
        /// </summary>
        public static void KillInstance()
        {
            if (m_Instance == null)
            {
                return;
            }

            m_Instance.Dispose();
            m_Instance = null;
        }

        public void Dispose()
        {
            // The keys are copied first because FormControls.Unregister calls back into
            // Unregister(IntPtr), which removes from m_RegisteredForms, and removing entries while
            // enumerating the dictionary would throw. The direct Unregister(handle) call then
            // removes the entries of disposed forms, for which the callback is skipped.
            var handles = new List<IntPtr>();
            foreach (var kvp in m_RegisteredForms)
            {
                handles.Add(kvp.Key);
            }

            foreach (var handle in handles)
            {
                m_RegisteredForms[handle].Unregister();
                Unregister(handle);
            }
            handles.Clear();

            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Returning true consumes the message, so the form's own Tab handling does not also move
        /// focus; each early false lets the message pass on unchanged.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != 0x100 || m.WParam.ToInt32() != (int)Keys.Tab || m_RegisteredForms.Count == 0)
            {
                return false;
            }

            var activeForm = Form.ActiveForm;
            // With no active form, or an active form that is not registered, the default Tab
            // behaviour is kept.
            if (activeForm == null || !m_RegisteredForms.ContainsKey(activeForm.Handle))
            {
                return false;
            }

            var controls = m_RegisteredForms[activeForm.Handle];
            if (!controls.HasControls)
            {
                return false;
            }

            // Because this is an equality test, only Shift held on its own reverses direction;
            // Ctrl+Shift+Tab carries another modifier and so moves forward. If activation fails,
            // the false result lets normal Tab processing run.
            var isShiftPressed = Control.ModifierKeys == Keys.Shift;
            return isShiftPressed ? controls.ActivatePrev() : controls.ActivateNext();
        }

        /// <summary>
        /// A form that is already registered is ignored here, whereas the other overloads append to
        /// its existing entry.
        /// </summary>
        public void Register(Form form)
        {
            if (m_RegisteredForms.ContainsKey(form.Handle))
            {
                return;
            }

            // Passing the private Unregister(IntPtr) as the callback lets the entry remove itself
            // when the form closes.
            var formControls = new FormControls(form, Unregister);
            m_RegisteredForms[form.Handle] = formControls;

            var controls = EnumerateControls(form);
            foreach (var control in controls)
            {
                formControls.AddControl(control);
            }
        }

        /// <summary>
        /// Appends the selectable controls under mainControl after any controls already registered
        /// for the form, so calling this twice with the same subtree lists those controls twice.
        /// </summary>
        public void Register(Form form, Control mainControl)
        {
            FormControls formControls;
            if (m_RegisteredForms.ContainsKey(form.Handle))
            {
                formControls = m_RegisteredForms[form.Handle];
            }
            else
            {
                formControls = new FormControls(form, Unregister);
                m_RegisteredForms[form.Handle] = formControls;
            }

            var controls = EnumerateControls(mainControl);
            foreach (var control in controls)
            {
                formControls.AddControl(control);
            }
        }

        /// <summary>
        /// Takes only the direct members of the collection: there is no recursion and no CanSelect
        /// or TabStop filtering, unlike the tree-walking overloads.
        /// </summary>
        public void Register(Form form, Control.ControlCollection controlCollection)
        {
            FormControls formControls;
            if (m_RegisteredForms.ContainsKey(form.Handle))
            {
                formControls = m_RegisteredForms[form.Handle];
            }
            else
            {
                formControls = new FormControls(form, Unregister);
                m_RegisteredForms[form.Handle] = formControls;
            }

            var controls = controlCollection.OfType<Control>();
            foreach (var control in controls)
            {
                formControls.AddControl(control); 
            }
        }

        public void Register(Form form, IEnumerable<Control> controls)
        {
            FormControls formControls;
            if (m_RegisteredForms.ContainsKey(form.Handle))
            {
                formControls = m_RegisteredForms[form.Handle];
            }
            else
            {
                formControls = new FormControls(form, Unregister);
                m_RegisteredForms[form.Handle] = formControls;
            }

            foreach (var control in controls)
            {
                formControls.AddControl(control);
            }
        }

        /// <summary>
        /// Goes through the entry's own Unregister so that its Click and Closed handlers are
        /// detached; that call removes the entry through the callback. Unknown forms are ignored.
        /// </summary>
        public void Unregister(Form form)
        {
            if (m_RegisteredForms.ContainsKey(form.Handle))
            {
                m_RegisteredForms[form.Handle].Unregister();
            }
        }

        /// <summary>
        /// A lazy iterator: even the dictionary lookup waits until enumeration begins. A null or
        /// unregistered form yields nothing; otherwise the controls come in navigation order.
        /// </summary>
        public IEnumerable<Control> GetControls(Form form)
        {
            if (form != null)
            {
                if (!m_RegisteredForms.ContainsKey(form.Handle))
                {
                    yield break;
                }

                foreach (var control in m_RegisteredForms[form.Handle].Controls)
                {
                    yield return control;
                }
            }
        }

        /// <summary>
        /// Focuses the form's first enabled registered control and resets its Tab starting point;
        /// the success flag from ActivateFirst is discarded.
        /// </summary>
        public void ActivateFirstControl(Form form)
        {
            if (form != null && m_RegisteredForms.ContainsKey(form.Handle))
            {
                m_RegisteredForms[form.Handle].ActivateFirst();
            }
        }

        /// <summary>
        /// A missing handle is ignored, so Dispose can call this after the callback has already
        /// removed the entry.
        /// </summary>
        private void Unregister(IntPtr formHandle)
        {
            if (m_RegisteredForms.ContainsKey(formHandle))
            {
                m_RegisteredForms.Remove(formHandle);
            }
        }

        /// <summary>
        /// A depth-first, pre-order walk: each control is yielded before its children, and children
        /// follow the order of their Controls collection. This order becomes the TabIndex and Tab
        /// order that AddControl assigns.
        /// </summary>
        private IEnumerable<Control> EnumerateControls(Control mainControl)
        {
            if (mainControl == null)
            {
                yield break;
            }

            var type = mainControl.GetType();
            // Containers (LayoutControl, any UserControl and the form itself) are skipped as focus
            // targets, but their children are still walked below.
            if (mainControl.CanSelect && mainControl.TabStop && type != typeof(DevExpress.XtraLayout.LayoutControl) && !typeof(UserControl).IsAssignableFrom(type) && !(mainControl is Form))
            {
                yield return mainControl;
            }

            if (mainControl.HasChildren)
            {
                foreach (Control control in mainControl.Controls)
                {
                    var children = EnumerateControls(control);
                    foreach (var child in children)
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}

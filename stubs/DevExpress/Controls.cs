// Stand-in for DevExpress WinForms (no registry serves it here): editor buttons, items, their
// collections, the editors' event arguments and the small enums of XtraEditors.Controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, HotFlat, Simple }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Ellipsis, Combo, Up, Down, Glyph }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum EditValueChangedFiringMode { Default, Buffered }

    public class EditorButton
    {
        internal Action Changed;
        bool visible = true;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
    }

    public class EditorButtonCollection : ItemCollection<EditorButton>
    {
        internal Action Changed;
        protected override void OnChanged() => Changed?.Invoke();
    }

    /// <summary>A list that tells its owner when items are added, removed or cleared.</summary>
    public class ItemCollection<T> : CollectionBase, IEnumerable<T>
    {
        public T this[int index] => (T)List[index];
        public int Add(T item) => List.Add(item);
        public void AddRange(T[] items) { foreach (var item in items) List.Add(item); }
        public bool Contains(T item) => List.Contains(item);
        public int IndexOf(T item) => List.IndexOf(item);
        public void Remove(T item) => List.Remove(item);
        public new IEnumerator<T> GetEnumerator() { foreach (T item in List) yield return item; }
        protected virtual void OnChanged() { }
        protected override void OnInsertComplete(int index, object value) => OnChanged();
        protected override void OnRemoveComplete(int index, object value) => OnChanged();
        protected override void OnClearComplete() => OnChanged();
    }

    public class ComboBoxItemCollection : ItemCollection<object>
    {
        internal Action Changed;
        protected override void OnChanged() => Changed?.Invoke();
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : ItemCollection<RadioGroupItem>
    {
        internal Action Changed;
        protected override void OnChanged() => Changed?.Invoke();
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : ItemCollection<ImageComboBoxItem> { }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public object Value { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() => $"{Value}";
    }

    public class CheckedListBoxItemCollection : ItemCollection<CheckedListBoxItem>
    {
        internal Action Changed;
        protected override void OnChanged() => Changed?.Invoke();
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value) { ErrorText = errorText; Value = value; }
        public string ErrorText { get; set; }
        public object Value { get; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue) { Index = index; NewValue = newValue; OldValue = oldValue; }
        public int Index { get; }
        public CheckState NewValue { get; set; }
        public CheckState OldValue { get; }
    }
    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>The search text as it stands after a key press in a lookup.</summary>
    public class KeyPressHelper
    {
        public KeyPressHelper(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace DevExpress.XtraEditors.Calendar
{
    public class DisableCalendarDateEventArgs : EventArgs
    {
        public DisableCalendarDateEventArgs(DateTime date) { Date = date; }
        public DateTime Date { get; }
        public bool IsDisabled { get; set; }
    }
    public delegate void DisableCalendarDateEventHandler(object sender, DisableCalendarDateEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only four mask kinds exist in this stub, while DevExpress's MaskType also has RegEx, Regular
    /// and Simple.
    /// </summary>
    public enum MaskType { None, Numeric, DateTime, DateTimeAdvancingCaret }

    public class MaskProperties
    {
        internal Action Changed;
        string editMask = "";
        public string EditMask { get => editMask; set { editMask = value; Changed?.Invoke(); } }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;

        public void Assign(MaskProperties mask)
        {
            EditMask = mask.EditMask;
            MaskType = mask.MaskType;
            UseMaskAsDisplayFormat = mask.UseMaskAsDisplayFormat;
            ShowPlaceHolders = mask.ShowPlaceHolders;
        }
    }
}

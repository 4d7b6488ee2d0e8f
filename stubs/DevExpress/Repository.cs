// Stand-in for DevExpress WinForms (no registry serves it here): repository items (the editors'
// settings), the editor registry that maps an editor name to its settings class, and the view-info
// and painter types that registrations name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Imitates DevExpress repository items, which hold an editor's settings and call
    /// OnPropertiesChanged on the owner editor when a setting that shows on screen is set, along
    /// with the editor registry and the view-info and painter types that registrations name.
    /// </summary>
    public enum ExportMode { Default, Value, DisplayText }
    public enum GridLookUpSearchMode { AutoFilter, AutoComplete, AutoSearch }

    /// <summary>Settings of one editor; a change that shows on screen tells the owner editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal BaseEdit OwnerEdit;
        protected void Changed() => OwnerEdit?.OnPropertiesChanged();

        public RepositoryItem() { Appearance.Changed += (s, e) => Changed(); }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public string Name { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public ExportMode ExportMode { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() => Changed();
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each setting changed before EndUpdate tells
        /// the owner editor at once, and EndUpdate tells it once more; DevExpress holds those
        /// notifications back until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Changed();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = Changed; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemPictureEdit : RepositoryItem { }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { DisplayFormat.Changed = Mask.Changed = Changed; }
        int maxLength;
        char passwordChar;
        CharacterCasing casing;
        string nullText = "";
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; Changed(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; Changed(); } }
        public string NullText { get => nullText; set { nullText = value; Changed(); } }
        public string NullValuePrompt { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool ValidateOnEnterKey { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public RepositoryItemButtonEdit() { Buttons.Changed = Changed; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; Changed(); } }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed = Changed; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool ImmediatePopup { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowCustomColors { get; set; }
        public bool ShowSystemColors { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public int EditValueChangedDelay { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }

    public class EditorClassInfo
    {
        /// <summary>
        /// The view-info type, painter and design-time flag are dropped in this stub, while the
        /// DevExpress class keeps them as properties.
        /// </summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
        }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
    }

    public class EditorClassInfoCollection : List<EditorClassInfo>
    {
        public EditorClassInfo this[string name] => FindLast(i => i.Name == name);
    }

    /// <summary>Editor names registered by custom editors, read when an editor makes its settings.</summary>
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    using DevExpress.XtraEditors.Repository;

    /// <summary>What a painted cell's editor shows: the part of the text that matches a search.</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public string MatchedString { get; set; } = "";
        public bool MatchedStringUseContains { get; set; }
    }

    public class MemoEditViewInfo : BaseEditViewInfo
    {
        public MemoEditViewInfo(RepositoryItem item) : base(item) { }
        protected virtual bool AllowMaskBoxWhenDisabled => true;
    }

    public class GridLookUpEditBaseViewInfo : BaseEditViewInfo
    {
        public GridLookUpEditBaseViewInfo(RepositoryItem item) : base(item) { }
    }

    public class CheckedListBoxViewInfo
    {
        readonly CheckedListBoxControl owner;
        internal CheckedListBoxViewInfo(CheckedListBoxControl owner) { this.owner = owner; }

        public class CheckArgsInfo { public Rectangle Bounds { get; internal set; } }

        public class CheckedItemInfo
        {
            public int Index { get; internal set; }
            public CheckArgsInfo CheckArgs { get; } = new CheckArgsInfo();
        }

        /// <summary>The item under the point, with the bounds of its check box; null past the last item.</summary>
        public object GetItemInfoByPoint(Point point)
        {
            int index = owner.IndexFromPoint(point);
            if (index < 0) return null;
            var info = new CheckedItemInfo { Index = index };
            info.CheckArgs.Bounds = owner.CheckBounds(index);
            return info;
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class ButtonEditPainter { }
    public class MemoEditPainter { }
}

// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms.
// This file: enums, appearance/format/mask helper objects, editor helper collections,
// editor event args and the repository items (the settings objects behind every editor).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Data
{
    /// <summary>
    /// Imitates the DevExpress editor settings layer on plain Windows Forms. Repository items hold
    /// an editor's settings and raise an internal Changed event when a watched property, mask,
    /// appearance, column or item list, or bound lookup list changes. They also choose the in-place
    /// editor to create and the text to show for a value. DxUtil supplies the conversions and
    /// formatting they share, such as comparing keys across numbers and strings.
    /// </summary>
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
        internal string Active { get { return FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) ? FormatString : null; } }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        Font font; Color fore, back;
        internal event EventHandler Changed;
        public AppearanceObject() { Options = new AppearanceOptions(); }
        public AppearanceOptions Options { get; private set; }
        /// <summary>
        /// Assigning Font, ForeColor or BackColor here leaves the matching Options flag unchanged,
        /// unlike DevExpress, where setting an appearance property also switches on its Use option.
        /// </summary>
        public Font Font { get { return font; } set { font = value; Fire(); } }
        public Color ForeColor { get { return fore; } set { fore = value; Fire(); } }
        public Color BackColor { get { return back; } set { back = value; Fire(); } }
        void Fire() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    // Value conversions and formatting shared by editors and grid.
    internal static class DxUtil
    {
        internal static bool IsNull(object v) { return v == null || v is DBNull; }
        internal static bool IsNum(object v)
        {
            return v is int || v is long || v is decimal || v is double || v is float || v is short
                || v is byte || v is sbyte || v is ushort || v is uint || v is ulong;
        }
        internal static bool ToDec(object v, out decimal d)
        {
            d = 0;
            if (IsNum(v)) { try { d = Convert.ToDecimal(v); return true; } catch { return false; } }
            string s = v as string;
            if (s == null) return false;
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)
                || decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d);
        }
        internal static bool ToBool(object v)
        {
            if (IsNull(v)) return false;
            if (v is bool) return (bool)v;
            decimal d;
            if (ToDec(v, out d)) return d != 0;
            string s = v.ToString().Trim();
            return s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1";
        }
        // Key comparison tolerant of int vs string vs decimal ("-1" matches -1).
        internal static bool SameKey(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            if (a.Equals(b)) return true;
            if ((a is bool && IsNum(b)) || (b is bool && IsNum(a))) return ToBool(a) == ToBool(b);
            decimal x, y;
            if ((IsNum(a) || IsNum(b)) && ToDec(a, out x) && ToDec(b, out y)) return x == y;
            return Convert.ToString(a, CultureInfo.InvariantCulture).TrimEnd() == Convert.ToString(b, CultureInfo.InvariantCulture).TrimEnd();
        }
        static bool IsDateFormat(string f)
        {
            return Regex.IsMatch(f, "dd|MM|yy|HH|hh|mm|ss");
        }
        internal static string Format(object v, string fmt)
        {
            if (IsNull(v)) return "";
            if (string.IsNullOrEmpty(fmt)) return Convert.ToString(v, CultureInfo.CurrentCulture);
            try
            {
                if (v is DateTime) return IsDateFormat(fmt) || fmt.Length == 1 ? ((DateTime)v).ToString(fmt, CultureInfo.CurrentCulture) : v.ToString();
                if (v is string)
                {
                    DateTime dt; decimal d;
                    if (IsDateFormat(fmt)) return DateTime.TryParse((string)v, out dt) ? dt.ToString(fmt, CultureInfo.CurrentCulture) : (string)v;
                    return ToDec(v, out d) ? d.ToString(fmt, CultureInfo.CurrentCulture) : (string)v;
                }
                if (IsNum(v) && IsDateFormat(fmt) && fmt.IndexOf('#') < 0) return v.ToString();
                IFormattable f = v as IFormattable;
                if (f != null) return f.ToString(fmt, CultureInfo.CurrentCulture);
            }
            catch { }
            return v.ToString();
        }
        // Converts an editor value to the type of a data column; "" / null -> DBNull for non-strings.
        internal static object ToType(object v, Type t, out bool ok)
        {
            ok = true;
            if (IsNull(v)) return DBNull.Value;
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (u == typeof(object) || u.IsInstanceOfType(v)) return v;
            string s = v as string;
            if (s != null && s.Trim().Length == 0) return DBNull.Value;
            try
            {
                if (u == typeof(bool)) return ToBool(v);
                if (u == typeof(DateTime) && s != null) return DateTime.Parse(s, CultureInfo.CurrentCulture);
                if (u == typeof(string)) return Convert.ToString(v, CultureInfo.CurrentCulture);
                decimal d;
                if (s != null && u != typeof(string) && ToDec(s, out d)) return Convert.ChangeType(d, u, CultureInfo.InvariantCulture);
                if (v is bool && u != typeof(string)) return Convert.ChangeType((bool)v ? 1 : 0, u, CultureInfo.InvariantCulture);
                return Convert.ChangeType(v, u, CultureInfo.CurrentCulture);
            }
            catch { ok = false; return null; }
        }
        internal static IList ListOf(object ds)
        {
            DataTable t = ds as DataTable;
            if (t != null) return t.DefaultView;
            IListSource src = ds as IListSource;
            if (src != null) return src.GetList();
            return ds as IList;
        }
        internal static object Field(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field)) return null;
            DataRowView r = item as DataRowView;
            if (r != null) return r.Row.Table.Columns.Contains(field) ? r[field] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(field, true);
            return pd == null ? null : pd.GetValue(item);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, Numeric, RegEx, Regular, Simple }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        string editMask = ""; MaskType type; bool useAsDisplay;
        internal event EventHandler Changed;
        public string EditMask { get { return editMask; } set { editMask = value ?? ""; Fire(); } }
        public MaskType MaskType { get { return type; } set { type = value; Fire(); } }
        public bool UseMaskAsDisplayFormat { get { return useAsDisplay; } set { useAsDisplay = value; Fire(); } }
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        void Fire() { if (Changed != null) Changed(this, EventArgs.Empty); }
        internal bool IsNumeric { get { return type == MaskType.Numeric; } }
        // Regular / RegEx masks made only of \d tokens (phone numbers) accept digits only.
        internal bool DigitsOnly
        {
            get { return (type == MaskType.Regular || type == MaskType.RegEx) && Regex.IsMatch(editMask, @"^(\\d[*+?]?)+$"); }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis, Glyph, Delete, OK, Close }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D }
    public enum CheckStyles { Standard, Radio }
    public enum StyleIndeterminate { Checked, Unchecked, Inactive, Grayed }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    // Small list base used by the editor helper collections; calls back on change.
    public class EditorButtonCollection : IEnumerable
    {
        internal readonly List<EditorButton> Items = new List<EditorButton>();
        /// <summary>
        /// Adding buttons raises no change notification in this stub, unlike the DevExpress button
        /// collection, which reports its changes to the owning repository item.
        /// </summary>
        public void AddRange(EditorButton[] buttons) { Items.AddRange(buttons); }
        public int Add(EditorButton b) { Items.Add(b); return Items.Count - 1; }
        public int Count { get { return Items.Count; } }
        public EditorButton this[int i] { get { return Items[i]; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, "", true, HorzAlignment.Default, ColumnSortOrder.None) { }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
        {
            FieldName = fieldName; Caption = caption; Width = width; FormatType = formatType;
            FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : IEnumerable
    {
        internal readonly List<LookUpColumnInfo> Items = new List<LookUpColumnInfo>();
        internal event EventHandler Changed;
        public void AddRange(LookUpColumnInfo[] cols) { Items.AddRange(cols); Fire(); }
        public int Add(LookUpColumnInfo c) { Items.Add(c); Fire(); return Items.Count - 1; }
        public void Clear() { Items.Clear(); Fire(); }
        public int Count { get { return Items.Count; } }
        public LookUpColumnInfo this[int i] { get { return Items[i]; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
        void Fire() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class ComboBoxItemCollection : IEnumerable
    {
        internal readonly List<object> Items = new List<object>();
        internal event EventHandler Changed;
        public void AddRange(object[] items) { Items.AddRange(items); Fire(); }
        public int Add(object item) { Items.Add(item); Fire(); return Items.Count - 1; }
        public void Clear() { Items.Clear(); Fire(); }
        public int Count { get { return Items.Count; } }
        public object this[int i] { get { return Items[i]; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
        void Fire() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : IEnumerable
    {
        internal readonly List<RadioGroupItem> Items = new List<RadioGroupItem>();
        internal event EventHandler Changed;
        public void AddRange(RadioGroupItem[] items) { Items.AddRange(items); Fire(); }
        public int Add(RadioGroupItem item) { Items.Add(item); Fire(); return Items.Count - 1; }
        public void Clear() { Items.Clear(); Fire(); }
        public int Count { get { return Items.Count; } }
        public RadioGroupItem this[int i] { get { return Items[i]; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
        void Fire() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) : this(value, true) { }
        public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    // Settings shared by an editor (its .Properties) or by grid cells (GridColumn.ColumnEdit).
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly; string nullText = "";
        internal event EventHandler Changed;
        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { OnChanged(); };
            LookAndFeel = new UserLookAndFeel();
            AutoHeight = true; AllowFocused = true;
        }
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnChanged(); } }
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public bool AllowFocused { get; set; }
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// BeginInit does nothing in this stub, so every setting changed before EndInit raises
        /// Changed at once, unlike DevExpress, where BeginInit holds change notification back until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object editor) { if (EditValueChanged != null) EditValueChanged(editor, EventArgs.Empty); }
        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        // In-place editor for grid cells and the text a cell shows for a value.
        internal virtual BaseEdit CreateEditor() { return new TextEdit(); }
        internal virtual string DisplayText(object v) { return DxUtil.IsNull(v) ? "" : DxUtil.Format(v, null); }
        internal virtual string DateFormat { get { return null; } }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        public RepositoryItemTextEdit() { Mask = new MaskProperties(); Mask.Changed += delegate { OnChanged(); }; }
        public MaskProperties Mask { get; private set; }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        internal override string DisplayText(object v)
        {
            if (DxUtil.IsNull(v)) return "";
            if (Mask.UseMaskAsDisplayFormat && Mask.IsNumeric) return DxUtil.Format(v, Mask.EditMask);
            if (v is DateTime && DateFormat != null) return ((DateTime)v).ToString(DateFormat, CultureInfo.CurrentCulture);
            return base.DisplayText(v);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); }
        public EditorButtonCollection Buttons { get; private set; }
        internal override BaseEdit CreateEditor() { return new ButtonEdit(); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal override BaseEdit CreateEditor() { return new MemoEdit(); }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource; string displayMember = "", valueMember = "";
        IBindingList watched;
        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
            Columns.Changed += delegate { OnChanged(); };
        }
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (watched != null) watched.ListChanged -= OnListChanged;
                dataSource = value;
                watched = DxUtil.ListOf(value) as IBindingList;
                if (watched != null) watched.ListChanged += OnListChanged;
                OnChanged();
            }
        }
        void OnListChanged(object s, ListChangedEventArgs e) { OnChanged(); }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnChanged(); } }
        public LookUpColumnInfoCollection Columns { get; private set; }
        public event CloseUpEventHandler CloseUp;
        internal void RaiseCloseUp(object editor, CloseUpEventArgs e) { if (CloseUp != null) CloseUp(editor, e); }
        internal IList List { get { return DxUtil.ListOf(dataSource); } }
        internal string DisplayField { get { return displayMember.Length > 0 ? displayMember : valueMember; } }
        internal object KeyOf(object item) { return valueMember.Length > 0 ? DxUtil.Field(item, valueMember) : item; }
        internal object Find(object key)
        {
            IList list = List;
            if (list == null || DxUtil.IsNull(key)) return null;
            foreach (object item in list) if (DxUtil.SameKey(KeyOf(item), key)) return item;
            return null;
        }
        public object GetDataSourceRowByKeyValue(object keyValue) { return Find(keyValue); }
        internal override string DisplayText(object v)
        {
            object item = Find(v);
            if (item == null) return NullText;
            object d = DxUtil.Field(item, DisplayField);
            return DxUtil.IsNull(d) ? "" : d.ToString();
        }
        internal override BaseEdit CreateEditor() { return new LookUpEdit(); }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        RepositoryItemTimeEdit time;
        public RepositoryItemTimeEdit VistaTimeProperties { get { return time ?? (time = new RepositoryItemTimeEdit()); } }
        public object NullDate { get; set; }
        internal override string DateFormat
        {
            get
            {
                string m = Mask.EditMask;
                // Without a usable mask this stub falls back to the fixed pattern dd/MM/yyyy,
                // while DevExpress defaults to the current culture's short date pattern.
                return m.Length > 0 && Regex.IsMatch(m, "[dMyHms]") && !Regex.IsMatch(m, "[09]") ? m : "dd/MM/yyyy";
            }
        }
        internal override string DisplayText(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.CurrentCulture);
            return base.DisplayText(v);
        }
        internal override BaseEdit CreateEditor() { return new DateEdit(); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        internal override string DateFormat
        {
            // Without a mask this stub falls back to the fixed pattern HH:mm:ss, while DevExpress
            // defaults to the current culture's long time pattern.
            get { string m = Mask.EditMask; return m.Length > 0 && Regex.IsMatch(m, "[Hhms]") ? m : "HH:mm:ss"; }
        }
        internal override string DisplayText(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.CurrentCulture);
            return base.DisplayText(v);
        }
        internal override BaseEdit CreateEditor() { return new TimeEditor(); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal min, max; bool isFloat = true;
        public decimal MinValue { get { return min; } set { min = value; OnChanged(); } }
        public decimal MaxValue { get { return max; } set { max = value; OnChanged(); } }
        public bool IsFloatValue { get { return isFloat; } set { isFloat = value; OnChanged(); } }
        internal bool Limited { get { return min != 0 || max != 0; } }
        internal override BaseEdit CreateEditor() { return new SpinEdit(); }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        TextEditStyles style;
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(); Items.Changed += delegate { OnChanged(); }; }
        public TextEditStyles TextEditStyle { get { return style; } set { style = value; OnChanged(); } }
        public ComboBoxItemCollection Items { get; private set; }
        internal override BaseEdit CreateEditor() { return new ComboBoxEdit(); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check"; object vChecked = true, vUnchecked = false; CheckStyles style;
        public RepositoryItemCheckEdit() { RadioGroupIndex = -1; }
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public StyleIndeterminate NullStyle { get; set; }
        public bool ValueGrayed { get; set; }
        public CheckStyles CheckStyle { get { return style; } set { style = value; OnChanged(); } }
        public int RadioGroupIndex { get; set; }
        public object ValueChecked { get { return vChecked; } set { vChecked = value; OnChanged(); } }
        public object ValueUnchecked { get { return vUnchecked; } set { vUnchecked = value; OnChanged(); } }
        internal bool IsChecked(object v)
        {
            if (DxUtil.IsNull(v)) return false;
            if (DxUtil.SameKey(v, vChecked)) return true;
            if (DxUtil.SameKey(v, vUnchecked)) return false;
            return DxUtil.ToBool(v);
        }
        internal override BaseEdit CreateEditor() { return new CheckEdit(); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(); Items.Changed += delegate { OnChanged(); }; }
        public RadioGroupItemCollection Items { get; private set; }
        internal override BaseEdit CreateEditor() { return new RadioGroup(); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode mode;
        public PictureSizeMode SizeMode { get { return mode; } set { mode = value; OnChanged(); } }
        internal override BaseEdit CreateEditor() { return new PictureEdit(); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int min, max = 100, step = 10;
        public int Minimum { get { return min; } set { min = value; OnChanged(); } }
        public int Maximum { get { return max; } set { max = value; OnChanged(); } }
        public int Step { get { return step; } set { step = value; OnChanged(); } }
        public bool PercentView { get; set; }
        public bool ShowTitle { get; set; }
        internal override BaseEdit CreateEditor() { return new ProgressBarControl(); }
    }

    public class RepositoryItemCollection : IEnumerable
    {
        readonly List<RepositoryItem> items = new List<RepositoryItem>();
        public void AddRange(RepositoryItem[] list) { items.AddRange(list); }
        public int Add(RepositoryItem item) { items.Add(item); return items.Count - 1; }
        public int Count { get { return items.Count; } }
        public RepositoryItem this[int i] { get { return items[i]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}

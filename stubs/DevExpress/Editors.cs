// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms.
// This file: the XtraEditors editors. Each editor is a Control hosting one plain WinForms control
// (TextBox, ComboBox, DateTimePicker, NumericUpDown, CheckBox, RadioButtons, PictureBox, ProgressBar)
// and carries EditValue / EditValueChanged, so DataBindings.Add("EditValue", table, column) works.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        internal RepositoryItem props;
        internal Control inner;
        object editValue;
        internal int quiet, fromCode;          // quiet: display refresh in progress; fromCode: Text set by code
        internal bool modified;                // user change not yet written to the bindings
        internal bool changedSinceLoad;        // user change since the grid opened this editor
        RightToLeft rtl = RightToLeft.No;
        internal event EventHandler PopupClosed;

        public BaseEdit()
        {
            inner = CreateInner();
            inner.Dock = DockStyle.Fill;
            inner.RightToLeft = RightToLeft.No;
            Controls.Add(inner);
            SetStyle(ControlStyles.Selectable, false);   // tabbing goes straight to the inner control
            inner.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            inner.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            inner.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            inner.Click += delegate(object s, EventArgs e) { OnClick(e); };
            inner.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            inner.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
            inner.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
            inner.Leave += delegate { if (modified) CommitUser(); OnInnerLeave(); };
            SetProps(CreateItem());
        }
        protected override Size DefaultSize { get { return new Size(100, 20); } }
        protected override void OnTabStopChanged(EventArgs e) { base.OnTabStopChanged(e); inner.TabStop = TabStop; }
        internal virtual RepositoryItem CreateItem() { return new RepositoryItem(); }
        internal virtual Control CreateInner() { return new TextBox(); }
        internal virtual void OnInnerLeave() { }
        internal virtual void TypeChar(char c) { }
        internal virtual void DropDown() { }
        internal void RaisePopupClosed() { if (PopupClosed != null) PopupClosed(this, EventArgs.Empty); }

        internal void SetProps(RepositoryItem item)
        {
            if (props != null) props.Changed -= OnPropsChanged;
            props = item;
            props.Changed += OnPropsChanged;
            OnPropsChanged(null, null);
        }
        void OnPropsChanged(object s, EventArgs e)
        {
            quiet++;
            try { Apply(); } catch { } finally { quiet--; }
            RefreshDisplay();
        }
        internal virtual void Apply()
        {
            AppearanceObject ap = props.Appearance;
            if (!ap.BackColor.IsEmpty) inner.BackColor = ap.BackColor;
            if (!ap.ForeColor.IsEmpty) inner.ForeColor = ap.ForeColor;
            if (ap.Font != null) inner.Font = ap.Font;
        }
        internal bool ReadOnlyProp { get { return props != null && props.ReadOnly; } }
        public bool ShowToolTips { get; set; }

        // ---- value ----
        public object EditValue
        {
            get { return editValue; }
            set { SetValue(value, true, false); }
        }
        public event EventHandler EditValueChanged;

        internal void SetValue(object v, bool refresh, bool user)
        {
            v = Coerce(v);
            if (user) { modified = true; changedSinceLoad = true; }
            if (Equals(editValue, v)) { if (refresh) RefreshDisplay(); return; }
            object old = editValue;
            editValue = v;
            if (refresh) RefreshDisplay();
            OnValueChanged(old);
        }
        // Grid: show a cell value without raising events.
        internal void LoadValue(object v)
        {
            editValue = v; modified = false; changedSinceLoad = false;
            RefreshDisplay();
        }
        internal virtual object Coerce(object v) { return v; }
        internal void RefreshDisplay()
        {
            quiet++;
            try { ShowValue(editValue); } catch { } finally { quiet--; }
        }
        internal virtual void ShowValue(object v) { }
        internal virtual void OnValueChanged(object old)
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            if (props != null) props.RaiseEditValueChanged(this);
        }

        // Writes a user change into the data bound to EditValue (converted to the column type).
        internal void CommitUser()
        {
            modified = false;
            foreach (Binding b in DataBindings)
            {
                if (b.PropertyName != "EditValue") continue;
                BindingManagerBase bm = b.BindingManagerBase;
                if (bm == null || bm.Count == 0 || bm.Position < 0) continue;
                PropertyDescriptor pd = bm.GetItemProperties().Find(b.BindingMemberInfo.BindingField, true);
                if (pd == null || pd.IsReadOnly) continue;
                bool ok;
                object v = DxUtil.ToType(editValue, pd.PropertyType, out ok);
                if (!ok) continue;
                editValue = v;
                try
                {
                    object cur = bm.Current;
                    if (!Equals(pd.GetValue(cur), v)) pd.SetValue(cur, v);
                }
                catch { }
            }
        }

        public BindingManagerBase BindingManager
        {
            get { foreach (Binding b in DataBindings) return b.BindingManagerBase; return null; }
        }

        // ---- text / focus / alignment ----
        public override string Text
        {
            get { return inner == null ? base.Text : GetText(); }
            set { if (inner == null) base.Text = value; else SetText(value ?? ""); }
        }
        internal virtual string GetText() { return inner.Text; }
        internal virtual void SetText(string s)
        {
            fromCode++;
            try { inner.Text = s; } finally { fromCode--; }
        }
        public new bool Focus() { return inner.Focus(); }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (inner.CanFocus) inner.Focus();
        }
        // RightToLeft.Yes on numeric boxes means right-aligned numbers, not a mirrored control.
        public override RightToLeft RightToLeft
        {
            get { return rtl; }
            set { rtl = value; if (props != null) OnPropsChanged(null, null); }
        }
        internal HorizontalAlignment Align { get { return rtl == RightToLeft.Yes ? HorizontalAlignment.Right : HorizontalAlignment.Left; } }
    }

    public class TextEdit : BaseEdit
    {
        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)props; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemTextEdit(); }
        internal override Control CreateInner()
        {
            TextBox t = new TextBox();
            t.TextChanged += OnBoxTextChanged;
            t.KeyPress += OnBoxKeyPress;
            return t;
        }
        TextBox Box { get { return inner as TextBox; } }
        RepositoryItemTextEdit TP { get { return props as RepositoryItemTextEdit; } }

        void OnBoxTextChanged(object s, EventArgs e)
        {
            OnTextChanged(e);
            if (quiet > 0) return;
            SetValue(ParseText(Box.Text), false, fromCode == 0);
        }
        void OnBoxKeyPress(object s, KeyPressEventArgs e)
        {
            RepositoryItemTextEdit tp = TP;
            if (tp == null || char.IsControl(e.KeyChar)) return;
            if (tp.Mask.IsNumeric)
            {
                NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
                string c = e.KeyChar.ToString();
                if (!char.IsDigit(e.KeyChar) && c != nf.NumberDecimalSeparator && c != nf.NumberGroupSeparator && c != nf.NegativeSign)
                    e.Handled = true;
            }
            else if (tp.Mask.DigitsOnly && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }
        // Numeric mask: typed text becomes a decimal (null when empty).
        internal object ParseText(string s)
        {
            RepositoryItemTextEdit tp = TP;
            if (tp != null && tp.Mask.IsNumeric)
            {
                if (s.Trim().Length == 0) return null;
                decimal d;
                if (DxUtil.ToDec(s, out d)) return d;
            }
            return s;
        }
        internal override void ShowValue(object v)
        {
            if (Box == null) return;
            RepositoryItemTextEdit tp = TP;
            string text;
            if (DxUtil.IsNull(v)) text = "";
            else if (tp != null && tp.Mask.IsNumeric && tp.Mask.EditMask.Length > 0) text = DxUtil.Format(v, tp.Mask.EditMask);
            else text = DxUtil.Format(v, null);
            Box.Text = text;
        }
        internal override void Apply()
        {
            base.Apply();
            TextBox b = Box; RepositoryItemTextEdit tp = TP;
            if (b == null || tp == null) return;
            b.ReadOnly = tp.ReadOnly;
            b.MaxLength = tp.MaxLength > 0 && !tp.Mask.IsNumeric ? tp.MaxLength : 32767;
            b.TextAlign = Align;
        }
        internal override void OnInnerLeave()
        {
            RepositoryItemTextEdit tp = TP;
            if (tp != null && tp.Mask.IsNumeric) RefreshDisplay();
        }
        internal override void TypeChar(char c)
        {
            if (Box == null || Box.ReadOnly) return;
            Box.Text = c.ToString();
            Box.SelectionStart = Box.Text.Length;
        }
        public void SelectAll()
        {
            TextBoxBase b = inner as TextBoxBase;
            if (b != null) { b.SelectAll(); return; }
            ComboBox c = inner as ComboBox;
            if (c != null && c.DropDownStyle != ComboBoxStyle.DropDownList) c.SelectAll();
        }
    }

    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get { return props as RepositoryItemMemoEdit; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemMemoEdit(); }
        internal override Control CreateInner()
        {
            TextBox t = (TextBox)base.CreateInner();
            t.Multiline = true; t.AcceptsReturn = true; t.ScrollBars = ScrollBars.Vertical;
            return t;
        }
    }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit()
        {
            if (!(inner is TextBox)) return;
            Button b = new Button();
            b.Text = "..."; b.Dock = DockStyle.Right; b.Width = 24; b.TabStop = false;
            b.Click += delegate
            {
                EditorButtonCollection bs = Properties.Buttons;
                ButtonPressedEventArgs e = new ButtonPressedEventArgs(bs.Count > 0 ? bs[0] : new EditorButton());
                if (ButtonClick != null) ButtonClick(this, e);
            };
            Controls.Add(b);
        }
        public new RepositoryItemButtonEdit Properties { get { return props as RepositoryItemButtonEdit; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemButtonEdit(); }
        public event ButtonPressedEventHandler ButtonClick;
    }

    public class LookUpEdit : ButtonEdit
    {
        readonly List<object> keys = new List<object>();
        readonly List<object> rows = new List<object>();

        sealed class Entry
        {
            internal string Text;
            public override string ToString() { return Text; }
        }

        public new RepositoryItemLookUpEdit Properties { get { return props as RepositoryItemLookUpEdit; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemLookUpEdit(); }
        ComboBox Combo { get { return (ComboBox)inner; } }
        internal override Control CreateInner()
        {
            ComboBox c = new ComboBox();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.SelectedIndexChanged += delegate(object s, EventArgs e) { OnTextChanged(e); if (quiet == 0) Pick(); };
            c.DropDownClosed += delegate { if (quiet == 0) Closed(); };
            c.DrawItem += DrawItem;
            return c;
        }
        void Pick()
        {
            int i = Combo.SelectedIndex;
            if (i < 0 || i >= keys.Count) return;
            if (ReadOnlyProp) { RefreshDisplay(); return; }
            SetValue(keys[i], false, true);
        }
        void Closed()
        {
            Pick();
            RepositoryItemLookUpEdit p = Properties;
            CloseUpEventArgs e = new CloseUpEventArgs(DxUtil.IsNull(EditValue) ? DBNull.Value : EditValue);
            if (p != null) p.RaiseCloseUp(this, e);
            if (e.AcceptValue && !DxUtil.SameKey(e.Value, EditValue)) SetValue(e.Value, true, true);
            if (modified) CommitUser();
            RaisePopupClosed();
        }
        internal override void Apply()
        {
            base.Apply();
            RepositoryItemLookUpEdit p = Properties;
            ComboBox c = Combo;
            if (p == null) return;
            c.BeginUpdate();
            try
            {
                c.Items.Clear(); keys.Clear(); rows.Clear();
                System.Collections.IList list = p.List;
                if (list != null)
                    foreach (object item in list)
                    {
                        object d = DxUtil.Field(item, p.DisplayField);
                        keys.Add(p.KeyOf(item)); rows.Add(item);
                        Entry en = new Entry(); en.Text = DxUtil.IsNull(d) ? "" : d.ToString();
                        c.Items.Add(en);
                    }
            }
            finally { c.EndUpdate(); }
            List<LookUpColumnInfo> cols = VisibleColumns();
            c.DrawMode = cols.Count > 1 ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            int w = 0;
            foreach (LookUpColumnInfo ci in cols) w += Math.Max(ci.Width, 20);
            c.DropDownWidth = Math.Max(Math.Max(Width, 20), cols.Count > 1 ? w : 0);
            c.Enabled = !p.ReadOnly;
        }
        List<LookUpColumnInfo> VisibleColumns()
        {
            List<LookUpColumnInfo> res = new List<LookUpColumnInfo>();
            RepositoryItemLookUpEdit p = Properties;
            if (p != null) foreach (LookUpColumnInfo ci in p.Columns.Items) if (ci.Visible) res.Add(ci);
            return res;
        }
        // Multi-column drop-down list: one cell per LookUpColumnInfo.
        void DrawItem(object s, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= rows.Count) return;
            List<LookUpColumnInfo> cols = VisibleColumns();
            using (Brush br = new SolidBrush(e.ForeColor))
            {
                if ((e.State & DrawItemState.ComboBoxEdit) != 0 || cols.Count < 2)
                {
                    e.Graphics.DrawString(Combo.Items[e.Index].ToString(), e.Font, br, e.Bounds);
                    return;
                }
                int total = 0;
                foreach (LookUpColumnInfo ci in cols) total += Math.Max(ci.Width, 20);
                float x = e.Bounds.X;
                foreach (LookUpColumnInfo ci in cols)
                {
                    float w = (float)e.Bounds.Width * Math.Max(ci.Width, 20) / total;
                    object v = DxUtil.Field(rows[e.Index], ci.FieldName);
                    string t = DxUtil.Format(v, ci.FormatType != FormatType.None ? ci.FormatString : null);
                    e.Graphics.DrawString(t, e.Font, br, new RectangleF(x, e.Bounds.Y, w - 2, e.Bounds.Height));
                    x += w;
                }
            }
        }
        internal override void ShowValue(object v)
        {
            int idx = -1;
            for (int i = 0; i < keys.Count; i++) if (DxUtil.SameKey(keys[i], v)) { idx = i; break; }
            if (Combo.SelectedIndex != idx) Combo.SelectedIndex = idx;
        }
        internal override void DropDown() { try { Combo.DroppedDown = true; } catch { } }
        internal override void TypeChar(char c) { }
    }

    public class DateEdit : ButtonEdit
    {
        public new RepositoryItemDateEdit Properties { get { return props as RepositoryItemDateEdit; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemDateEdit(); }
        DateTimePicker Picker { get { return (DateTimePicker)inner; } }
        string Fmt { get { return (props != null ? props.DateFormat : null) ?? "dd/MM/yyyy"; } }
        string typed;   // text typed into an empty editor or over a grid cell, read on Enter or on leaving
        const string Separators = "/.-: ";   // what may stand between the typed numbers
        // A date editor gives the date alone; a time editor keeps its time.
        System.DateTime Picked { get { return props is RepositoryItemTimeEdit ? Picker.Value : Picker.Value.Date; } }
        internal override Control CreateInner()
        {
            DateTimePicker d = new DateTimePicker();
            d.Format = DateTimePickerFormat.Custom;
            d.CustomFormat = " ";
            d.ValueChanged += delegate
            {
                if (quiet > 0) return;
                if (ReadOnlyProp) { RefreshDisplay(); return; }
                typed = null;
                SetValue(Picked, false, true);
                d.CustomFormat = Fmt;
            };
            d.CloseUp += delegate
            {
                if (quiet > 0) return;
                if (!(EditValue is System.DateTime) && !ReadOnlyProp) SetValue(Picked, true, true);
                if (modified) CommitUser();
                RaisePopupClosed();
            };
            d.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Back && typed != null) { ShowTyped(typed.Length > 1 ? typed.Substring(0, typed.Length - 1) : null); e.Handled = true; }
                else if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && !ReadOnlyProp) { SetValue(null, true, true); e.Handled = true; }
                else if (e.KeyCode == Keys.Enter) EndTyping();
            };
            // The picker has no part to type into while it is empty: the typed text is kept here.
            d.KeyPress += delegate(object s, KeyPressEventArgs e) { if (typed != null || !(EditValue is System.DateTime)) TypeChar(e.KeyChar); };
            d.Leave += delegate { EndTyping(); };
            return d;
        }
        internal override void Apply()
        {
            base.Apply();
            Picker.Enabled = !ReadOnlyProp;
        }
        internal override void ShowValue(object v)
        {
            System.DateTime d;
            DateTimePicker p = Picker;
            typed = null;
            if (v is System.DateTime || (v is string && System.DateTime.TryParse((string)v, out d)))
            {
                d = v is System.DateTime ? (System.DateTime)v : System.DateTime.Parse((string)v);
                if (d < p.MinDate) d = p.MinDate;
                if (d > p.MaxDate) d = p.MaxDate;
                p.CustomFormat = Fmt;
                p.Value = d;
            }
            else p.CustomFormat = " ";
            p.Invalidate();   // a new format alone does not repaint the picker
        }
        internal override void TypeChar(char c)
        {
            if (!ReadOnlyProp && (char.IsDigit(c) || Separators.IndexOf(c) >= 0)) ShowTyped(typed + c);
        }
        void ShowTyped(string s)
        {
            typed = s;
            Picker.CustomFormat = s == null ? " " : "'" + s + "'";
            Picker.Invalidate();
        }
        void EndTyping()
        {
            if (typed != null) SetValue(ParseTyped(typed), true, true);
        }
        // The typed numbers in the order of the format's parts ("15/03/2021", "17:00"); a date needs
        // day, month and year, a time's missing parts are 0; null when they make no date.
        object ParseTyped(string s)
        {
            string[] nums = s.Split(Separators.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            System.DateTime b = Picker.Value;
            int[] parts = { b.Year, b.Month, b.Day, 0, 0, 0 };
            string order = "", keys = "yMdHms";
            foreach (char c in Fmt.Replace('h', 'H'))
                if (keys.IndexOf(c) >= 0 && order.IndexOf(c) < 0) order += c;
            if (nums.Length > order.Length) return null;
            for (int i = 0; i < order.Length; i++)
            {
                int k = keys.IndexOf(order[i]);
                if (i >= nums.Length) { if (k < 3) return null; continue; }
                if (!int.TryParse(nums[i], out parts[k])) return null;
            }
            try
            {
                return new System.DateTime(CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(parts[0]), parts[1], parts[2], parts[3], parts[4], parts[5]);
            }
            catch (ArgumentOutOfRangeException) { return null; }
        }
        internal override string GetText() { return EditValue is System.DateTime ? Picker.Text : ""; }
        internal override void SetText(string s)
        {
            System.DateTime d;
            if (System.DateTime.TryParse(s, out d)) EditValue = d; else EditValue = null;
        }
        // Null EditValue gives DateTime.MinValue, as the original control does.
        public System.DateTime DateTime
        {
            get { object v = EditValue; return v is System.DateTime ? (System.DateTime)v : System.DateTime.MinValue; }
            set { EditValue = value; }
        }
    }

    // In-place editor of RepositoryItemTimeEdit grid cells.
    internal sealed class TimeEditor : DateEdit
    {
        internal override RepositoryItem CreateItem() { return new RepositoryItemTimeEdit(); }
        internal override Control CreateInner()
        {
            DateTimePicker d = (DateTimePicker)base.CreateInner();
            d.ShowUpDown = true;
            return d;
        }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() { LoadValue(0m); }
        public new RepositoryItemSpinEdit Properties { get { return props as RepositoryItemSpinEdit; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemSpinEdit(); }
        NumericUpDown Nud { get { return (NumericUpDown)inner; } }
        internal override Control CreateInner()
        {
            NumericUpDown n = new NumericUpDown();
            n.Minimum = -999999999999m; n.Maximum = 999999999999m;
            n.ValueChanged += delegate
            {
                if (quiet > 0) return;
                if (ReadOnlyProp) { RefreshDisplay(); return; }
                SetValue(n.Value, false, true);
            };
            return n;
        }
        internal override void Apply()
        {
            base.Apply();
            RepositoryItemSpinEdit p = Properties;
            NumericUpDown n = Nud;
            if (p == null) return;
            n.DecimalPlaces = p.IsFloatValue ? 2 : 0;
            if (p.Limited)
            {
                n.Minimum = Math.Min(p.MinValue, p.MaxValue);
                n.Maximum = Math.Max(p.MinValue, p.MaxValue);
            }
            n.ReadOnly = p.ReadOnly;
            n.InterceptArrowKeys = !p.ReadOnly;
            n.TextAlign = Align;
        }
        internal override object Coerce(object v)
        {
            RepositoryItemSpinEdit p = props as RepositoryItemSpinEdit;
            decimal d;
            if (p != null && p.Limited && DxUtil.ToDec(v, out d))
            {
                decimal lo = Math.Min(p.MinValue, p.MaxValue), hi = Math.Max(p.MinValue, p.MaxValue);
                if (d < lo) return lo;
                if (d > hi) return hi;
            }
            return v;
        }
        internal override void ShowValue(object v)
        {
            decimal d;
            if (!DxUtil.ToDec(v, out d)) d = 0;
            NumericUpDown n = Nud;
            n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, d));
        }
        internal override string GetText() { return Nud.Text; }
        internal override void SetText(string s)
        {
            decimal d;
            if (DxUtil.ToDec(s, out d)) SetValue(d, true, false);
            else { fromCode++; try { Nud.Text = s; } finally { fromCode--; } }
        }
    }

    public class ComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemComboBox Properties { get { return props as RepositoryItemComboBox; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemComboBox(); }
        ComboBox Combo { get { return (ComboBox)inner; } }
        internal override Control CreateInner()
        {
            ComboBox c = new ComboBox();
            c.SelectedIndexChanged += delegate(object s, EventArgs e)
            {
                OnTextChanged(e);
                if (quiet > 0 || c.SelectedIndex < 0) return;
                if (ReadOnlyProp) { RefreshDisplay(); return; }
                SetValue(c.SelectedItem, false, true);
                CommitUser();
            };
            c.TextChanged += delegate
            {
                if (quiet > 0 || c.DropDownStyle == ComboBoxStyle.DropDownList || c.SelectedIndex >= 0) return;
                SetValue(c.Text, false, fromCode == 0);
            };
            return c;
        }
        internal override void Apply()
        {
            base.Apply();
            RepositoryItemComboBox p = Properties;
            if (p == null) return;
            ComboBox c = Combo;
            c.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            c.Items.Clear();
            foreach (object o in p.Items.Items) c.Items.Add(o);
            c.Enabled = !p.ReadOnly;
        }
        internal override void ShowValue(object v)
        {
            ComboBox c = Combo;
            int idx = -1;
            for (int i = 0; i < c.Items.Count; i++) if (DxUtil.SameKey(c.Items[i], v)) { idx = i; break; }
            c.SelectedIndex = idx;
            if (idx < 0 && c.DropDownStyle != ComboBoxStyle.DropDownList) c.Text = DxUtil.IsNull(v) ? "" : v.ToString();
        }
    }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit() { LoadValue(false); }
        public RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)props; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemCheckEdit(); }
        CheckBox Box { get { return (CheckBox)inner; } }
        internal override Control CreateInner()
        {
            CheckBox c = new CheckBox();
            c.AutoCheck = false;
            c.Click += delegate { Toggle(); };
            return c;
        }
        void Toggle()
        {
            RepositoryItemCheckEdit p = Properties;
            if (p.ReadOnly || (p.CheckStyle == CheckStyles.Radio && Checked)) return;
            SetValue(Checked ? p.ValueUnchecked : p.ValueChecked, true, true);
            CommitUser();
        }
        public bool Checked
        {
            get { return Properties.IsChecked(EditValue); }
            set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        }
        public System.Windows.Forms.CheckState CheckState
        {
            get { return Checked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; }
            set { Checked = value == System.Windows.Forms.CheckState.Checked; }
        }
        public event EventHandler CheckedChanged;
        internal override void OnValueChanged(object old)
        {
            RepositoryItemCheckEdit p = Properties;
            bool was = p.IsChecked(old), now = p.IsChecked(EditValue);
            // CheckEdits sharing a RadioGroupIndex on one parent are mutually exclusive.
            if (now && !was && p.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                {
                    CheckEdit ce = c as CheckEdit;
                    if (ce != null && ce != this && ce.Properties.RadioGroupIndex == p.RadioGroupIndex && ce.Checked) ce.Checked = false;
                }
            base.OnValueChanged(old);
            if (was != now && CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }
        internal override void Apply()
        {
            base.Apply();
            Box.Text = Properties.Caption;
        }
        internal override void ShowValue(object v) { Box.Checked = Properties.IsChecked(v); }
        internal override void SetText(string s) { Properties.Caption = s; }
    }

    public class RadioGroup : BaseEdit
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        public RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)props; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemRadioGroup(); }
        internal override Control CreateInner()
        {
            Panel p = new Panel();
            p.Resize += delegate { LayoutButtons(); };
            return p;
        }
        internal override void Apply()
        {
            base.Apply();
            inner.Controls.Clear(); buttons.Clear();
            List<RadioGroupItem> items = Properties.Items.Items;
            for (int i = 0; i < items.Count; i++)
            {
                RadioButton rb = new RadioButton();
                rb.Text = items[i].Description; rb.AutoCheck = false;
                int idx = i;
                rb.Click += delegate { if (!ReadOnlyProp) { SetValue(Properties.Items[idx].Value, true, true); CommitUser(); } };
                buttons.Add(rb); inner.Controls.Add(rb);
            }
            LayoutButtons();
        }
        void LayoutButtons()
        {
            int n = buttons.Count;
            if (n == 0) return;
            int w = Math.Max(1, inner.ClientSize.Width / n);
            for (int i = 0; i < n; i++) buttons[i].SetBounds(i * w + 2, 0, w - 2, Math.Max(16, inner.ClientSize.Height));
        }
        internal override void ShowValue(object v)
        {
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = DxUtil.SameKey(Properties.Items[i].Value, v);
        }
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++) if (DxUtil.SameKey(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }
    }

    public class PictureEdit : BaseEdit
    {
        public RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)props; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemPictureEdit(); }
        PictureBox Pic { get { return (PictureBox)inner; } }
        internal override Control CreateInner() { return new PictureBox(); }
        internal override void Apply()
        {
            base.Apply();
            PictureSizeMode m = Properties.SizeMode;
            Pic.SizeMode = m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : m == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
        }
        // Setting Image stores its bytes in EditValue and in the bound column.
        public Image Image
        {
            get { return Pic.Image; }
            set
            {
                quiet++;
                try { Pic.Image = value; } finally { quiet--; }
                SetValue(value == null ? null : (object)ToBytes(value), false, true);
                CommitUser();
            }
        }
        static byte[] ToBytes(Image img)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ImageFormat f = img.RawFormat;
                try
                {
                    if (f == null || f.Guid == ImageFormat.MemoryBmp.Guid) f = ImageFormat.Png;
                    img.Save(ms, f);
                }
                catch { ms.SetLength(0); img.Save(ms, ImageFormat.Png); }
                return ms.ToArray();
            }
        }
        internal override void ShowValue(object v)
        {
            Image img = v as Image;
            byte[] b = v as byte[];
            if (img == null && b != null && b.Length > 0)
                try { img = Image.FromStream(new MemoryStream(b)); } catch { img = null; }
            Pic.Image = img;
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl() { LoadValue(0); }
        public RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)props; } }
        internal override RepositoryItem CreateItem() { return new RepositoryItemProgressBar(); }
        ProgressBar Bar { get { return (ProgressBar)inner; } }
        internal override Control CreateInner() { return new ProgressBar(); }
        internal override void Apply()
        {
            base.Apply();
            RepositoryItemProgressBar p = Properties;
            int lo = Math.Max(0, Math.Min(p.Minimum, p.Maximum)), hi = Math.Max(lo, Math.Max(p.Minimum, p.Maximum));
            Bar.Minimum = 0; Bar.Maximum = hi; Bar.Minimum = lo;
            Bar.Step = p.Step;
        }
        internal override object Coerce(object v)
        {
            decimal d;
            if (!DxUtil.ToDec(v, out d)) d = 0;
            return (int)Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, d));
        }
        internal override void ShowValue(object v)
        {
            decimal d;
            if (!DxUtil.ToDec(v, out d)) d = 0;
            Bar.Value = (int)Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, d));
        }
        public int Position
        {
            get { return (int)Coerce(EditValue); }
            set { EditValue = value; }
        }
        public void Increment(int val) { Position = Position + val; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate
            {
                if (Appearance.Font != null) Font = Appearance.Font;
                if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
                if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            };
            LookAndFeel = new UserLookAndFeel();
        }
        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}

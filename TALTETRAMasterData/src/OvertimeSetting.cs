/*
 * A Windows Forms master-data screen for editing two tables side by side: overtime settings, keyed
 * by OTKind, and overtime deduction times, keyed by DeductedID. InitializeData runs myInit, which
 * loads four tables through stored procedures, binds two of them to the grids and two to lookup
 * editors, and then attaches change handlers that set the base DirtyData flag. The plus and minus
 * buttons add or mark rows as deleted only in the in-memory DataTables. Commit sends every pending
 * change of both tables inside one database transaction and then reloads everything, while OnReset
 * discards pending edits with RejectChanges.
 */
namespace TALTETRA.MasterData
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using TALTETRA.Common;
    using TALTETRA.Component;
    using TALTETRA.Component.Framework;
    using TALTETRA.Component.Framework.Base;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Relies on CCommonForm for DBEngine, UserID, DirtyData and the framework command buttons that
    /// InitializeComponent restyles.
    /// </summary>
    public class OvertimeSetting : CCommonForm
    {
        private IContainer components = null;
        protected const string DayType = "DayType";
        private Button btnDeductionAdd;
        private Button btnDeductionDel;
        private Button btnOvertimeAdd;
        private Button btnOvertimeDelete;
        private GroupBox grbDeductionTime;
        private GroupBox grbOvertimeSetting;
        private DevExpress.XtraGrid.Columns.GridColumn colDayType;
        private DevExpress.XtraGrid.Columns.GridColumn colDeductedEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colDeductedID;
        private DevExpress.XtraGrid.Columns.GridColumn colDeductedStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDeductedValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDescriptionDeduc;
        private DevExpress.XtraGrid.Columns.GridColumn colOTKind;
        private DevExpress.XtraGrid.Columns.GridColumn colOvFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colOvTo;
        private DevExpress.XtraGrid.Columns.GridColumn colOvValue;
        private DevExpress.XtraGrid.Columns.GridColumn colShiftID;
        protected const string DeductedEnd = "DeductedEnd";
        protected const string DeductedID = "DeductedID";
        protected const string DeductedStart = "DeductedStart";
        protected const string DeductedValue = "DeductedValue";
        protected const string Description = "Description";
        private GridControl grdDeductionTime;
        private GridControl grdOvertimeSetting;
        private GridView grvDeductionTime;
        private GridView grvOvertimeSetting;
        /// <summary>
        /// Lookup source for the day type editor (rpeOTKindList): each row supplies HolidayStatusID
        /// as the stored value and HolidayDescription as the text shown.
        /// </summary>
        private DataTable m_dtHolidayStatus;
        /// <summary>
        /// Deduction rows shown in grdDeductionTime. myInit replaces this table with a newly loaded
        /// one, so any reference kept to the old instance goes stale after a save.
        /// </summary>
        private DataTable m_dtOTDeductedTime;
        /// <summary>
        /// Overtime rows shown in grdOvertimeSetting. Like the deduction table, it is replaced by a
        /// new instance on every myInit.
        /// </summary>
        private DataTable m_dtOvertimeSetting;
        /// <summary>
        /// Lookup source for rpeShiftList, mapping ShiftID to the ShiftName shown in the deduction
        /// grid.
        /// </summary>
        private DataTable m_dtShift;
        protected const string MiDeductedEnd = "MiDeductedEnd";
        protected const string MiDeductedStart = "MiDeductedStart";
        protected const string OTKind = "OTKind";
        protected const string OvFrom = "OvFrom";
        protected const string OvTo = "OvTo";
        protected const string OvValue = "OvValue";
        /// <summary>
        /// Time editor with an HH:mm:ss mask for DeductedStart. rpeDeductTo does the same for
        /// DeductedEnd.
        /// </summary>
        private RepositoryItemTimeEdit rpeDeductFrom;
        private RepositoryItemTimeEdit rpeDeductTo;
        /// <summary>
        /// Despite its name, this lookup is the editor of the DayType column, not of OTKind.
        /// </summary>
        private RepositoryItemLookUpEdit rpeOTKindList;
        private RepositoryItemLookUpEdit rpeShiftList;
        /// <summary>
        /// HH:mm:ss time editors for OvTo (rpeWorkEnd) and OvFrom (rpeWorkStart).
        /// </summary>
        private RepositoryItemTimeEdit rpeWorkEnd;
        private RepositoryItemTimeEdit rpeWorkStart;
        protected const string ShiftID = "ShiftID";

        public OvertimeSetting()
        {
            // Labels are loaded after InitializeComponent because the controls must exist before
            // their captions can be replaced.
            this.InitializeComponent();
            // The collection is copied into a local variable because C# cannot pass a property
            // such as Controls by ref.
            Control.ControlCollection controls = base.Controls;
            UIMessage.LoadLableName(ref controls);
        }

        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container. The base class then releases
            // its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The framework Add, Delete and Export buttons are hidden, because each
        /// grid has its own plus and minus buttons. colOTKind and colDeductedID get no
        /// VisibleIndex, so the key columns stay bound but are not shown. No data is bound here;
        /// binding happens in bindingData.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdOvertimeSetting = new GridControl();
            this.grvOvertimeSetting = new GridView();
            this.colOTKind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDayType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeOTKindList = new RepositoryItemLookUpEdit();
            this.colOvFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOvTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeWorkEnd = new RepositoryItemTimeEdit();
            this.colOvValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeWorkStart = new RepositoryItemTimeEdit();
            this.grbOvertimeSetting = new GroupBox();
            this.btnOvertimeDelete = new Button();
            this.btnOvertimeAdd = new Button();
            this.grbDeductionTime = new GroupBox();
            this.btnDeductionDel = new Button();
            this.btnDeductionAdd = new Button();
            this.grdDeductionTime = new GridControl();
            this.grvDeductionTime = new GridView();
            this.colDeductedID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShiftID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeShiftList = new RepositoryItemLookUpEdit();
            this.colDeductedStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeDeductFrom = new RepositoryItemTimeEdit();
            this.colDeductedEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeDeductTo = new RepositoryItemTimeEdit();
            this.colDeductedValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescriptionDeduc = new DevExpress.XtraGrid.Columns.GridColumn();
            base.pnlFWCommand.SuspendLayout();
            base.pnlFWClose.SuspendLayout();
            this.grdOvertimeSetting.BeginInit();
            this.grvOvertimeSetting.BeginInit();
            this.rpeOTKindList.BeginInit();
            this.rpeWorkEnd.BeginInit();
            this.rpeWorkStart.BeginInit();
            this.grbOvertimeSetting.SuspendLayout();
            this.grbDeductionTime.SuspendLayout();
            this.grdDeductionTime.BeginInit();
            this.grvDeductionTime.BeginInit();
            this.rpeShiftList.BeginInit();
            this.rpeDeductFrom.BeginInit();
            this.rpeDeductTo.BeginInit();
            base.SuspendLayout();
            base.btnFWDelete.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            base.btnFWDelete.Appearance.ForeColor = Color.MidnightBlue;
            base.btnFWDelete.Appearance.Options.UseFont = true;
            base.btnFWDelete.Appearance.Options.UseForeColor = true;
            base.btnFWDelete.LookAndFeel.SkinName = "Blue";
            base.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWDelete.Visible = false;
            base.btnFWSave.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            base.btnFWSave.Appearance.ForeColor = Color.MidnightBlue;
            base.btnFWSave.Appearance.Options.UseFont = true;
            base.btnFWSave.Appearance.Options.UseForeColor = true;
            base.btnFWSave.Location = new Point(4, 6);
            base.btnFWSave.LookAndFeel.SkinName = "Blue";
            base.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            base.btnFWAdd.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            base.btnFWAdd.Appearance.ForeColor = Color.MidnightBlue;
            base.btnFWAdd.Appearance.Options.UseFont = true;
            base.btnFWAdd.Appearance.Options.UseForeColor = true;
            base.btnFWAdd.LookAndFeel.SkinName = "Blue";
            base.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            base.btnFWClose.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            base.btnFWClose.Appearance.ForeColor = SystemColors.MenuText;
            base.btnFWClose.Appearance.Options.UseFont = true;
            base.btnFWClose.Appearance.Options.UseForeColor = true;
            base.btnFWClose.LookAndFeel.SkinName = "Blue";
            base.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            base.btnFWReset.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            base.btnFWReset.Appearance.ForeColor = Color.MidnightBlue;
            base.btnFWReset.Appearance.Options.UseFont = true;
            base.btnFWReset.Appearance.Options.UseForeColor = true;
            base.btnFWReset.Location = new Point(0x54, 6);
            base.btnFWReset.LookAndFeel.SkinName = "Blue";
            base.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            base.btnExport.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            base.btnExport.Appearance.ForeColor = Color.MidnightBlue;
            base.btnExport.Appearance.Options.UseFont = true;
            base.btnExport.Appearance.Options.UseForeColor = true;
            base.btnExport.Location = new Point(0xa5, 6);
            base.btnExport.LookAndFeel.SkinName = "Blue";
            base.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExport.Visible = false;
            this.grdOvertimeSetting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdOvertimeSetting.EmbeddedNavigator.Name = "";
            this.grdOvertimeSetting.FormsUseDefaultLookAndFeel = false;
            this.grdOvertimeSetting.Location = new Point(5, 13);
            this.grdOvertimeSetting.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdOvertimeSetting.MainView = this.grvOvertimeSetting;
            this.grdOvertimeSetting.Name = "grdOvertimeSetting";
            this.grdOvertimeSetting.RepositoryItems.AddRange(new RepositoryItem[] { this.rpeWorkEnd, this.rpeOTKindList, this.rpeWorkStart });
            this.grdOvertimeSetting.Size = new Size(720, 0x101);
            this.grdOvertimeSetting.TabIndex = 0x37;
            this.grdOvertimeSetting.ViewCollection.AddRange(new BaseView[] { this.grvOvertimeSetting });
            this.grvOvertimeSetting.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colOTKind, this.colDayType, this.colOvFrom, this.colOvTo, this.colOvValue, this.colDescription });
            this.grvOvertimeSetting.GridControl = this.grdOvertimeSetting;
            this.grvOvertimeSetting.Name = "grvOvertimeSetting";
            this.grvOvertimeSetting.OptionsSelection.MultiSelect = true;
            this.grvOvertimeSetting.OptionsView.ColumnAutoWidth = false;
            this.grvOvertimeSetting.OptionsView.ShowGroupPanel = false;
            this.colOTKind.Caption = "OTKind";
            this.colOTKind.FieldName = "OTKind";
            this.colOTKind.Name = "colOTKind";
            this.colOTKind.Width = 0x89;
            this.colDayType.Caption = "DayType";
            this.colDayType.ColumnEdit = this.rpeOTKindList;
            this.colDayType.FieldName = "DayType";
            this.colDayType.Name = "colDayType";
            this.colDayType.Visible = true;
            this.colDayType.VisibleIndex = 0;
            this.colDayType.Width = 140;
            this.rpeOTKindList.AutoHeight = false;
            this.rpeOTKindList.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.rpeOTKindList.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("HolidayDescription", "Day type", 20, FormatType.None, "", true, HorzAlignment.Default, ColumnSortOrder.None) });
            this.rpeOTKindList.DisplayMember = "HolidayDescription";
            this.rpeOTKindList.Name = "rpeOTKindList";
            this.rpeOTKindList.ValueMember = "HolidayStatusID";
            this.colOvFrom.Caption = "OvFrom";
            this.colOvFrom.ColumnEdit = this.rpeWorkStart;
            this.colOvFrom.FieldName = "OvFrom";
            this.colOvFrom.Name = "colOvFrom";
            this.colOvFrom.Visible = true;
            this.colOvFrom.VisibleIndex = 1;
            this.colOvFrom.Width = 0x63;
            this.colOvTo.Caption = "OvTo";
            this.colOvTo.ColumnEdit = this.rpeWorkEnd;
            this.colOvTo.FieldName = "OvTo";
            this.colOvTo.Name = "colOvTo";
            this.colOvTo.Visible = true;
            this.colOvTo.VisibleIndex = 2;
            this.colOvTo.Width = 0x63;
            this.rpeWorkEnd.AutoHeight = false;
            this.rpeWorkEnd.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.rpeWorkEnd.Mask.EditMask = "HH:mm:ss";
            this.rpeWorkEnd.Mask.UseMaskAsDisplayFormat = true;
            this.rpeWorkEnd.Name = "rpeWorkEnd";
            this.colOvValue.Caption = "OvValue";
            this.colOvValue.FieldName = "OvValue";
            this.colOvValue.Name = "colOvValue";
            this.colOvValue.Visible = true;
            this.colOvValue.VisibleIndex = 3;
            this.colOvValue.Width = 90;
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 0x1af;
            this.rpeWorkStart.AutoHeight = false;
            this.rpeWorkStart.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.rpeWorkStart.Mask.EditMask = "HH:mm:ss";
            this.rpeWorkStart.Mask.UseMaskAsDisplayFormat = true;
            this.rpeWorkStart.Name = "rpeWorkStart";
            this.grbOvertimeSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.grbOvertimeSetting.Controls.Add(this.btnOvertimeDelete);
            this.grbOvertimeSetting.Controls.Add(this.btnOvertimeAdd);
            this.grbOvertimeSetting.Controls.Add(this.grdOvertimeSetting);
            this.grbOvertimeSetting.Location = new Point(4, -1);
            this.grbOvertimeSetting.Name = "grbOvertimeSetting";
            this.grbOvertimeSetting.Size = new Size(0x313, 0x114);
            this.grbOvertimeSetting.TabIndex = 0x38;
            this.grbOvertimeSetting.TabStop = false;
            this.grbOvertimeSetting.Text = "Overtime setting";
            this.btnOvertimeDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOvertimeDelete.BackColor = Color.AliceBlue;
            this.btnOvertimeDelete.FlatStyle = FlatStyle.Popup;
            this.btnOvertimeDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.btnOvertimeDelete.ForeColor = Color.MidnightBlue;
            this.btnOvertimeDelete.ImeMode = ImeMode.NoControl;
            this.btnOvertimeDelete.Location = new Point(0x2db, 0xf6);
            this.btnOvertimeDelete.Name = "btnOvertimeDelete";
            this.btnOvertimeDelete.Size = new Size(50, 0x18);
            this.btnOvertimeDelete.TabIndex = 0x39;
            this.btnOvertimeDelete.Text = "-";
            this.btnOvertimeDelete.UseVisualStyleBackColor = false;
            this.btnOvertimeDelete.Click += new EventHandler(this.btnOvertimeDelete_Click);
            this.btnOvertimeAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOvertimeAdd.BackColor = Color.AliceBlue;
            this.btnOvertimeAdd.FlatStyle = FlatStyle.Popup;
            this.btnOvertimeAdd.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.btnOvertimeAdd.ForeColor = Color.MidnightBlue;
            this.btnOvertimeAdd.ImeMode = ImeMode.NoControl;
            this.btnOvertimeAdd.Location = new Point(0x2db, 0xda);
            this.btnOvertimeAdd.Name = "btnOvertimeAdd";
            this.btnOvertimeAdd.Size = new Size(50, 0x18);
            this.btnOvertimeAdd.TabIndex = 0x38;
            this.btnOvertimeAdd.Text = "+";
            this.btnOvertimeAdd.UseVisualStyleBackColor = false;
            this.btnOvertimeAdd.Click += new EventHandler(this.btnOvertimeAdd_Click);
            this.grbDeductionTime.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.grbDeductionTime.Controls.Add(this.btnDeductionDel);
            this.grbDeductionTime.Controls.Add(this.btnDeductionAdd);
            this.grbDeductionTime.Controls.Add(this.grdDeductionTime);
            this.grbDeductionTime.Location = new Point(4, 0x116);
            this.grbDeductionTime.Name = "grbDeductionTime";
            this.grbDeductionTime.Size = new Size(0x313, 0xdd);
            this.grbDeductionTime.TabIndex = 0x38;
            this.grbDeductionTime.TabStop = false;
            this.grbDeductionTime.Text = "Deduction time";
            this.btnDeductionDel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDeductionDel.BackColor = Color.AliceBlue;
            this.btnDeductionDel.FlatStyle = FlatStyle.Popup;
            this.btnDeductionDel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.btnDeductionDel.ForeColor = Color.MidnightBlue;
            this.btnDeductionDel.ImeMode = ImeMode.NoControl;
            this.btnDeductionDel.Location = new Point(0x2db, 0xbf);
            this.btnDeductionDel.Name = "btnDeductionDel";
            this.btnDeductionDel.Size = new Size(50, 0x18);
            this.btnDeductionDel.TabIndex = 0x39;
            this.btnDeductionDel.Text = "-";
            this.btnDeductionDel.UseVisualStyleBackColor = false;
            this.btnDeductionDel.Click += new EventHandler(this.btnDeductionDel_Click);
            this.btnDeductionAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDeductionAdd.BackColor = Color.AliceBlue;
            this.btnDeductionAdd.FlatStyle = FlatStyle.Popup;
            this.btnDeductionAdd.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            this.btnDeductionAdd.ForeColor = Color.MidnightBlue;
            this.btnDeductionAdd.ImeMode = ImeMode.NoControl;
            this.btnDeductionAdd.Location = new Point(0x2db, 0xa3);
            this.btnDeductionAdd.Name = "btnDeductionAdd";
            this.btnDeductionAdd.Size = new Size(50, 0x18);
            this.btnDeductionAdd.TabIndex = 0x38;
            this.btnDeductionAdd.Text = "+";
            this.btnDeductionAdd.UseVisualStyleBackColor = false;
            this.btnDeductionAdd.Click += new EventHandler(this.btnDeductionAdd_Click);
            this.grdDeductionTime.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.grdDeductionTime.EmbeddedNavigator.Name = "";
            this.grdDeductionTime.FormsUseDefaultLookAndFeel = false;
            this.grdDeductionTime.Location = new Point(5, 13);
            this.grdDeductionTime.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDeductionTime.MainView = this.grvDeductionTime;
            this.grdDeductionTime.Name = "grdDeductionTime";
            this.grdDeductionTime.RepositoryItems.AddRange(new RepositoryItem[] { this.rpeShiftList, this.rpeDeductFrom, this.rpeDeductTo });
            this.grdDeductionTime.Size = new Size(720, 0xca);
            this.grdDeductionTime.TabIndex = 0x37;
            this.grdDeductionTime.ViewCollection.AddRange(new BaseView[] { this.grvDeductionTime });
            this.grvDeductionTime.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colDeductedID, this.colShiftID, this.colDeductedStart, this.colDeductedEnd, this.colDeductedValue, this.colDescriptionDeduc });
            this.grvDeductionTime.GridControl = this.grdDeductionTime;
            this.grvDeductionTime.Name = "grvDeductionTime";
            this.grvDeductionTime.OptionsSelection.MultiSelect = true;
            this.grvDeductionTime.OptionsView.ColumnAutoWidth = false;
            this.grvDeductionTime.OptionsView.ShowGroupPanel = false;
            this.colDeductedID.Caption = "DeductedID";
            this.colDeductedID.FieldName = "DeductedID";
            this.colDeductedID.Name = "colDeductedID";
            this.colShiftID.Caption = "ShiftID";
            this.colShiftID.ColumnEdit = this.rpeShiftList;
            this.colShiftID.FieldName = "ShiftID";
            this.colShiftID.Name = "colShiftID";
            this.colShiftID.Visible = true;
            this.colShiftID.VisibleIndex = 0;
            this.colShiftID.Width = 0x7b;
            this.rpeShiftList.AutoHeight = false;
            this.rpeShiftList.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.rpeShiftList.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("ShiftName", "ShiftName", 20, FormatType.None, "", true, HorzAlignment.Default, ColumnSortOrder.None) });
            this.rpeShiftList.DisplayMember = "ShiftName";
            this.rpeShiftList.Name = "rpeShiftList";
            this.rpeShiftList.ValueMember = "ShiftID";
            this.colDeductedStart.Caption = "DeductedStart";
            this.colDeductedStart.ColumnEdit = this.rpeDeductFrom;
            this.colDeductedStart.FieldName = "DeductedStart";
            this.colDeductedStart.Name = "colDeductedStart";
            this.colDeductedStart.Visible = true;
            this.colDeductedStart.VisibleIndex = 1;
            this.rpeDeductFrom.AutoHeight = false;
            this.rpeDeductFrom.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.rpeDeductFrom.Mask.EditMask = "HH:mm:ss";
            this.rpeDeductFrom.Mask.UseMaskAsDisplayFormat = true;
            this.rpeDeductFrom.Name = "rpeDeductFrom";
            this.colDeductedEnd.Caption = "DeductedEnd";
            this.colDeductedEnd.ColumnEdit = this.rpeDeductTo;
            this.colDeductedEnd.FieldName = "DeductedEnd";
            this.colDeductedEnd.Name = "colDeductedEnd";
            this.colDeductedEnd.Visible = true;
            this.colDeductedEnd.VisibleIndex = 2;
            this.rpeDeductTo.AutoHeight = false;
            this.rpeDeductTo.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.rpeDeductTo.Mask.EditMask = "HH:mm:ss";
            this.rpeDeductTo.Mask.UseMaskAsDisplayFormat = true;
            this.rpeDeductTo.Name = "rpeDeductTo";
            this.colDeductedValue.Caption = "DeductedValue";
            this.colDeductedValue.FieldName = "DeductedValue";
            this.colDeductedValue.Name = "colDeductedValue";
            this.colDeductedValue.Visible = true;
            this.colDeductedValue.VisibleIndex = 3;
            this.colDeductedValue.Width = 0x65;
            this.colDescriptionDeduc.Caption = "Description";
            this.colDescriptionDeduc.FieldName = "Description";
            this.colDescriptionDeduc.Name = "colDescriptionDeduc";
            this.colDescriptionDeduc.Visible = true;
            this.colDescriptionDeduc.VisibleIndex = 4;
            this.colDescriptionDeduc.Width = 0x13b;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x31a, 0x221);
            base.Controls.Add(this.grbDeductionTime);
            base.Controls.Add(this.grbOvertimeSetting);
            base.Name = "OvertimeSetting";
            this.Text = "OvertimeSetting";
            base.Controls.SetChildIndex(base.lblFWDecorateingLine, 0);
            base.Controls.SetChildIndex(base.pnlFWCommand, 0);
            base.Controls.SetChildIndex(this.grbOvertimeSetting, 0);
            base.Controls.SetChildIndex(this.grbDeductionTime, 0);
            base.pnlFWCommand.ResumeLayout(false);
            base.pnlFWClose.ResumeLayout(false);
            this.grdOvertimeSetting.EndInit();
            this.grvOvertimeSetting.EndInit();
            this.rpeOTKindList.EndInit();
            this.rpeWorkEnd.EndInit();
            this.rpeWorkStart.EndInit();
            this.grbOvertimeSetting.ResumeLayout(false);
            this.grbDeductionTime.ResumeLayout(false);
            this.grdDeductionTime.EndInit();
            this.grvDeductionTime.EndInit();
            this.rpeShiftList.EndInit();
            this.rpeDeductFrom.EndInit();
            this.rpeDeductTo.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Loads and binds both tables. It returns false after showing the error when loading
        /// fails, so the caller can tell the screen did not initialize.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                // Any stored procedure failure inside the load, bind or register steps lands in
                // the catch below.
                this.myInit();
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, base.Name + ".InitializeData()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads both editable tables and the two lookup sources, shifts and holiday statuses, from
        /// stored procedures.
        /// </summary>
        private void loadData()
        {
            // Each list procedure is called with an empty parameter array, so the whole table is
            // returned with no filter.
            this.m_dtOvertimeSetting = base.DBEngine.execReturnDataTable("MD_OvertimeSetting_List", new object[0]);
            this.m_dtOTDeductedTime = base.DBEngine.execReturnDataTable("MD_OverTimeDeducted_List", new object[0]);
            this.m_dtShift = base.DBEngine.execReturnDataTable("MD_WorkingShift_List", new object[0]);
            this.m_dtHolidayStatus = base.DBEngine.execReturnDataTable("MD_HolidayStatus_List", new object[0]);
        }

        /// <summary>
        /// The lookup editors map HolidayStatusID to DayType and ShiftID to ShiftID, so their
        /// tables are bound as sources next to the grid data.
        /// </summary>
        private void bindingData()
        {
            this.grdOvertimeSetting.DataSource = this.m_dtOvertimeSetting;
            this.grdDeductionTime.DataSource = this.m_dtOTDeductedTime;
            // Binding the lookups after the grids is harmless, because the editors resolve display
            // text whenever a cell is painted.
            this.rpeOTKindList.DataSource = this.m_dtHolidayStatus;
            this.rpeShiftList.DataSource = this.m_dtShift;
        }

        /// <summary>
        /// Handlers are attached after loading and binding, so filling the tables does not mark the
        /// form dirty.
        /// </summary>
        private void registerEvent()
        {
            // Each myInit creates new tables, so these handlers go onto the fresh instances and
            // not onto the ones bound before a save.
            this.m_dtOvertimeSetting.ColumnChanged += new DataColumnChangeEventHandler(this.m_dtOvertimeSetting_ColumnChanged);
            this.m_dtOvertimeSetting.RowChanged += new DataRowChangeEventHandler(this.m_dtOvertimeSetting_RowChanged);
            this.m_dtOTDeductedTime.ColumnChanged += new DataColumnChangeEventHandler(this.m_dtOTDeductedTime_ColumnChanged);
            this.m_dtOTDeductedTime.RowChanged += new DataRowChangeEventHandler(this.m_dtOTDeductedTime_RowChanged);
        }

        /// <summary>
        /// Any cell change marks the form dirty so Reset and Close know there are unsaved edits.
        /// </summary>
        private void m_dtOvertimeSetting_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            base.DirtyData = true;
        }

        /// <summary>
        /// RowChanged also fires for added rows and during AcceptChanges and RejectChanges. That is
        /// why Commit and OnReset clear DirtyData only after those calls.
        /// </summary>
        private void m_dtOvertimeSetting_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            base.DirtyData = true;
        }

        private void m_dtOTDeductedTime_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            base.DirtyData = true;
        }

        private void m_dtOTDeductedTime_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            base.DirtyData = true;
        }

        /// <summary>
        /// Uses the parameter as the window title. A null parameter throws here, and the error is
        /// shown instead of propagating.
        /// </summary>
        public override void SetData(object objParam)
        {
            try
            {
                // Any object works. Its ToString result becomes the caption.
                this.Text = objParam.ToString();
            }
            catch (Exception exception)
            {
                // The error is only shown. SetData has no return value, so the caller cannot tell
                // that it failed.
                Helper.ShowException(exception, base.Name + ".SetData()");
            }
        }

        /// <summary>
        /// Saves both grids in one database transaction. Returns false after showing the error when
        /// anything fails; on success it shows the saved message and clears DirtyData.
        /// </summary>
        public override bool Commit()
        {
            try
            {
                // The wait cursor is reset on both paths: near the end of the try on success, and
                // in the outer catch on failure.
                base.Cursor = Cursors.WaitCursor;
                // Closing the editor and updating the current row push a half-typed cell into the
                // DataTable, so RowState below reflects what the user sees.
                this.grvDeductionTime.CloseEditor();
                this.grvDeductionTime.UpdateCurrentRow();
                // BeginUpdate stops repainting while rows change state. Each grid's EndUpdate is
                // reached on both the success path and the rollback path.
                this.grvDeductionTime.BeginUpdate();
                this.grvOvertimeSetting.CloseEditor();
                this.grvOvertimeSetting.UpdateCurrentRow();
                this.grvOvertimeSetting.BeginUpdate();
                // The inner try rolls back the transaction and ends the grid updates, then
                // rethrows so the outer catch restores the cursor and reports the error.
                try
                {
                    // Every exec call below runs inside this transaction, which ends in either
                    // commit or rollback.
                    base.DBEngine.beginTransaction();
                    // The table is null only if loading never succeeded. In that case the table is
                    // skipped and nothing is sent for it.
                    if (this.m_dtOvertimeSetting != null)
                    {
                        // Enumerating Rows includes rows marked Deleted, which is how deletions
                        // reach the delete procedure. Unchanged rows are skipped.
                        foreach (DataRow row in this.m_dtOvertimeSetting.Rows)
                        {
                            // Added and Modified rows both go to the same update procedure, keyed
                            // by OTKind.
                            if ((row.RowState == DataRowState.Added) || (row.RowState == DataRowState.Modified))
                            {
                                // DBEngine.exec takes alternating name and value entries, so 14
                                // slots hold seven pairs: six row fields plus the login ID. For
                                // example, slot 2 holds "@DayType" and slot 3 holds that row's
                                // DayType value.
                                object[] parameters = new object[14];
                                parameters[0] = "@OTKind";
                                parameters[1] = row["OTKind"];
                                parameters[2] = "@DayType";
                                parameters[3] = row["DayType"];
                                parameters[4] = "@OvFrom";
                                parameters[5] = row["OvFrom"];
                                parameters[6] = "@OvTo";
                                parameters[7] = row["OvTo"];
                                parameters[8] = "@Description";
                                parameters[9] = row["Description"];
                                parameters[10] = "@OvValue";
                                parameters[11] = row["OvValue"];
                                parameters[12] = "@LoginID";
                                parameters[13] = base.UserID;
                                // The row state is not changed here. It stays Added or Modified
                                // until AcceptChanges runs after the commit.
                                base.DBEngine.exec("MD_OverTimeSetting_Update", parameters);
                            }
                            else if (row.RowState == DataRowState.Deleted)
                            {
                                // A Deleted row throws on reading its current values, so the key
                                // is read from the Original version.
                                object[] parameters = new object[4];
                                // Four slots hold two pairs: the key and the login ID.
                                parameters[0] = "@OTKind";
                                parameters[1] = row["OTKind", DataRowVersion.Original];
                                parameters[2] = "@LoginID";
                                parameters[3] = base.UserID;
                                base.DBEngine.exec("MD_OverTimeSetting_Delete", parameters);
                            }
                        }
                    }
                    // Deduction rows are sent after overtime rows but inside the same transaction,
                    // so a failure in either table undoes both.
                    if (this.m_dtOTDeductedTime != null)
                    {
                        // Same pattern as the overtime loop: Added and Modified rows go to the
                        // update procedure, Deleted rows go to the delete procedure, and Unchanged
                        // rows are skipped.
                        foreach (DataRow row in this.m_dtOTDeductedTime.Rows)
                        {
                            if ((row.RowState == DataRowState.Added) || (row.RowState == DataRowState.Modified))
                            {
                                // Seven name and value pairs, in the same layout as the overtime
                                // update, keyed by DeductedID.
                                object[] parameters = new object[14];
                                parameters[0] = "@DeductedID";
                                parameters[1] = row["DeductedID"];
                                parameters[2] = "@ShiftID";
                                parameters[3] = row["ShiftID"];
                                parameters[4] = "@DeductedStart";
                                parameters[5] = row["DeductedStart"];
                                parameters[6] = "@DeductedEnd";
                                parameters[7] = row["DeductedEnd"];
                                parameters[8] = "@DeductedValue";
                                parameters[9] = row["DeductedValue"];
                                parameters[10] = "@Description";
                                parameters[11] = row["Description"];
                                parameters[12] = "@LoginID";
                                parameters[13] = base.UserID;
                                base.DBEngine.exec("MD_OverTimeDeducted_Update", parameters);
                            }
                            else if (row.RowState == DataRowState.Deleted)
                            {
                                object[] parameters = new object[4];
                                parameters[0] = "@DeductedID";
                                // The key comes from the Original version because the row is
                                // Deleted.
                                parameters[1] = row["DeductedID", DataRowVersion.Original];
                                parameters[2] = "@LoginID";
                                parameters[3] = base.UserID;
                                // The delete procedure receives only the key and the user, not the
                                // rest of the row.
                                base.DBEngine.exec("MD_OverTimeDeducted_Delete", parameters);
                            }
                        }
                    }
                    // The commit is reached only if every exec for both tables succeeded.
                    base.DBEngine.commit();
                }
                catch (Exception exception)
                {
                    // The grids are released before the rollback, so they can repaint even if the
                    // rollback itself throws.
                    this.grvOvertimeSetting.EndUpdate();
                    this.grvDeductionTime.EndUpdate();
                    base.DBEngine.rollback();
                    throw exception;
                }
                // AcceptChanges runs only after a successful commit. After a rollback the rows
                // keep their Added, Modified and Deleted states, so a second save resends the same
                // changes.
                this.m_dtOTDeductedTime.AcceptChanges();
                this.m_dtOvertimeSetting.AcceptChanges();
                // The reload rebinds both grids and both lookups to what the database now holds,
                // and it attaches the change handlers to the new tables.
                this.myInit();
                // EndUpdate comes after the rebind, so the grids repaint once, with the reloaded
                // data.
                this.grvDeductionTime.EndUpdate();
                this.grvOvertimeSetting.EndUpdate();
                base.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                base.Cursor = Cursors.Default;
                Helper.ShowException(exception, base.Name + ".Commit()");
                // Returning false leaves DirtyData unchanged, so the edits that were not saved
                // stay pending and marked.
                return false;
            }
            UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // DirtyData is cleared last, because AcceptChanges and the reload can fire the
            // handlers that set it.
            base.DirtyData = false;
            return true;
        }

        /// <summary>
        /// Discards unsaved edits in both grids after the user confirms. It returns true without
        /// asking when nothing is dirty, and also returns true when the user cancels.
        /// </summary>
        public override bool OnReset()
        {
            // With no pending edits there is nothing to discard, so no prompt is shown.
            if (!base.DirtyData)
            {
                return true;
            }
            try
            {
                // Only OK discards. Any other answer skips the block, keeps every edit, and still
                // returns true.
                if (UIMessage.ShowMessage(5, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // The open editor is closed first so that its pending value is discarded with
                    // the rest.
                    this.grvOvertimeSetting.CloseEditor();
                    // The grid is frozen so that RejectChanges, which can add back and remove many
                    // rows at once, repaints only once.
                    this.grvOvertimeSetting.BeginUpdate();
                    // RejectChanges removes Added rows, restores Deleted rows and reverts Modified
                    // values to their last accepted state.
                    this.m_dtOvertimeSetting.RejectChanges();
                    this.grvOvertimeSetting.EndUpdate();
                    this.grvDeductionTime.CloseEditor();
                    this.grvDeductionTime.BeginUpdate();
                    this.m_dtOTDeductedTime.RejectChanges();
                    this.grvDeductionTime.EndUpdate();
                    // This must follow both RejectChanges calls. RejectChanges fires the
                    // RowChanged handlers, which would otherwise leave the flag set.
                    base.DirtyData = false;
                }
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, base.Name + ".OnReset()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The order is required: loadData creates the tables, bindingData needs them, and
        /// registerEvent comes last so that loading and binding do not mark the form dirty. It runs
        /// from InitializeData and again after every successful Commit.
        /// </summary>
        private void myInit()
        {
            this.loadData();
            this.bindingData();
            this.registerEvent();
        }

        /// <summary>
        /// Adds an empty overtime row and puts the cursor on its day type cell. The row exists only
        /// in memory until Commit sends it as Added.
        /// </summary>
        private void btnOvertimeAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the editor and updating the current row store any half-typed value in
                // the previously focused row before a new row is appended.
                this.grvOvertimeSetting.CloseEditor();
                this.grvOvertimeSetting.UpdateCurrentRow();
                this.grvOvertimeSetting.BeginUpdate();
                // The primary key is cleared before adding because the new row has no OTKind yet.
                // While the key is set, a null or repeated key value would be rejected.
                this.m_dtOvertimeSetting.PrimaryKey = null;
                // A new row starts with DayType 0 so the day type lookup has a value. The user
                // picks the real type in the focused cell.
                CRowUtility.addNewRow(this.m_dtOvertimeSetting, new object[] { "DayType", 0 });
                // The row is appended while the grid is frozen, so the grid shows the new row once
                // EndUpdate runs.
                this.grvOvertimeSetting.EndUpdate();
                this.grvOvertimeSetting.Focus();
                this.grvOvertimeSetting.FocusedColumn = this.colDayType;
                // The new row is expected to be the last visible row, so focus and selection move
                // there for immediate editing.
                this.grvOvertimeSetting.FocusedRowHandle = this.grvOvertimeSetting.RowCount - 1;
                // For example, with four rows before the add, RowCount becomes 5, so handle 4 is
                // focused and then selected.
                this.grvOvertimeSetting.SelectRow(this.grvOvertimeSetting.FocusedRowHandle);
                // The RowChanged handler has probably set this already. Setting it here as well
                // keeps the flag correct even without that handler.
                base.DirtyData = true;
            }
            catch (Exception exception)
            {
                // The error is reported under the OnAdd caption and the row may be missing.
                // Nothing else is rolled back.
                Helper.ShowException(exception, base.Name + ".OnAdd()");
            }
        }

        /// <summary>
        /// Deletes every selected overtime row after a Yes/No confirmation. Deleted rows stay in
        /// the table as Deleted until Commit sends them.
        /// </summary>
        private void btnOvertimeDelete_Click(object sender, EventArgs e)
        {
            int[] selectedRows;
            // These two calls run outside the try, so a failure while storing the pending cell
            // value is not caught by this handler.
            this.grvOvertimeSetting.CloseEditor();
            this.grvOvertimeSetting.UpdateCurrentRow();
            try
            {
                base.Cursor = Cursors.WaitCursor;
                // The table check comes before the confirmation, so no dialog is shown when no
                // data was loaded. Answering No leaves every row untouched.
                if ((this.m_dtOvertimeSetting != null) && (UIMessage.ShowMessage(3, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    // With no selection the array is empty, and both loops below do nothing.
                    selectedRows = this.grvOvertimeSetting.GetSelectedRows();
                    // One slot for each selected handle. For example, selecting handles 1 and 3
                    // gives an array of length 2.
                    DataRow[] rowsToDelete = new DataRow[selectedRows.Length];
                    int index = 0;
                    // OTKind is set as the primary key so Rows.Find can locate each selected row.
                    // Find needs a key, and the add handler clears it.
                    this.m_dtOvertimeSetting.PrimaryKey = new DataColumn[] { this.m_dtOvertimeSetting.Columns["OTKind"] };
                    // All target rows are collected before any are deleted. Deleting a row removes
                    // it from the view and shifts the row handles of the rows after it.
                    foreach (int i in selectedRows)
                    {
                        // A selected row with a null or duplicate OTKind cannot be keyed here. The
                        // resulting exception goes to the catch block below.
                        rowsToDelete[index++] = this.m_dtOvertimeSetting.Rows.Find(this.grvOvertimeSetting.GetDataRow(i)["OTKind"]);
                    }
                    // Delete on a row that is still Added removes it outright. On a loaded row it
                    // marks the row Deleted, so Commit calls the delete procedure.
                    foreach (DataRow row in rowsToDelete)
                    {
                        row.Delete();
                        base.DirtyData = true;
                    }
                }
                // Reached whether the user confirmed or not.
                base.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.grvOvertimeSetting.EndUpdate();
                base.Cursor = Cursors.Default;
                // The error is reported under the OnDelete caption. Any rows already deleted
                // before the failure stay deleted.
                Helper.ShowException(exception, base.Name + ".OnDelete()");
            }
        }

        /// <summary>
        /// Adds a deduction row with ShiftID 0 and puts the cursor on the shift lookup. The primary
        /// key is cleared first because the new row has no DeductedID.
        /// </summary>
        private void btnDeductionAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Like the overtime add, the pending edit is stored and the grid is frozen before
                // the row is appended.
                this.grvDeductionTime.CloseEditor();
                this.grvDeductionTime.UpdateCurrentRow();
                this.grvDeductionTime.BeginUpdate();
                this.m_dtOTDeductedTime.PrimaryKey = null;
                // ShiftID 0 is only a starting value, and the user is expected to pick a shift
                // from the lookup.
                CRowUtility.addNewRow(this.m_dtOTDeductedTime, new object[] { "ShiftID", 0 });
                this.grvDeductionTime.EndUpdate();
                this.grvDeductionTime.Focus();
                this.grvDeductionTime.FocusedColumn = this.colShiftID;
                // The last handle is RowCount - 1. With two rows after the add, handle 1 is
                // focused.
                this.grvDeductionTime.FocusedRowHandle = this.grvDeductionTime.RowCount - 1;
                this.grvDeductionTime.SelectRow(this.grvDeductionTime.FocusedRowHandle);
                base.DirtyData = true;
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, base.Name + ".OnAdd()");
            }
        }

        /// <summary>
        /// Deletes the selected deduction rows after confirmation. The steps are the same as for
        /// overtime rows, with DeductedID as the key.
        /// </summary>
        private void btnDeductionDel_Click(object sender, EventArgs e)
        {
            int[] selectedRows;
            // As in the overtime delete, these run before the try, so a failure here is not caught
            // by this handler.
            this.grvDeductionTime.CloseEditor();
            this.grvDeductionTime.UpdateCurrentRow();
            try
            {
                base.Cursor = Cursors.WaitCursor;
                // The message number 3 is the same confirmation that the overtime delete uses.
                if ((this.m_dtOTDeductedTime != null) && (UIMessage.ShowMessage(3, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    selectedRows = this.grvDeductionTime.GetSelectedRows();
                    DataRow[] rowsToDelete = new DataRow[selectedRows.Length];
                    int index = 0;
                    // DeductedID becomes the key for Find. Collecting rows before deleting keeps
                    // the remaining row handles valid.
                    this.m_dtOTDeductedTime.PrimaryKey = new DataColumn[] { this.m_dtOTDeductedTime.Columns["DeductedID"] };
                    foreach (int i in selectedRows)
                    {
                        // Each selected handle is turned into its data row and then into the table
                        // row with the same DeductedID, so later handle shifts cannot change which
                        // rows are deleted.
                        rowsToDelete[index++] = this.m_dtOTDeductedTime.Rows.Find(this.grvDeductionTime.GetDataRow(i)["DeductedID"]);
                    }
                    foreach (DataRow row in rowsToDelete)
                    {
                        // A row added since the last load disappears immediately. A loaded row
                        // stays as Deleted until Commit sends MD_OverTimeDeducted_Delete.
                        row.Delete();
                        base.DirtyData = true;
                    }
                }
                base.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.grvDeductionTime.EndUpdate();
                base.Cursor = Cursors.Default;
                // The cursor is reset before the error dialog appears, so the dialog does not show
                // a wait cursor.
                Helper.ShowException(exception, base.Name + ".OnDelete()");
            }
        }
    }
}

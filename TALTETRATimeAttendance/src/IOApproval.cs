/*
 * Loads late-arrival and early-departure records for a date range and an organisational filter,
 * and writes the user's edits back to the database. The user can edit approved minutes, approval
 * flags, status, permission and reasons. InitializeData fills the department, section, group and
 * status lookups and picks a default date range. The Load button then calls loadIOList, which
 * queries the list, binds it to the grid and resets the two checkboxes whose handlers set the row
 * filter and column layout. The loaded table m_dtIOList is shared by those handlers, Commit,
 * OnReset and the mail sender, and its change events set the inherited DirtyData flag that decides
 * whether reload and reset prompt first.
 */
namespace TALTETRA.TimeAttendance
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using TALTETRA.Common;
    using TALTETRA.CommonForm;
    using TALTETRA.Component;
    using TALTETRA.Component.Framework;
    using TALTETRA.Component.Framework.Base;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Builds on CCommonForm, which supplies DBEngine, UserID, UserRights, DirtyData, OnSave and
    /// the command panel buttons used here. This class overrides SetData, InitializeData, Commit,
    /// OnExport and OnReset.
    /// </summary>
    public class IOApproval : CCommonForm
    {
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.DateEdit dtpToDate;
        private System.Windows.Forms.Label lblTodate;
        private DevExpress.XtraEditors.DateEdit dtpFromDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.GroupBox grbApplyFor;
        private const string NAG_ONE = "-1";
        private const string NONE = "(All)";
        private DevExpress.XtraEditors.TextEdit txtEmployeeID;
        private DevExpress.XtraEditors.TextEdit txtFullName;
        private System.Windows.Forms.Label lblEmployeeID;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.Label lblDepartment;
        private DevExpress.XtraEditors.LookUpEdit cbxSection;
        private DevExpress.XtraEditors.LookUpEdit cbxGroup;
        private DevExpress.XtraEditors.LookUpEdit cbxDepartment;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox ckbOutEarly;
        private System.Windows.Forms.CheckBox ckbInlate;
        private DevExpress.XtraGrid.GridControl grdIOList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvIOApprovalList;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeID;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colIODate;
        private DevExpress.XtraGrid.Columns.GridColumn colShiftName;
        private DevExpress.XtraGrid.Columns.GridColumn colShiftStart;
        private DevExpress.XtraGrid.Columns.GridColumn colShiftEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colLate;
        private DevExpress.XtraGrid.Columns.GridColumn colApprovalLateVal;
        private DevExpress.XtraGrid.Columns.GridColumn colIsApprovedLate;
        private DevExpress.XtraGrid.Columns.GridColumn colEarly;
        private DevExpress.XtraGrid.Columns.GridColumn colAppvalEarlyVal;
        private DevExpress.XtraGrid.Columns.GridColumn colIsApprovedEarly;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        /// <summary>
        /// Serves as the Status column's editor. Its DataSource is set to m_dtStatus in
        /// loadDataTables.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeTAStatus;
        /// <summary>
        /// The HH:mm:ss editor is shared by the Time in and Time out columns, and both of those
        /// columns are read-only.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit rpeTimeOut;
        private DevExpress.XtraGrid.Columns.GridColumn colIsPermission;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repIsPermission;
        private DevExpress.XtraEditors.SimpleButton btnSendmail;
        /// <summary>
        /// Only the mail sender drives this bar.
        /// </summary>
        private System.Windows.Forms.ProgressBar xpbProcecess;
        private DevExpress.XtraGrid.Columns.GridColumn colReason_Late;
        private DevExpress.XtraGrid.Columns.GridColumn colReason_Early;
        private IContainer components;
        /// <summary>
        /// Holds the department lookup rows returned for the login plus the added "(All)" row.
        /// After loading, DepartmentID is its primary key, and the department combo is bound
        /// directly to this table.
        /// </summary>
        private DataTable m_dtDepartment;
        /// <summary>
        /// Refers to the department table's own DefaultView, so it shares that view's code ordering
        /// instead of being a separate view.
        /// </summary>
        private DataView m_dvDepartment;
        private DataTable m_dtSection;
        private DataView m_dvSection;
        private DataTable m_dtGroup;
        private DataView m_dvGroup;
        /// <summary>
        /// Status rows in the current UI language. The grid's status editor shows StatusName while
        /// the cell stores StatusID.
        /// </summary>
        private DataTable m_dtStatus;
        /// <summary>
        /// The list from the most recent successful query. It is null until the first load and is
        /// replaced, not merged, on each later load. The checkbox handlers filter its DefaultView,
        /// Commit reads its Modified rows, OnReset rejects its edits, and the mail sender walks all
        /// of its rows.
        /// </summary>
        private DataTable m_dtIOList;
        private const string DepartmentID = "DepartmentID";
        private const string SectionID = "SectionID";
        /// <summary>
        /// Refreshed from UserRights on every Load click. Only the value 1 is tested.
        /// </summary>
        private ESecurityRights nUserRights;

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the filter area at the top, the grid in the middle and the progress bar at the
        /// bottom, and hides the inherited Add and Delete buttons. Each grid column binds by
        /// FieldName, so the list procedure must return EmployeeID, FullName, IODate, ShiftName,
        /// EStart, EEnd, Late, Late_Appr, Approve_Late, Early, Early_Appr, Approve_Early, StatusID,
        /// IsPermission, Reason_Late and Reason_Early for the grid and Commit. The identity, shift
        /// and original Late and Early columns are read-only, and the rest can be edited.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ckbOutEarly = new System.Windows.Forms.CheckBox();
            this.ckbInlate = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpToDate = new DevExpress.XtraEditors.DateEdit();
            this.lblTodate = new System.Windows.Forms.Label();
            this.dtpFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.grbApplyFor = new System.Windows.Forms.GroupBox();
            this.txtEmployeeID = new DevExpress.XtraEditors.TextEdit();
            this.txtFullName = new DevExpress.XtraEditors.TextEdit();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblSection = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.cbxSection = new DevExpress.XtraEditors.LookUpEdit();
            this.cbxGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.cbxDepartment = new DevExpress.XtraEditors.LookUpEdit();
            this.xpbProcecess = new System.Windows.Forms.ProgressBar();
            this.grdIOList = new DevExpress.XtraGrid.GridControl();
            this.grvIOApprovalList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEmployeeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIODate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShiftName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShiftStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeTimeOut = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colShiftEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApprovalLateVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsApprovedLate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEarly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppvalEarlyVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsApprovedEarly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeTAStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colIsPermission = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repIsPermission = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colReason_Late = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReason_Early = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSendmail = new DevExpress.XtraEditors.SimpleButton();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties)).BeginInit();
            this.grbApplyFor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdIOList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvIOApprovalList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTAStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIsPermission)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Controls.Add(this.btnSendmail);
            this.pnlFWCommand.Size = new System.Drawing.Size(840, 38);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnSendmail, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnExport, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWAdd, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWSave, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWDelete, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.pnlFWClose, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWReset, 0);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWDelete.Visible = false;
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.Location = new System.Drawing.Point(9, 6);
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWAdd
            // 
            this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            // 
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(689, 0);
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // lblFWDecorateingLine
            // 
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(840, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.Location = new System.Drawing.Point(89, 6);
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.Location = new System.Drawing.Point(182, 6);
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnLoad);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.grbApplyFor);
            this.groupBox3.Location = new System.Drawing.Point(3, 1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(837, 138);
            this.groupBox3.TabIndex = 57;
            this.groupBox3.TabStop = false;
            // 
            // btnLoad
            // 
            this.btnLoad.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnLoad.Appearance.Options.UseFont = true;
            this.btnLoad.Location = new System.Drawing.Point(701, 102);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(97, 27);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "simpleButton1";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ckbOutEarly);
            this.groupBox4.Controls.Add(this.ckbInlate);
            this.groupBox4.Location = new System.Drawing.Point(7, 85);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(243, 45);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            // 
            // ckbOutEarly
            // 
            this.ckbOutEarly.AutoSize = true;
            this.ckbOutEarly.Location = new System.Drawing.Point(149, 16);
            this.ckbOutEarly.Name = "ckbOutEarly";
            this.ckbOutEarly.Size = new System.Drawing.Size(80, 17);
            this.ckbOutEarly.TabIndex = 2;
            this.ckbOutEarly.Text = "checkBox1";
            this.ckbOutEarly.UseVisualStyleBackColor = true;
            this.ckbOutEarly.CheckedChanged += new System.EventHandler(this.ckbOutEarly_CheckedChanged);
            // 
            // ckbInlate
            // 
            this.ckbInlate.AutoSize = true;
            this.ckbInlate.Location = new System.Drawing.Point(10, 16);
            this.ckbInlate.Name = "ckbInlate";
            this.ckbInlate.Size = new System.Drawing.Size(80, 17);
            this.ckbInlate.TabIndex = 1;
            this.ckbInlate.Text = "checkBox1";
            this.ckbInlate.UseVisualStyleBackColor = true;
            this.ckbInlate.CheckedChanged += new System.EventHandler(this.ckbInlate_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Controls.Add(this.lblTodate);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.lblFromDate);
            this.groupBox1.Location = new System.Drawing.Point(7, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 78);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // dtpToDate
            // 
            this.dtpToDate.EditValue = null;
            this.dtpToDate.Location = new System.Drawing.Point(85, 45);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpToDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtpToDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpToDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpToDate.Size = new System.Drawing.Size(152, 20);
            this.dtpToDate.TabIndex = 4;
            // 
            // lblTodate
            // 
            this.lblTodate.AutoSize = true;
            this.lblTodate.Location = new System.Drawing.Point(11, 48);
            this.lblTodate.Name = "lblTodate";
            this.lblTodate.Size = new System.Drawing.Size(57, 13);
            this.lblTodate.TabIndex = 3;
            this.lblTodate.Text = "From date:";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.EditValue = null;
            this.dtpFromDate.Location = new System.Drawing.Point(85, 19);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpFromDate.Properties.LookAndFeel.SkinName = "Blue";
            this.dtpFromDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dtpFromDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtpFromDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpFromDate.Size = new System.Drawing.Size(152, 20);
            this.dtpFromDate.TabIndex = 2;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(11, 22);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(57, 13);
            this.lblFromDate.TabIndex = 1;
            this.lblFromDate.Text = "From date:";
            // 
            // grbApplyFor
            // 
            this.grbApplyFor.Controls.Add(this.txtEmployeeID);
            this.grbApplyFor.Controls.Add(this.txtFullName);
            this.grbApplyFor.Controls.Add(this.lblEmployeeID);
            this.grbApplyFor.Controls.Add(this.lblGroup);
            this.grbApplyFor.Controls.Add(this.lblSection);
            this.grbApplyFor.Controls.Add(this.lblDepartment);
            this.grbApplyFor.Controls.Add(this.cbxSection);
            this.grbApplyFor.Controls.Add(this.cbxGroup);
            this.grbApplyFor.Controls.Add(this.cbxDepartment);
            this.grbApplyFor.Location = new System.Drawing.Point(256, 8);
            this.grbApplyFor.Name = "grbApplyFor";
            this.grbApplyFor.Size = new System.Drawing.Size(430, 123);
            this.grbApplyFor.TabIndex = 2;
            this.grbApplyFor.TabStop = false;
            this.grbApplyFor.Text = "Apply for";
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.EditValue = "";
            this.txtEmployeeID.Location = new System.Drawing.Point(96, 91);
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtEmployeeID.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmployeeID.Properties.MaxLength = 20;
            this.txtEmployeeID.Size = new System.Drawing.Size(73, 20);
            this.txtEmployeeID.TabIndex = 8;
            this.txtEmployeeID.DoubleClick += new System.EventHandler(this.txtEmployeeID_DoubleClick);
            this.txtEmployeeID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeID_KeyUp);
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(175, 91);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 100;
            this.txtFullName.Size = new System.Drawing.Size(249, 20);
            this.txtFullName.TabIndex = 9;
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(7, 94);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(35, 13);
            this.lblEmployeeID.TabIndex = 7;
            this.lblEmployeeID.Text = "label1";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(7, 68);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(35, 13);
            this.lblGroup.TabIndex = 5;
            this.lblGroup.Text = "label1";
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(7, 42);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(35, 13);
            this.lblSection.TabIndex = 3;
            this.lblSection.Text = "label1";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(7, 16);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(35, 13);
            this.lblDepartment.TabIndex = 1;
            this.lblDepartment.Text = "label1";
            // 
            // cbxSection
            // 
            this.cbxSection.Location = new System.Drawing.Point(96, 39);
            this.cbxSection.Name = "cbxSection";
            this.cbxSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSection.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SectionCode", "Section code", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SectionName", "Section name", 120)});
            this.cbxSection.Properties.DisplayMember = "SectionName";
            this.cbxSection.Properties.NullText = " ";
            this.cbxSection.Properties.ValueMember = "SectionID";
            this.cbxSection.Size = new System.Drawing.Size(328, 20);
            this.cbxSection.TabIndex = 4;
            // 
            // cbxGroup
            // 
            this.cbxGroup.Location = new System.Drawing.Point(96, 65);
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupCode", "Group code", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Group name", 120)});
            this.cbxGroup.Properties.DisplayMember = "GroupName";
            this.cbxGroup.Properties.NullText = " ";
            this.cbxGroup.Properties.ValueMember = "GroupID";
            this.cbxGroup.Size = new System.Drawing.Size(328, 20);
            this.cbxGroup.TabIndex = 6;
            // 
            // cbxDepartment
            // 
            this.cbxDepartment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxDepartment.Location = new System.Drawing.Point(96, 13);
            this.cbxDepartment.Name = "cbxDepartment";
            this.cbxDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxDepartment.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentCode", "Code", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentName", "Department", 120)});
            this.cbxDepartment.Properties.DisplayMember = "DepartmentName";
            this.cbxDepartment.Properties.NullText = " ";
            this.cbxDepartment.Properties.ValueMember = "DepartmentID";
            this.cbxDepartment.Size = new System.Drawing.Size(328, 20);
            this.cbxDepartment.TabIndex = 2;
            // 
            // xpbProcecess
            // 
            this.xpbProcecess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xpbProcecess.Location = new System.Drawing.Point(6, 475);
            this.xpbProcecess.Name = "xpbProcecess";
            this.xpbProcecess.Size = new System.Drawing.Size(831, 23);
            this.xpbProcecess.TabIndex = 59;
            // 
            // grdIOList
            // 
            this.grdIOList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdIOList.EmbeddedNavigator.Name = "";
            this.grdIOList.FormsUseDefaultLookAndFeel = false;
            this.grdIOList.Location = new System.Drawing.Point(6, 145);
            this.grdIOList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdIOList.MainView = this.grvIOApprovalList;
            this.grdIOList.Name = "grdIOList";
            this.grdIOList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpeTAStatus,
            this.rpeTimeOut,
            this.repIsPermission});
            this.grdIOList.Size = new System.Drawing.Size(831, 324);
            this.grdIOList.TabIndex = 58;
            this.grdIOList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvIOApprovalList});
            // 
            // grvIOApprovalList
            // 
            this.grvIOApprovalList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmployeeID,
            this.colFullName,
            this.colIODate,
            this.colShiftName,
            this.colShiftStart,
            this.colShiftEnd,
            this.colLate,
            this.colApprovalLateVal,
            this.colIsApprovedLate,
            this.colEarly,
            this.colAppvalEarlyVal,
            this.colIsApprovedEarly,
            this.colStatus,
            this.colIsPermission,
            this.colReason_Late,
            this.colReason_Early});
            this.grvIOApprovalList.GridControl = this.grdIOList;
            this.grvIOApprovalList.Name = "grvIOApprovalList";
            this.grvIOApprovalList.OptionsBehavior.AllowIncrementalSearch = true;
            this.grvIOApprovalList.OptionsSelection.MultiSelect = true;
            this.grvIOApprovalList.OptionsView.ColumnAutoWidth = false;
            this.grvIOApprovalList.OptionsView.ShowGroupPanel = false;
            // 
            // colEmployeeID
            // 
            this.colEmployeeID.Caption = "EmployeeID";
            this.colEmployeeID.FieldName = "EmployeeID";
            this.colEmployeeID.Name = "colEmployeeID";
            this.colEmployeeID.OptionsColumn.AllowEdit = false;
            this.colEmployeeID.Visible = true;
            this.colEmployeeID.VisibleIndex = 0;
            // 
            // colFullName
            // 
            this.colFullName.Caption = "Full name";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 1;
            this.colFullName.Width = 139;
            // 
            // colIODate
            // 
            this.colIODate.Caption = "Date";
            this.colIODate.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colIODate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colIODate.FieldName = "IODate";
            this.colIODate.Name = "colIODate";
            this.colIODate.OptionsColumn.AllowEdit = false;
            this.colIODate.Visible = true;
            this.colIODate.VisibleIndex = 2;
            // 
            // colShiftName
            // 
            this.colShiftName.Caption = "Shift";
            this.colShiftName.FieldName = "ShiftName";
            this.colShiftName.Name = "colShiftName";
            this.colShiftName.OptionsColumn.AllowEdit = false;
            this.colShiftName.Visible = true;
            this.colShiftName.VisibleIndex = 3;
            this.colShiftName.Width = 108;
            // 
            // colShiftStart
            // 
            this.colShiftStart.Caption = "Time in";
            this.colShiftStart.ColumnEdit = this.rpeTimeOut;
            this.colShiftStart.DisplayFormat.FormatString = "HH:mm:ss";
            this.colShiftStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colShiftStart.FieldName = "EStart";
            this.colShiftStart.Name = "colShiftStart";
            this.colShiftStart.OptionsColumn.AllowEdit = false;
            this.colShiftStart.Visible = true;
            this.colShiftStart.VisibleIndex = 4;
            // 
            // rpeTimeOut
            // 
            this.rpeTimeOut.AutoHeight = false;
            this.rpeTimeOut.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpeTimeOut.Mask.EditMask = "HH:mm:ss";
            this.rpeTimeOut.Mask.UseMaskAsDisplayFormat = true;
            this.rpeTimeOut.Name = "rpeTimeOut";
            // 
            // colShiftEnd
            // 
            this.colShiftEnd.Caption = "Time out";
            this.colShiftEnd.ColumnEdit = this.rpeTimeOut;
            this.colShiftEnd.DisplayFormat.FormatString = "HH:mm:ss";
            this.colShiftEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colShiftEnd.FieldName = "EEnd";
            this.colShiftEnd.Name = "colShiftEnd";
            this.colShiftEnd.OptionsColumn.AllowEdit = false;
            this.colShiftEnd.Visible = true;
            this.colShiftEnd.VisibleIndex = 5;
            // 
            // colLate
            // 
            this.colLate.Caption = "Org. Late";
            this.colLate.FieldName = "Late";
            this.colLate.Name = "colLate";
            this.colLate.OptionsColumn.AllowEdit = false;
            this.colLate.Visible = true;
            this.colLate.VisibleIndex = 6;
            // 
            // colApprovalLateVal
            // 
            this.colApprovalLateVal.Caption = "Approval value";
            this.colApprovalLateVal.FieldName = "Late_Appr";
            this.colApprovalLateVal.Name = "colApprovalLateVal";
            this.colApprovalLateVal.Visible = true;
            this.colApprovalLateVal.VisibleIndex = 8;
            // 
            // colIsApprovedLate
            // 
            this.colIsApprovedLate.Caption = "Is Approved";
            this.colIsApprovedLate.FieldName = "Approve_Late";
            this.colIsApprovedLate.Name = "colIsApprovedLate";
            this.colIsApprovedLate.Visible = true;
            this.colIsApprovedLate.VisibleIndex = 9;
            // 
            // colEarly
            // 
            this.colEarly.Caption = "Org. Early";
            this.colEarly.FieldName = "Early";
            this.colEarly.Name = "colEarly";
            this.colEarly.OptionsColumn.AllowEdit = false;
            this.colEarly.Visible = true;
            this.colEarly.VisibleIndex = 10;
            // 
            // colAppvalEarlyVal
            // 
            this.colAppvalEarlyVal.Caption = "Approve value";
            this.colAppvalEarlyVal.FieldName = "Early_Appr";
            this.colAppvalEarlyVal.Name = "colAppvalEarlyVal";
            this.colAppvalEarlyVal.Visible = true;
            this.colAppvalEarlyVal.VisibleIndex = 12;
            // 
            // colIsApprovedEarly
            // 
            this.colIsApprovedEarly.Caption = "Is Approved";
            this.colIsApprovedEarly.FieldName = "Approve_Early";
            this.colIsApprovedEarly.Name = "colIsApprovedEarly";
            this.colIsApprovedEarly.Visible = true;
            this.colIsApprovedEarly.VisibleIndex = 13;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.ColumnEdit = this.rpeTAStatus;
            this.colStatus.FieldName = "StatusID";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 14;
            this.colStatus.Width = 134;
            // 
            // rpeTAStatus
            // 
            this.rpeTAStatus.AutoHeight = false;
            this.rpeTAStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeTAStatus.DisplayMember = "StatusName";
            this.rpeTAStatus.Name = "rpeTAStatus";
            this.rpeTAStatus.ValueMember = "StatusID";
            // 
            // colIsPermission
            // 
            this.colIsPermission.Caption = "colIsPermission";
            this.colIsPermission.ColumnEdit = this.repIsPermission;
            this.colIsPermission.FieldName = "IsPermission";
            this.colIsPermission.Name = "colIsPermission";
            this.colIsPermission.Visible = true;
            this.colIsPermission.VisibleIndex = 15;
            // 
            // repIsPermission
            // 
            this.repIsPermission.AutoHeight = false;
            this.repIsPermission.Name = "repIsPermission";
            // 
            // colReason_Late
            // 
            this.colReason_Late.Caption = "colReason_Late";
            this.colReason_Late.FieldName = "Reason_Late";
            this.colReason_Late.Name = "colReason_Late";
            this.colReason_Late.Visible = true;
            this.colReason_Late.VisibleIndex = 7;
            // 
            // colReason_Early
            // 
            this.colReason_Early.Caption = "colReason_Early";
            this.colReason_Early.FieldName = "Reason_Early";
            this.colReason_Early.Name = "colReason_Early";
            this.colReason_Early.Visible = true;
            this.colReason_Early.VisibleIndex = 11;
            // 
            // btnSendmail
            // 
            this.btnSendmail.Location = new System.Drawing.Point(305, 6);
            this.btnSendmail.Name = "btnSendmail";
            this.btnSendmail.Size = new System.Drawing.Size(87, 27);
            this.btnSendmail.TabIndex = 103;
            this.btnSendmail.Text = "simpleButton1";
            this.btnSendmail.Click += new System.EventHandler(this.btnSendmail_Click);
            // 
            // IOApproval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 545);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grdIOList);
            this.Controls.Add(this.xpbProcecess);
            this.Name = "IOApproval";
            this.Text = "IOApproval";
            this.Controls.SetChildIndex(this.xpbProcecess, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.grdIOList, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties)).EndInit();
            this.grbApplyFor.ResumeLayout(false);
            this.grbApplyFor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdIOList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvIOApprovalList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTAStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repIsPermission)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fields are cleared before InitializeComponent builds the controls. No stored procedure
        /// runs here, because lookups and dates are loaded later through InitializeData.
        /// </summary>
        public IOApproval()
        {
            this.components = null;
            this.m_dtDepartment = null;
            this.m_dvDepartment = null;
            this.m_dtSection = null;
            this.m_dvSection = null;
            this.m_dtGroup = null;
            this.m_dvGroup = null;
            this.nUserRights = 0L;
            this.InitializeComponent();
            Control.ControlCollection collection = base.Controls;
            // Replaces the designer placeholder captions, such as "label1", with the localized
            // labels.
            UIMessage.LoadLableName(ref collection);
        }

        /// <summary>
        /// Any exception from the conversion is shown instead of rethrown, so the designer title
        /// "IOApproval" stays in place.
        /// </summary>
        public override void SetData(object objParam)
        {
            try
            {
                // The caller's parameter becomes the window title. A null parameter throws and is
                // reported.
                this.Text = objParam.ToString();
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, this.Name + ".SetData()");
            }
        }

        /// <summary>
        /// Lookups are loaded before initValue because initValue selects the "(All)" rows that
        /// loadDataTables adds. A failure in either step is shown and reported to the caller as
        /// false.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                this.loadDataTables();
                this.initValue();
                return true;
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, this.Name + ".InitializeData()");
                return false;
            }
        }

        /// <summary>
        /// Fetches each lookup for the current login, adds its "(All)" row, sorts it and binds it
        /// to its combo box, then loads the statuses for the grid. Errors are passed up so that
        /// InitializeData shows them and returns false.
        /// </summary>
        private void loadDataTables()
        {
            try
            {
                // The send button appears only when the EMAIL parameter is exactly "1".
                if ("1" == Mothods.getParameterValue("EMAIL").ToString())
                {
                    this.btnSendmail.Visible = true;
                }
                else
                {
                    this.btnSendmail.Visible = false;
                }
                // Sized for a single key column, filled in once the department table exists.
                DataColumn[] primaryKeyColumns = new DataColumn[] { null };
                // Each list procedure is given the login ID, so the combos hold only what the
                // procedure returns for that login.
                this.m_dtDepartment = base.DBEngine.execReturnDataTable("Gen_Department_List", new object[] { "@LoginID", base.UserID });
                DataRow row = this.m_dtDepartment.NewRow();
                // The "(All)" row is added to each lookup so that -1 selects everything.
                // Department uses an integer here while section and group use the string "-1".
                row["DepartmentID"] = -1;
                row["DepartmentName"] = "(All)";
                this.m_dtDepartment.Rows.Add(row);
                // The "(All)" row has no DepartmentCode, so its null code sorts it ahead of the
                // real departments.
                this.m_dtDepartment.DefaultView.Sort = "[DepartmentCode] ASC";
                primaryKeyColumns[0] = this.m_dtDepartment.Columns["DepartmentID"];
                // Making DepartmentID the key means the added -1 row would collide if the
                // procedure ever returned a department with that ID.
                this.m_dtDepartment.PrimaryKey = primaryKeyColumns;
                this.m_dvDepartment = new DataView();
                this.m_dvDepartment = this.m_dtDepartment.DefaultView;
                // Sections are sorted by name. Unlike the department list, the "(All)" row here is
                // ordered by its own name text among the real sections.
                this.m_dtSection = base.DBEngine.execReturnDataTable("Gen_Section_List", new object[] { "@LoginID", base.UserID });
                row = this.m_dtSection.NewRow();
                row["SectionID"] = "-1";
                row["SectionName"] = "(All)";
                this.m_dtSection.Rows.Add(row);
                this.m_dtSection.DefaultView.Sort = "[SectionName] ASC";
                this.m_dvSection = this.m_dtSection.DefaultView;
                // Groups follow the same pattern as sections, with the string "-1" for "(All)" and
                // ordering by name.
                this.m_dtGroup = base.DBEngine.execReturnDataTable("Gen_Group_List", new object[] { "@LoginID", base.UserID });
                row = this.m_dtGroup.NewRow();
                row["GroupID"] = "-1";
                row["GroupName"] = "(All)";
                this.m_dtGroup.Rows.Add(row);
                this.m_dtGroup.DefaultView.Sort = "[GroupName] ASC";
                this.m_dvGroup = this.m_dtGroup.DefaultView;
                // The department lookup is bound to the table, and section and group to their
                // sorted views. Only the bound table's own default view supplies the department
                // ordering.
                this.cbxDepartment.Properties.DataSource = this.m_dtDepartment;
                this.cbxSection.Properties.DataSource = this.m_dvSection;
                this.cbxGroup.Properties.DataSource = this.m_dvGroup;
                // Status names are fetched in the current UI language for the grid's status
                // editor.
                this.m_dtStatus = base.DBEngine.execReturnDataTable("TA_Status_List", new object[] { "@LoginID", base.UserID, "@LanguageID", UIMessage.languageID });
                // Through this table each grid cell's StatusID is shown as the matching
                // StatusName.
                this.rpeTAStatus.DataSource = this.m_dtStatus;
            }
            catch (Exception exception)
            {

                throw exception;
            }
        }

        /// <summary>
        /// Saves the list's edits. It returns true after a save or after the user chooses to
        /// discard, and false on Cancel, a locked date or any error, so a caller can tell whether
        /// anything was written.
        /// </summary>
        public override bool Commit()
        {
            DataTable changes;
            try
            {
                // The prompt has three answers. Cancel keeps the edits and reports failure, Yes
                // writes them, and No throws them away.
                DialogResult result = UIMessage.ShowMessage("SAVE_DATA_QUES", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                if (result == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        // The transaction opens before the first lock check, so both the checks
                        // and every update run inside it.
                        base.DBEngine.beginTransaction();
                        if (this.m_dtIOList != null)
                        {
                            // Only rows in the Modified state are sent. Added or deleted rows are
                            // never written by this method.
                            changes = this.m_dtIOList.GetChanges(DataRowState.Modified);
                            if (changes != null)
                            {
                                foreach (DataRow row in changes.Rows)
                                {
                                    // Each modified row's date is checked for a lock before it is
                                    // written. A return value of -1 means the period is locked.
                                    base.DBEngine.exec("sp_CheckLockedDate_Data", new object[] { "@Date", row["IODate"] });
                                    // The return value is read right after the lock check runs,
                                    // and any value other than -1 lets the update go ahead.
                                    if (System.Convert.ToInt16(base.DBEngine.getReturnValue()) == -1)
                                    {
                                        UIMessage.ShowMessage("DATA_LOCKED", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        this.Cursor = Cursors.Default;
                                        // One locked row rolls back the whole transaction,
                                        // including rows already updated earlier in this loop.
                                        // OnReset then offers to discard the edits, and nothing is
                                        // saved.
                                        base.DBEngine.rollback();
                                        this.OnReset();
                                        return false;
                                    }
                                    // EmployeeID and IODate are sent with the edited approval
                                    // values, flags, status, permission and both reasons. The
                                    // original Late and Early minutes are never sent, and UserID
                                    // is converted to an integer for the login parameter.
                                    base.DBEngine.exec("TA_InLateOutEarly_Update", new object[] { "@p_EmployeeID", row["EmployeeID"], "@p_IODate", row["IODate"], "@p_LateAppr", row["Late_Appr"], "@p_EarlyAppr", row["Early_Appr"], "@p_ApprovedLate", row["Approve_Late"], "@p_ApprovedEarly", row["Approve_Early"], "@p_StatusID", row["StatusID"], "@p_IsPermission", row["IsPermission"], "@Reason_Late", row["Reason_Late"], "@Reason_Early", row["Reason_Early"], "@LoginID", System.Convert.ToInt32(base.UserID) });
                                }
                            }
                        }
                        // Clears the Modified state so a later save does not resend the same rows.
                        this.m_dtIOList.AcceptChanges();
                        base.DBEngine.commit();
                    }
                    catch (Exception exception)
                    {
                        // A failure in any check or update undoes all rows written so far. The
                        // outer handler then restores the cursor, shows the error and returns
                        // false.
                        base.DBEngine.rollback();
                        throw exception;
                    }
                }
                else
                {
                    // Answering No discards every pending edit in the list instead of saving it.
                    this.m_dtIOList.RejectChanges();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                Helper.ShowException(exception, this.Name + ".Commit()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The grid view, not the table, is passed to the export dialog. Any error is shown and
        /// reported as false.
        /// </summary>
        public override bool OnExport()
        {
            try
            {
                new ExportData(this.grvIOApprovalList).ShowDialog();
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, this.Name + ".OnExport()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true whether or not anything was rolled back, and false only when an exception
        /// occurs.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                // Rows are rolled back only when there are unsaved edits and the user confirms.
                if (this.DirtyData && (UIMessage.ShowMessage(5, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // RejectChanges works on the whole table, so rows hidden by the current filter
                    // are restored as well.
                    this.m_dtIOList.RejectChanges();
                    this.DirtyData = false;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                Helper.ShowException(exception, this.Name + ".OnReset()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called from InitializeData. The Load button must still be pressed before any list
        /// appears in the grid.
        /// </summary>
        protected void initValue()
        {
            // -1 selects the "(All)" row added in loadDataTables.
            this.cbxDepartment.EditValue = -1;
            this.cbxSection.EditValue = -1;
            this.cbxGroup.EditValue = -1;
            // The procedure returns the salary period for today's month through its @FromDate and
            // @ToDate output parameters. These become the default date range.
            base.DBEngine.exec("Get_SalaryPeriod", new object[4]
            {
                 "@Month",
                  DateTime.Now.Month 
                ,"@Year" ,
                 DateTime.Now.Year
            });
            // A missing or empty output value makes the conversion throw, which InitializeData
            // reports by returning false.
            this.dtpFromDate.EditValue = System.Convert.ToDateTime(base.DBEngine.getParamValue("@FromDate").ToString());
            this.dtpToDate.EditValue = System.Convert.ToDateTime(base.DBEngine.getParamValue("@ToDate").ToString());
            // Setting both flags at start makes the column layout consistent before any list
            // exists. The handlers skip the filter while m_dtIOList is null.
            this.ckbInlate.Checked = this.ckbOutEarly.Checked = true;
        }

        /// <summary>
        /// Only F3 opens the picker. For typed IDs the name is filled later by the Leave handler.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    object param;
                    EmployeeIDList list = new EmployeeIDList();
                    // The picker's choice comes back through param once the call returns.
                    base.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out param);
                    // The picker hands back a string array with the ID first and the full name
                    // second. If it is closed without a choice, the cast or index throws, and the
                    // error is shown.
                    this.txtEmployeeID.Text = ((string[])param)[0];
                    this.txtFullName.Text = ((string[])param)[1];
                }
                catch (Exception exception)
                {
                    Helper.ShowException(exception, this.Name, "txtEmployeeID_KeyUp");
                }
            }
        }

        private void txtEmployeeID_Leave(object sender, EventArgs e)
        {
            if (!this.txtEmployeeID.Text.Trim().Equals(""))
            {
                // The name lookup runs once for the count and again for the value. An unknown ID
                // leaves the name empty and returns focus to the ID box for correction.
                this.txtFullName.Text = (base.DBEngine.execReturnDataTable("sp_hr_get_fullname", new object[] { "@EmployeeID", this.txtEmployeeID.Text, "@LoginID", base.UserID }).Rows.Count <= 0) ? "" : base.DBEngine.execReturnDataTable("sp_hr_get_fullname", new object[] { "@EmployeeID", this.txtEmployeeID.Text, "@LoginID", base.UserID }).Rows[0][0].ToString();
                if (this.txtFullName.Text.Trim().Equals(""))
                {
                    this.txtEmployeeID.SelectAll();
                    this.txtEmployeeID.Focus();
                }
            }
            else
            {
                // Clearing the ID clears the name too, so no stale name stays beside an empty box.
                this.txtFullName.Text = "";
            }
        }

        /// <summary>
        /// Shows or hides the three late columns and rebuilds the row filter from both checkbox
        /// states. Both on gives "Early &gt; 0 or late &gt;0", late only gives "Late &gt; 0", early
        /// only gives "Early &gt; 0", and both off gives "employeeId is null". For example,
        /// clearing this box while early stays on hides Late, Late_Appr and Approve_Late and keeps
        /// only rows whose Early is above 0. The filter is skipped until a list exists, but the
        /// columns still move.
        /// </summary>
        private void ckbInlate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbInlate.Checked)
            {
                this.colLate.VisibleIndex = 6;
                this.colApprovalLateVal.VisibleIndex = 7;
                this.colIsApprovedLate.VisibleIndex = 8;
                // The early reason column is hidden first and then placed again at index 14 below,
                // so it ends up visible either way.
                this.colReason_Early.VisibleIndex = -1;
                if (this.ckbOutEarly.Checked)
                {
                    if (this.m_dtIOList != null)
                    {
                        // DataView filters ignore case in column names, so "late" matches the Late
                        // column.
                        this.m_dtIOList.DefaultView.RowFilter = "Early > 0 or late >0";
                    }
                }
                else
                {
                    if (this.m_dtIOList != null)
                    {
                        this.m_dtIOList.DefaultView.RowFilter = "Late > 0";
                    }
                }
            }
            else
            {
                this.colLate.VisibleIndex = -1;
                this.colApprovalLateVal.VisibleIndex = -1;
                this.colIsApprovedLate.VisibleIndex = -1;
                if (this.ckbOutEarly.Checked)
                {
                    if (this.m_dtIOList != null)
                    {
                        this.m_dtIOList.DefaultView.RowFilter = "Early > 0";
                    }
                }
                else
                {
                    if (this.m_dtIOList != null)
                    {
                        // This filter matches only rows whose EmployeeID is null. With both boxes
                        // cleared, the grid shows no ordinary rows.
                        this.m_dtIOList.DefaultView.RowFilter = "employeeId is null";
                    }
                }
            }
            this.colEmployeeID.VisibleIndex = 0;
            this.colFullName.VisibleIndex = 1;
            this.colIODate.VisibleIndex = 2;
            this.colShiftName.VisibleIndex = 3;
            this.colShiftStart.VisibleIndex = 4;
            this.colShiftEnd.VisibleIndex = 5;
            // The fixed columns are re-placed after every toggle, because hiding or showing a
            // column shifts the visible indexes of the others.
            this.colStatus.VisibleIndex = 12;
            this.colIsPermission.VisibleIndex = 13;
            this.colReason_Early.VisibleIndex = 14;
        }

        /// <summary>
        /// Mirrors the late handler for the early columns and produces the same four filters from
        /// the two checkbox states. The final filter therefore does not depend on which box changed
        /// last.
        /// </summary>
        private void ckbOutEarly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbOutEarly.Checked)
            {
                this.colEarly.VisibleIndex = 9;
                this.colAppvalEarlyVal.VisibleIndex = 10;
                this.colIsApprovedEarly.VisibleIndex = 11;
                if (this.ckbInlate.Checked)
                {
                    if (this.m_dtIOList != null)
                    {
                        this.m_dtIOList.DefaultView.RowFilter = "Early > 0 or late >0";
                    }
                }
                else
                {
                    if (this.m_dtIOList != null)
                    {
                        this.m_dtIOList.DefaultView.RowFilter = "Early > 0";
                    }
                }
            }
            else
            {
                this.colEarly.VisibleIndex = -1;
                this.colAppvalEarlyVal.VisibleIndex = -1;
                this.colIsApprovedEarly.VisibleIndex = -1;
                // Unchecking also hides the early reason column. Checking this box again does not
                // place it, and it comes back only when the late handler's final steps run.
                this.colReason_Early.VisibleIndex = -1;
                if (this.ckbInlate.Checked)
                {
                    if (this.m_dtIOList != null)
                    {
                        this.m_dtIOList.DefaultView.RowFilter = "Late > 0";
                    }
                }
                else
                {
                    if (this.m_dtIOList != null)
                    {
                        this.m_dtIOList.DefaultView.RowFilter = "employeeId is null";
                    }
                }
            }
            this.colEmployeeID.VisibleIndex = 0;
            this.colFullName.VisibleIndex = 1;
            this.colIODate.VisibleIndex = 2;
            this.colShiftName.VisibleIndex = 3;
            this.colShiftStart.VisibleIndex = 4;
            this.colShiftEnd.VisibleIndex = 5;
            this.colStatus.VisibleIndex = 12;
            this.colIsPermission.VisibleIndex = 13;
            // The late reason column is placed last here on every change, whether or not the late
            // box is checked.
            this.colReason_Late.VisibleIndex = 15;
        }

        /// <summary>
        /// Reloads the list after guarding any unsaved edits. Cancel keeps the current list, Yes
        /// saves and then reloads, and No reloads and drops the edits.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Users whose rights value is exactly 1 never get the unsaved-changes prompt. Their
            // edits are dropped silently when the list reloads.
            this.nUserRights = (ESecurityRights)System.Convert.ToUInt64(base.UserRights);
            if (this.nUserRights == (ESecurityRights)1L)
            {
                this.DirtyData = false;
            }
            if (this.DirtyData)
            {
                DialogResult result = UIMessage.ShowMessage(2, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    // Saves before reloading. If the save fails or is refused for a locked date,
                    // the list and its edits stay.
                    if (!this.OnSave())
                        return;
                }
            }
            // Reached when nothing is dirty, after the user answers No, or after a save that
            // returned true.
            this.loadIOList();
        }

        /// <summary>
        /// Returning false makes loadIOList skip the query, so the previous list, filter and dirty
        /// flag all stay unchanged.
        /// </summary>
        private bool validateOption()
        {
            // Equal dates pass, so a single-day range is allowed.
            if (this.dtpFromDate.DateTime > this.dtpToDate.DateTime)
            {
                UIMessage.ShowMessage("FROMDATE_TODATE_ERR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void loadIOList()
        {
            try
            {
                Control.ControlCollection collection;
                if (this.validateOption())
                {
                    this.Cursor = Cursors.WaitCursor;
                    // A blank employee box is sent as "-1", the same value the "(All)" rows in the
                    // lookups use. The combo EditValues are sent as they are, so "(All)" reaches
                    // the procedure as -1.
                    this.m_dtIOList = base.DBEngine.execReturnDataTable("TA_InLateOutEarly_List", new object[] { "@FromDate", this.dtpFromDate.DateTime, "@ToDate", this.dtpToDate.DateTime, "@DepartmentID", this.cbxDepartment.EditValue, "@SectionID", this.cbxSection.EditValue, "@GroupID", this.cbxGroup.EditValue, "@employeeID", (this.txtEmployeeID.Text.Trim() == "") ? "-1" : this.txtEmployeeID.Text, "@LoginID", System.Convert.ToInt32(base.UserID) });
                    // Binding the table shows its DefaultView, the same view whose RowFilter the
                    // checkbox handlers set.
                    this.grdIOList.DataSource = this.m_dtIOList;
                    // The handlers are attached to each newly returned table. Any edit to a cell
                    // or row marks the form dirty, which drives the save and reset prompts.
                    this.m_dtIOList.RowChanged += new DataRowChangeEventHandler(this.m_dtIOList_RowChanged);
                    this.m_dtIOList.ColumnChanged += new DataColumnChangeEventHandler(this.m_dtIOList_ColumnChanged);
                    this.Cursor = Cursors.Default;
                    // Checking both boxes here fires both CheckedChanged handlers against the
                    // table just bound. This resets the row filter to "Early > 0 or late >0" and
                    // restores the late and early columns for every fresh load. It has to run
                    // after m_dtIOList is assigned, or the filter lands on the previous table.
                    this.ckbInlate.Checked = this.ckbOutEarly.Checked = true;
                    // Cleared after the handlers are attached and the checkboxes are reset. A new
                    // load therefore starts clean even though binding and filtering may raise
                    // change events.
                    this.DirtyData = false;
                    collection = base.Controls;
                    // Labels are applied again after a load so that captions changed by the grid
                    // rebinding are localized.
                    UIMessage.LoadLableName(ref collection);
                }
            }
            catch (Exception exception)
            {
                // The cursor is restored and the error shown, and nothing is rethrown. If the
                // query itself failed, m_dtIOList still holds the previous list.
                this.Cursor = Cursors.Default;
                Helper.ShowException(exception, this.Name + ".loadIOList()");
            }
        }

        /// <summary>
        /// Raised for each column value changed in a row, including edits made through the grid
        /// cells.
        /// </summary>
        private void m_dtIOList_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.DirtyData = true;
        }

        /// <summary>
        /// RowChanged is also raised with the Commit and Rollback actions when changes are accepted
        /// or rejected, so AcceptChanges and RejectChanges can set the flag too. OnReset clears it
        /// right after its own RejectChanges.
        /// </summary>
        private void m_dtIOList_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.DirtyData = true;
        }

        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                object param;
                EmployeeIDList list = new EmployeeIDList();
                // Same picker flow as pressing F3 in the ID box.
                base.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out param);
                this.txtEmployeeID.Text = ((string[])param)[0];
                this.txtFullName.Text = ((string[])param)[1];
            }
            catch (Exception exception)
            {
                // Errors here are reported under the name of the F3 handler.
                Helper.ShowException(exception, this.Name, "txtEmployeeID_KeyUp");
            }
        }

        /// <summary>
        /// Assumes a list has been loaded and that both the mail settings and the company list
        /// return at least one row. Any exception ends the loop and is reported, and rows after
        /// that point get no mail.
        /// </summary>
        private void btnSendmail_Click(object sender, EventArgs e)
        {
            try
            {
                // The mail account, password, server and subject come from the first settings row,
                // and the sender name comes from the first company row. An empty result table
                // makes Rows[0] throw before any mail is sent.
                DataTable dtMailSetting = base.DBEngine.execReturnDataTable("MD_EmailSetting", new object[0]);
                DataTable dtCompany = base.DBEngine.execReturnDataTable("MD_Company_List", new object[0]);
                string userName = dtMailSetting.Rows[0]["Username"].ToString();
                string password = dtMailSetting.Rows[0]["PASSWORD"].ToString();
                string smtp = dtMailSetting.Rows[0]["Smtp"].ToString();
                string body = "";
                string strFrom = dtCompany.Rows[0]["CompanyFullName"].ToString();
                string strTitle = dtMailSetting.Rows[0]["Title"].ToString();
                // The bar counts up from 0 in steps of one.
                this.xpbProcecess.Step = 1;
                this.xpbProcecess.Minimum = 0;
                // The bar counts every row in the table, not just the rows the current filter
                // shows. One mail goes to each row, even when an employee appears on several
                // dates.
                this.xpbProcecess.Maximum = this.m_dtIOList.Rows.Count;
                this.xpbProcecess.Refresh();
                for (int i = 0; i < this.m_dtIOList.Rows.Count; i++)
                {
                    // A null Email becomes an empty string through ToString and is still passed to
                    // Sendmail.
                    string strTo = this.m_dtIOList.Rows[i]["Email"].ToString();
                    string lateMinutes = this.m_dtIOList.Rows[i]["Late_Appr"].ToString();
                    string earlyMinutes = this.m_dtIOList.Rows[i]["Early_Appr"].ToString();
                    // The direct cast needs IODate to hold a DateTime. A null date throws and ends
                    // the run at that row.
                    DateTime ioDate = ((DateTime) this.m_dtIOList.Rows[i]["IODate"]);
                    body = "<h1>Bạn đã vi phạm nội quy công ty </h1>";
                    // The date appears without leading zeros, day first, then month, then a
                    // four-digit year. The minutes come from the approved values, not the original
                    // ones.
                    string[] bodyParts = new string[] { body, "<h2> vào ngày ", string.Format("{0:d/M/yyyy}", ioDate), " Đi trễ ", lateMinutes, " phút Về sớm ", earlyMinutes, " phút </h2>" };
                    // For Late_Appr 15 and Early_Appr 0, the second heading carries 15 and 0
                    // between its fixed phrases. A null approval value inserts an empty string in
                    // that place.
                    body = string.Concat(bodyParts);
                    // Sends synchronously on the UI thread, so the form blocks for each message.
                    Email.Sendmail(userName, password, smtp, strTo, strFrom, strTitle, body);
                    this.Cursor = Cursors.WaitCursor;
                    // With Maximum equal to the row count and one step per sent message, the bar
                    // is full exactly when the loop finishes.
                    this.xpbProcecess.Increment(1);
                    this.xpbProcecess.Update();
                }
                // Shown only when every row was sent without an exception.
                UIMessage.ShowMessage("DATA_PROCESSED_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                Helper.ShowException(exception, this.Name + ".btnSendmail_Click()");
            }
        }
    }
}

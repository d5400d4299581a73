/*
 * A DevExpress Windows Forms screen for viewing and editing one employee's health insurance
 * records. Entering an employee id (by typing and leaving the box, by F3 or by double-click) loads
 * that employee's rows through a stored procedure into one DataTable. The grid and the editor
 * boxes both bind to that DataTable. Edits, additions and deletions only change the DataTable;
 * change events on it set the base form's DirtyData flag. Commit then sends each row to a save or
 * delete procedure in one transaction and reloads. The province and hospital boxes fill in names
 * from lookup tables, and the hospital lookup uses the list loaded once in myInitializeData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using TALTETRA.Common;
using TALTETRA.Component;
using TALTETRA.Component.Framework;
using TALTETRA.CommonForm;

namespace TALTETRA.HumanResource
{
    /// <summary>
    /// Screen for one employee's health insurance cards. The edit box binds to the rows of
    /// dtHealthInsurance, which is also the grid's source. Changes stay in the DataTable until
    /// Commit writes them all in one transaction.
    /// </summary>
    public class InsuranceInfo : CCommonForm
    {
        #region Fiels
        /// <summary>
        /// Disposed with the form in Dispose when set; the null check there covers the case where
        /// nothing was assigned to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constant
        /// <summary>
        /// These names are DataTable column names. They are used as grid FieldNames, editor binding
        /// members, validation keys and Commit parameter values, so each must match a column the
        /// list procedure returns.
        /// </summary>
        protected const string HealthNo = "HealthNo";
        protected const string HospitalID = "HospitalID";
        protected const string ProvinceSICode = "ProvinceSICode";
        protected const string ProvinceName = "ProvinceName";
        protected const string HospitalName = "HospitalName";
        protected const string InsNo = "InsNo";
        protected const string FromDate = "FromDate";
        protected const string ToDate = "ToDate";
        protected const string Note = "Note";
        #endregion

        #region Controls
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The boxes in groupBox1 edit whichever row of dtHealthInsurance is current; the grid
        /// below lists all rows of the same table.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtHICardNo;
        private System.Windows.Forms.Label lblHICardNo;
        private DevExpress.XtraEditors.TextEdit txtHospitalName;
        private System.Windows.Forms.Label lblHospotalName;
        private System.Windows.Forms.Label lblProvinceID;
        private DevExpress.XtraEditors.TextEdit txtHINo;
        private System.Windows.Forms.Label lblHINo;
        private System.Windows.Forms.Label lblTodate;
        private DevExpress.XtraEditors.DateEdit dtpFromDate;
        private System.Windows.Forms.Label lblFromDate;
        private DevExpress.XtraEditors.TextEdit txtNotes;
        private System.Windows.Forms.Label lblNote;
        private DevExpress.XtraEditors.DateEdit dtpTodate;
        /// <summary>
        /// Bound to the table's FullName column and disabled, so it is filled only by the employee
        /// lookups and by loading.
        /// </summary>
        private TextEdit txtFullName;
        /// <summary>
        /// Not bound to the table. Its text selects which employee is loaded, and addNewHI copies
        /// it into the EmployeeID column of new rows.
        /// </summary>
        private TextEdit txtEmployeeID;
        private Label lblEmployeeID;
        private DevExpress.XtraGrid.GridControl grdHIList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvHIList;
        /// <summary>
        /// Grid editor for the FromDate column, with a dd/MM/yyyy mask also used for display;
        /// rpeTodate for ToDate has no mask set.
        /// </summary>
        private RepositoryItemDateEdit rpeDate;
        private GridColumn colHealthNo;
        private GridColumn colHospitalID;
        private GridColumn colHospitalName;
        private GridColumn colInsNo;
        private GridColumn colFromDate;
        private GridColumn colToDate;
        private RepositoryItemDateEdit rpeTodate;
        private GridColumn colNote;
        private TextEdit txtHospitalID;
        /// <summary>
        /// These four "(*)" labels sit beside the employee id, card number, from-date and to-date
        /// boxes.
        /// </summary>
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private GridColumn colProvinceID;
        private GridColumn colProvinceName;
        private TextEdit txtProvinceName;
        /// <summary>
        /// Users type a province code here, but after a pick from the list it holds the province's
        /// SICode, bound to the ProvinceSICode column.
        /// </summary>
        private TextEdit txtProvinceID;
        #endregion

        #region Constructor
        public InsuranceInfo()
        {
            // Fields are nulled before the designer code runs, so Dispose and the loaders can test
            // for null.
            components = null;
            dtHealthInsurance = null;
            InitializeComponent();
            // A local variable is needed because a property such as Controls cannot be passed by
            // ref.
            Control.ControlCollection ctrl = this.Controls;
            // Label captions are replaced from the message store after the designer sets its
            // placeholder text, so the designer captions are not what users see.
            TALTETRA.Component.UIMessage.LoadLableName(ref ctrl);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the controls are released by the
            // base class's Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtProvinceName = new DevExpress.XtraEditors.TextEdit();
            this.txtProvinceID = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTodate = new System.Windows.Forms.Label();
            this.dtpTodate = new DevExpress.XtraEditors.DateEdit();
            this.dtpFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.txtHospitalName = new DevExpress.XtraEditors.TextEdit();
            this.lblHospotalName = new System.Windows.Forms.Label();
            this.lblProvinceID = new System.Windows.Forms.Label();
            this.txtFullName = new DevExpress.XtraEditors.TextEdit();
            this.txtHINo = new DevExpress.XtraEditors.TextEdit();
            this.lblHINo = new System.Windows.Forms.Label();
            this.txtNotes = new DevExpress.XtraEditors.TextEdit();
            this.txtEmployeeID = new DevExpress.XtraEditors.TextEdit();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.txtHospitalID = new DevExpress.XtraEditors.TextEdit();
            this.txtHICardNo = new DevExpress.XtraEditors.TextEdit();
            this.lblHICardNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grdHIList = new DevExpress.XtraGrid.GridControl();
            this.grvHIList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHealthNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProvinceID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProvinceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHospitalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHospitalName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInsNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFromDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colToDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeTodate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProvinceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProvinceID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTodate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTodate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHINo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHICardNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHIList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHIList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTodate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTodate.VistaTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Size = new System.Drawing.Size(659, 38);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold); 
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue; 
            this.btnFWDelete.Appearance.Options.UseFont = true; 
            this.btnFWDelete.Appearance.Options.UseForeColor = true; 
            this.btnFWDelete.LookAndFeel.SkinName = "Blue"; 
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false; 
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold); 
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue; 
            this.btnFWSave.Appearance.Options.UseFont = true; 
            this.btnFWSave.Appearance.Options.UseForeColor = true; 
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
            // 
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(508, 0);
            // 
            // btnFWClose
            // 
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold); 
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText; 
            this.btnFWClose.Appearance.Options.UseFont = true; 
            this.btnFWClose.Appearance.Options.UseForeColor = true; 
            this.btnFWClose.LookAndFeel.SkinName = "Blue"; 
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false; 
            // 
            // lblFWDecorateingLine
            // 
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(659, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold); 
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue; 
            this.btnFWReset.Appearance.Options.UseFont = true; 
            this.btnFWReset.Appearance.Options.UseForeColor = true; 
            this.btnFWReset.LookAndFeel.SkinName = "Blue"; 
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false; 
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold); 
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue; 
            this.btnExport.Appearance.Options.UseFont = true; 
            this.btnExport.Appearance.Options.UseForeColor = true; 
            this.btnExport.LookAndFeel.SkinName = "Blue"; 
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false; 
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtProvinceName);
            this.groupBox1.Controls.Add(this.txtProvinceID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblTodate);
            this.groupBox1.Controls.Add(this.dtpTodate);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.lblFromDate);
            this.groupBox1.Controls.Add(this.txtHospitalName);
            this.groupBox1.Controls.Add(this.lblHospotalName);
            this.groupBox1.Controls.Add(this.lblProvinceID);
            this.groupBox1.Controls.Add(this.txtFullName);
            this.groupBox1.Controls.Add(this.txtHINo);
            this.groupBox1.Controls.Add(this.lblHINo);
            this.groupBox1.Controls.Add(this.txtNotes);
            this.groupBox1.Controls.Add(this.txtEmployeeID);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.lblEmployeeID);
            this.groupBox1.Controls.Add(this.txtHospitalID);
            this.groupBox1.Controls.Add(this.txtHICardNo);
            this.groupBox1.Controls.Add(this.lblHICardNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(648, 150);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtProvinceName
            // 
            this.txtProvinceName.Enabled = false;
            this.txtProvinceName.Location = new System.Drawing.Point(176, 67);
            this.txtProvinceName.Name = "txtProvinceName";
            this.txtProvinceName.Properties.MaxLength = 100;
            this.txtProvinceName.Size = new System.Drawing.Size(136, 20);
            this.txtProvinceName.TabIndex = 9;
            // 
            // txtProvinceID
            // 
            this.txtProvinceID.Location = new System.Drawing.Point(122, 67);
            this.txtProvinceID.Name = "txtProvinceID";
            this.txtProvinceID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtProvinceID.Properties.Appearance.Options.UseBackColor = true;
            this.txtProvinceID.Properties.MaxLength = 20;
            this.txtProvinceID.Size = new System.Drawing.Size(53, 20);
            this.txtProvinceID.TabIndex = 8;
            this.txtProvinceID.Leave += new System.EventHandler(this.txtProvinceID_Leave);
            this.txtProvinceID.EditValueChanged += new System.EventHandler(this.txtProvinceID_EditValueChanged);
            this.txtProvinceID.DoubleClick += new System.EventHandler(this.txtProvinceID_DoubleClick);
            this.txtProvinceID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtProvinceID_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(425, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 13);
            this.label4.TabIndex = 54;
            this.label4.Text = "(*)";
            // 
            // lblTodate
            // 
            this.lblTodate.AutoSize = true;
            this.lblTodate.Location = new System.Drawing.Point(330, 96);
            this.lblTodate.Name = "lblTodate";
            this.lblTodate.Size = new System.Drawing.Size(53, 13);
            this.lblTodate.TabIndex = 15;
            this.lblTodate.Text = "Join date:";
            // 
            // dtpTodate
            // 
            this.dtpTodate.EditValue = null;
            this.dtpTodate.Location = new System.Drawing.Point(442, 93);
            this.dtpTodate.Name = "dtpTodate";
            this.dtpTodate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpTodate.Properties.Mask.EditMask = "99/99/0000";
            this.dtpTodate.Properties.NullDate = new System.DateTime(1777, 12, 9, 10, 56, 36, 0);
            this.dtpTodate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpTodate.Size = new System.Drawing.Size(131, 20);
            this.dtpTodate.TabIndex = 16;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.EditValue = null;
            this.dtpFromDate.Location = new System.Drawing.Point(122, 93);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpFromDate.Properties.Mask.EditMask = "99/99/0000";
            this.dtpFromDate.Properties.NullDate = new System.DateTime(1777, 12, 9, 10, 56, 36, 0);
            this.dtpFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpFromDate.Size = new System.Drawing.Size(131, 20);
            this.dtpFromDate.TabIndex = 14;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(10, 96);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(53, 13);
            this.lblFromDate.TabIndex = 13;
            this.lblFromDate.Text = "Join date:";
            // 
            // txtHospitalName
            // 
            this.txtHospitalName.Enabled = false;
            this.txtHospitalName.Location = new System.Drawing.Point(496, 67);
            this.txtHospitalName.Name = "txtHospitalName";
            this.txtHospitalName.Properties.MaxLength = 100;
            this.txtHospitalName.Size = new System.Drawing.Size(136, 20);
            this.txtHospitalName.TabIndex = 12;
            // 
            // lblHospotalName
            // 
            this.lblHospotalName.AutoSize = true;
            this.lblHospotalName.Location = new System.Drawing.Point(330, 70);
            this.lblHospotalName.Name = "lblHospotalName";
            this.lblHospotalName.Size = new System.Drawing.Size(58, 13);
            this.lblHospotalName.TabIndex = 10;
            this.lblHospotalName.Text = "First name:";
            // 
            // lblProvinceID
            // 
            this.lblProvinceID.AutoSize = true;
            this.lblProvinceID.Location = new System.Drawing.Point(10, 70);
            this.lblProvinceID.Name = "lblProvinceID";
            this.lblProvinceID.Size = new System.Drawing.Size(13, 13);
            this.lblProvinceID.TabIndex = 7;
            this.lblProvinceID.Text = "4";
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(259, 15);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 50;
            this.txtFullName.Size = new System.Drawing.Size(373, 20);
            this.txtFullName.TabIndex = 2;
            // 
            // txtHINo
            // 
            this.txtHINo.Location = new System.Drawing.Point(442, 41);
            this.txtHINo.Name = "txtHINo";
            this.txtHINo.Properties.MaxLength = 20;
            this.txtHINo.Size = new System.Drawing.Size(190, 20);
            this.txtHINo.TabIndex = 6;
            // 
            // lblHINo
            // 
            this.lblHINo.AutoSize = true;
            this.lblHINo.Location = new System.Drawing.Point(330, 44);
            this.lblHINo.Name = "lblHINo";
            this.lblHINo.Size = new System.Drawing.Size(58, 13);
            this.lblHINo.TabIndex = 5;
            this.lblHINo.Text = "First name:";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(122, 119);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Properties.MaxLength = 400;
            this.txtNotes.Size = new System.Drawing.Size(510, 20);
            this.txtNotes.TabIndex = 18;
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.Location = new System.Drawing.Point(122, 15);
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtEmployeeID.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmployeeID.Properties.MaxLength = 20;
            this.txtEmployeeID.Size = new System.Drawing.Size(131, 20);
            this.txtEmployeeID.TabIndex = 1;
            this.txtEmployeeID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.DoubleClick += new EventHandler(txtEmployeeID_DoubleClick);
            this.txtEmployeeID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeID_KeyUp);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(10, 122);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(58, 13);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "First name:";
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(10, 18);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(58, 13);
            this.lblEmployeeID.TabIndex = 0;
            this.lblEmployeeID.Text = "First name:";
            // 
            // txtHospitalID
            // 
            this.txtHospitalID.Location = new System.Drawing.Point(442, 67);
            this.txtHospitalID.Name = "txtHospitalID";
            this.txtHospitalID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtHospitalID.Properties.Appearance.Options.UseBackColor = true;
            this.txtHospitalID.Properties.MaxLength = 50;
            this.txtHospitalID.Size = new System.Drawing.Size(53, 20);
            this.txtHospitalID.TabIndex = 11;
            this.txtHospitalID.Leave += new System.EventHandler(this.txtHospitalID_Leave);
            this.txtHospitalID.DoubleClick += new EventHandler(txtHospitalID_DoubleClick);
            this.txtHospitalID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtHICardNo_KeyUp);
            // 
            // txtHICardNo
            // 
            this.txtHICardNo.Location = new System.Drawing.Point(122, 41);
            this.txtHICardNo.Name = "txtHICardNo";
            this.txtHICardNo.Properties.MaxLength = 20;
            this.txtHICardNo.Size = new System.Drawing.Size(190, 20);
            this.txtHICardNo.TabIndex = 4;
            // 
            // lblHICardNo
            // 
            this.lblHICardNo.AutoSize = true;
            this.lblHICardNo.Location = new System.Drawing.Point(10, 44);
            this.lblHICardNo.Name = "lblHICardNo";
            this.lblHICardNo.Size = new System.Drawing.Size(58, 13);
            this.lblHICardNo.TabIndex = 3;
            this.lblHICardNo.Text = "First name:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(108, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 54;
            this.label3.Text = "(*)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "(*)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(108, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "(*)";
            // 
            // grdHIList
            // 
            this.grdHIList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHIList.EmbeddedNavigator.Name = "";
            this.grdHIList.FormsUseDefaultLookAndFeel = false;
            this.grdHIList.Location = new System.Drawing.Point(5, 156);
            this.grdHIList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdHIList.MainView = this.grvHIList;
            this.grdHIList.Name = "grdHIList";
            this.grdHIList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpeDate,
            this.rpeTodate});
            this.grdHIList.Size = new System.Drawing.Size(648, 343);
            this.grdHIList.TabIndex = 2;
            this.grdHIList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvHIList});
            // 
            // grvHIList
            // 
            this.grvHIList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvHIList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHealthNo,
            this.colProvinceID,
            this.colProvinceName,
            this.colHospitalID,
            this.colHospitalName,
            this.colInsNo,
            this.colFromDate,
            this.colToDate,
            this.colNote});
            this.grvHIList.GridControl = this.grdHIList;
            this.grvHIList.Name = "grvHIList";
            this.grvHIList.OptionsSelection.MultiSelect = true;
            this.grvHIList.OptionsView.ColumnAutoWidth = false;
            // 
            // colHealthNo
            // 
            this.colHealthNo.Caption = "Health Card's No";
            this.colHealthNo.FieldName = HealthNo;
            this.colHealthNo.Name = "colHealthNo";
            this.colHealthNo.Visible = true;
            this.colHealthNo.VisibleIndex = 0;
            // 
            // colProvinceID
            // 
            this.colProvinceID.Caption = ProvinceSICode;
            this.colProvinceID.FieldName = ProvinceSICode;
            this.colProvinceID.Name = "colProvinceID";
            this.colProvinceID.Width = 59;
            // 
            // colProvinceName
            // 
            this.colProvinceName.Caption = ProvinceName;
            this.colProvinceName.FieldName = ProvinceName;
            this.colProvinceName.Name = "colProvinceName";
            this.colProvinceName.Visible = true;
            this.colProvinceName.VisibleIndex = 2;
            this.colProvinceName.Width = 105;
            // 
            // colHospitalID
            // 
            this.colHospitalID.Caption = HospitalID;
            this.colHospitalID.FieldName = HospitalID;
            this.colHospitalID.Name = "colHospitalID";
            this.colHospitalID.Width = 120;
            // 
            // colHospitalName
            // 
            this.colHospitalName.Caption = HospitalName;
            this.colHospitalName.FieldName = HospitalName;
            this.colHospitalName.Name = "colHospitalName";
            this.colHospitalName.Visible = true;
            this.colHospitalName.VisibleIndex = 3;
            this.colHospitalName.Width = 104;
            // 
            // colInsNo
            // 
            this.colInsNo.Caption = "HI No";
            this.colInsNo.FieldName = InsNo;
            this.colInsNo.Name = "colInsNo";
            this.colInsNo.Visible = true;
            this.colInsNo.VisibleIndex = 1;
            // 
            // colFromDate
            // 
            this.colFromDate.Caption = "From Date";
            this.colFromDate.ColumnEdit = this.rpeDate;
            this.colFromDate.FieldName = FromDate;
            this.colFromDate.Name = "colFromDate";
            this.colFromDate.Visible = true;
            this.colFromDate.VisibleIndex = 4;
            // 
            // rpeDate
            // 
            this.rpeDate.AutoHeight = false;
            this.rpeDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeDate.Mask.EditMask = "dd/MM/yyyy";
            this.rpeDate.Mask.UseMaskAsDisplayFormat = true;
            this.rpeDate.Name = "rpeDate";
            this.rpeDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colToDate
            // 
            this.colToDate.Caption = "To Date";
            this.colToDate.ColumnEdit = this.rpeTodate;
            this.colToDate.FieldName = ToDate;
            this.colToDate.Name = "colToDate";
            this.colToDate.Visible = true;
            this.colToDate.VisibleIndex = 5;
            // 
            // rpeTodate
            // 
            this.rpeTodate.AutoHeight = false;
            this.rpeTodate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeTodate.Name = "rpeTodate";
            this.rpeTodate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colNote
            // 
            this.colNote.Caption = Note;
            this.colNote.FieldName = Note;
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 6;
            this.colNote.Width = 159;
            // 
            // InsuranceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 545);
            this.Controls.Add(this.grdHIList);
            this.Controls.Add(this.groupBox1);
            this.Name = "InsuranceInfo";
            this.Text = "InsuranceInfo";
            this.Load += new System.EventHandler(this.InsuranceInfo_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.grdHIList, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProvinceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProvinceID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTodate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTodate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHINo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHICardNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHIList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHIList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTodate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTodate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Fileds
        /// <summary>
        /// Replaced on every load of an employee, and shared by the grid and the editors.
        /// </summary>
        protected DataTable dtHealthInsurance;
        /// <summary>
        /// Hospitals visible to the login user. Its primary key is set only for the duration of
        /// each lookup.
        /// </summary>
        protected DataTable dtHospitalList;
        #endregion

        #region Override Base Form Methods

        /// <summary>
        /// Override of the base form's data-loading hook; the real work is in myInitializeData.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                // myInitializeData catches its own exceptions, so the catch below only sees
                // failures that escape it.
                this.myInitializeData();
            }
            catch (Exception ex)
            {
                // Any failure during loading is shown, and false tells the base form that
                // initialisation failed.
                TALTETRA.Component.Helper.ShowException(ex, Name + ".InitializeData()", "Paradise - talrirex");
                return false;
            }

            return true;
        }

        public override void SetData(object objParam)
        {
            try
            {
                // The parameter's text becomes the window title. A null parameter throws here and
                // is reported.
                this.Text = objParam.ToString();
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name + ".SetData()");
            }
        }

        #endregion

        #region Methods

        #region SQL

        /// <summary>
        /// Loads the current employee's insurance rows when an id is present, then the hospital
        /// list for the login user.
        /// </summary>
        private bool myInitializeData()
        {
            try
            {
                // Without an employee id no table is loaded, and the grid keeps its previous
                // source.
                if (this.loadHealthInsuranceData())
                    grdHIList.DataSource = dtHealthInsurance;
                // The hospital list is loaded once and reused by every hospital lookup on this
                // form.
                this.dtHospitalList = DBEngine.execReturnDataTable("sp_HospitalList", "@LoginID", UserID);
                // Reached even when no employee was loaded, since only the hospital list is
                // required here.
                return true;
            }
            catch (Exception ex)
            {
                // The message joins the exception text and the method name, separated by a slash.
                System.Windows.Forms.MessageBox.Show(ex.Message + "/" + Name + ".myInitializeData()");
                return false;
            }
        }
        #endregion

        #region Overrides method

        /// <summary>
        /// Override of the base form's reset hook. It restores the table to its last loaded state
        /// rather than reloading from the database.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                // Reset does nothing unless there are unsaved changes, and it asks the user first.
                if (this.DirtyData)
                {
                    // addNewHI disables the grid, so it is enabled again here, even if the user
                    // then cancels.
                    grdHIList.Enabled = true;
                    if (UIMessage.ShowMessage(5, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // RejectChanges removes added rows and restores edited and deleted ones to
                        // their loaded values.
                        dtHealthInsurance.RejectChanges();
                        // An employee with no records gets back the blank row that loading gave.
                        if (dtHealthInsurance.Rows.Count <= 0)
                            addNewHI();
                        // The editors are rebound so they point at the restored rows and show the
                        // first row's values.
                        BindingHI();
                        // Row errors left by validateFormsData are cleared so they stop showing
                        // after a reset.
                        foreach (DataRow dr in this.dtHealthInsurance.GetErrors())
                            dr.ClearErrors();
                        this.txtHICardNo.Focus();
                        // RejectChanges and any blank row raise change events that set DirtyData
                        // again, so the flag is cleared last.
                        this.DirtyData = false;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(Name + ".OnReset");
                // Only the method name is shown, not the exception text.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Override of the base form's validation hook, returning false on the first invalid row.
        /// </summary>
        public override bool OnValidate()
        {
            try
            {
                if (!validateFormsData()) return false;
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name + ".OnValidate()");
                return false;
            }

            return true;
        }


        /// <summary>
        /// Validate for main form
        /// </summary>
        /// <returns></returns>
        private bool validateFormsData()
        {
            // Only added and modified rows are checked. The first failure sets its RowError,
            // warns, focuses the related editor and stops.
            foreach (DataRow dr in dtHealthInsurance.Rows)
            {
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                {
                    // ToString of DBNull is empty, so a missing card number fails too. Trim also
                    // rejects one made only of spaces.
                    if (dr[HealthNo].ToString().Trim().Equals(""))
                    {
                        // RowError stays on the row until OnReset clears it or the table is
                        // replaced by a reload.
                        dr.RowError = UIMessage.Get_Message("HICardNoNull");
                        UIMessage.ShowMessage("HICardNoNull", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtHICardNo.Focus();
                        return false;
                    }

                    // Both dates are required, so the comparison below never sees DBNull.
                    if (dr[FromDate] == DBNull.Value || dr[ToDate] == DBNull.Value)
                    {
                        dr.RowError = UIMessage.Get_Message("DATETIME_NULL");
                        UIMessage.ShowMessage("DATETIME_NULL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.dtpFromDate.Focus();
                        return false;
                    }

                    // FromDate must be strictly earlier than ToDate. For example, 01/01/2020 to
                    // 01/01/2020 is rejected.
                    if (Convert.ToDateTime(dr[FromDate]) >= Convert.ToDateTime(dr[ToDate]))
                    {
                        dr.RowError = UIMessage.Get_Message("FROMDATE_TODATE_ERR");
                        UIMessage.ShowMessage("FROMDATE_TODATE_ERR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.dtpFromDate.Focus();
                        return false;
                    }
                }
            }


            // Also reached when no row was added or modified, so a table with only deletions or no
            // changes passes.
            return true;
        }

        /// <summary>
        /// Override of the base form's export hook.
        /// </summary>
        public override bool OnExport()
        {
            try
            {
                // The grid view, not the DataTable, is handed to the export dialog.
                TALTETRA.Common.ExportData frmExport = new TALTETRA.Common.ExportData(grvHIList);
                frmExport.ShowDialog();
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name + ".OnExport()");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Override of the base form's delete hook. It marks the selected grid rows deleted after
        /// the user confirms.
        /// </summary>
        public override bool OnDelete()
        {
            // The base form decides first whether deleting is allowed here.
            if (!base.OnDelete()) return false;

            // Pending grid edits are pushed into the DataRow before the selection is read.
            grvHIList.CloseEditor();
            grvHIList.UpdateCurrentRow();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The table is null until an employee has been loaded; in that case nothing is
                // deleted and true is returned.
                if (dtHealthInsurance != null)
                {
                    if (UIMessage.ShowMessage(3, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // MultiSelect is on in the grid view, so several rows can be selected and
                        // deleted at once.
                        int[] rows = grvHIList.GetSelectedRows();
                        DataRow[] deletingRow = new DataRow[rows.Length];
                        int i = 0;
                        // Selected grid handles are turned into DataRows before anything is
                        // deleted, so deleting one row cannot shift the handles of the rest.
                        foreach (int row in rows)
                            deletingRow[i++] = grvHIList.GetDataRow(row);

                        foreach (DataRow r in deletingRow)
                        {
                            // Delete on a row that was added and never saved removes it from the
                            // table at once, so Commit never sends it. Saved rows stay with state
                            // Deleted.
                            r.Delete();
                            // Rows are only marked deleted here. They are removed from the
                            // database by Commit.
                            DirtyData = true;
                        }
                    }
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is restored here as on the normal path, and the exception is reported
                // with the method name.
                grvHIList.EndUpdate();
                DBEngine.rollback();
                this.Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(ex, Name + ".OnDelete()");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Override of the base form's save hook. It writes every row of the table in one database
        /// transaction, then reloads.
        /// </summary>
        public override bool Commit()
        {
            int status = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // Re-enabled here because addNewHI disables the grid while a new row is
                    // entered.
                    grdHIList.Enabled = true;
                    // The transaction spans all rows, so one failing row undoes the deletes and
                    // saves already sent.
                    DBEngine.beginTransaction();
                    // Every row that is not deleted goes to the save procedure, including
                    // unchanged rows, so it must accept rows that already exist.
                    if (dtHealthInsurance != null && dtHealthInsurance.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtHealthInsurance.Rows)
                        {
                            if (dr.RowState == DataRowState.Deleted)
                            {
                                // A deleted row's current values can no longer be read, so the key
                                // values come from the Original version.
                                DBEngine.exec("HR_person_Healthinsuranceinfo_Delete",
                                    "@EmployeeID", dr["EmployeeID", DataRowVersion.Original],
                                    "@HealthNo", dr[HealthNo, DataRowVersion.Original],
                                    "@LoginID", UserID);
                            }
                            else
                            {
                                // Current values are sent as they stand. Empty fields go as
                                // DBNull, and the date columns pass validation first only when
                                // they are added or modified.
                                DBEngine.exec("HR_person_HealthInsuranceinfo_Save",
                                    "@EmployeeID", dr["EmployeeID"],
                                    "@HealthNo", dr[HealthNo],
                                    "@ProvinceSICode", dr[ProvinceSICode],
                                    "@HospitalID", dr[HospitalID],
                                    "@Note", dr[Note],
                                    "@InsNo", dr[InsNo],
                                    "@FromDate", dr[FromDate],
                                    "@ToDate", dr[ToDate],
                                    "@LoginID", UserID);
                            }
                        }
                    }
                    // Reached also when the table is null or empty, committing an empty
                    // transaction.
                    DBEngine.commit();
                }
                catch (Exception excep)
                {
                    // The transaction is rolled back here, then the exception is rethrown so the
                    // outer catch resets the cursor and shows it.
                    DBEngine.rollback();
                    throw excep;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(ex, Name + ".Commit()");
                return false;
            }

            if (status == 0 || status == 1)
                UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else UIMessage.ShowMessage("DELETE_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Cleared before the reload, since loadHealthInsuranceData would otherwise ask whether
            // to drop changes that were just saved.
            DirtyData = false;
            // Reloading builds a new table and rebinds the editors, so any references to the old
            // table or rows become stale after a save.
            this.loadHealthInsuranceData();
            // True is returned once the save has committed, whether or not the reload that follows
            // succeeds.
            return true;
        }

        /// <summary>
        /// Override of the base form's add hook. The base decides whether adding is allowed, then a
        /// blank row is appended.
        /// </summary>
        public override bool OnAdd()
        {
            if (!base.OnAdd()) return false;
            try
            {
                // addNewHI throws if no table is loaded yet, and that exception is shown by the
                // catch below.
                if (!addNewHI()) return false;
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name + ".OnAdd()");
                return false;
            }
            return true;
        }
        #endregion

        #region Functions

        /// <summary>
        /// Appends a blank row for the employee in the id box, focuses and selects it, and locks
        /// the grid until save or reset.
        /// </summary>
        private bool addNewHI()
        {
            // Sorting is cleared so the new row shows last and RowCount - 1 points at it.
            grvHIList.ClearSorting();
            // EmployeeID and FullName are each given with their value from the boxes, so the new
            // row belongs to the employee on screen.
            CRowUtility.addNewRow(dtHealthInsurance, new object[] { "EmployeeID", txtEmployeeID.Text, "FullName", txtFullName.Text });
            grvHIList.ClearSelection();
            // With three rows after the add, RowCount is 3 and handle 2, the new last row, is
            // focused and selected.
            grvHIList.FocusedRowHandle = grvHIList.RowCount - 1;
            grvHIList.SelectRow(grvHIList.RowCount - 1);
            txtHICardNo.Focus();
            // The grid stays disabled while a new row is being entered. OnReset and Commit enable
            // it again.
            grdHIList.Enabled = false;
            // Adding the row raised change events. The flag is cleared so a blank, untouched row
            // does not count as an edit.
            DirtyData = false;
            return true;
        }

        private void BindingHI()
        {
            // Rows[0] is used, so the table must hold at least one row. loadHealthInsuranceData
            // and OnReset ensure this by adding a blank row when the table is empty.
            dtHealthInsurance.Rows[0].BeginEdit();
            // WinForms throws if a second binding is added to the same property, so every old
            // binding is cleared before rebinding to the new table.
            txtHICardNo.DataBindings.Clear();
            txtHINo.DataBindings.Clear();
            txtProvinceID.DataBindings.Clear();
            txtProvinceName.DataBindings.Clear();
            txtHospitalName.DataBindings.Clear();
            txtHospitalID.DataBindings.Clear();
            txtNotes.DataBindings.Clear();
            txtFullName.DataBindings.Clear();
            dtpFromDate.DataBindings.Clear();
            dtpTodate.DataBindings.Clear();

            // The editors bind to the same DataTable as the grid, so they edit that table's
            // current row.
            txtHICardNo.DataBindings.Add("EditValue", dtHealthInsurance, HealthNo);
            txtHINo.DataBindings.Add("EditValue", dtHealthInsurance, InsNo);
            txtProvinceID.DataBindings.Add("EditValue", dtHealthInsurance, ProvinceSICode);
            txtProvinceName.DataBindings.Add("EditValue", dtHealthInsurance, ProvinceName);
            txtHospitalName.DataBindings.Add("EditValue", dtHealthInsurance, HospitalName);
            txtHospitalID.DataBindings.Add("EditValue", dtHealthInsurance, HospitalID);
            txtNotes.DataBindings.Add("EditValue", dtHealthInsurance, Note);
            // FullName must be a column of the table, which is why addNewHI fills it for new rows.
            txtFullName.DataBindings.Add("EditValue", dtHealthInsurance, "FullName");
            dtpFromDate.DataBindings.Add("EditValue", dtHealthInsurance, FromDate);
            dtpTodate.DataBindings.Add("EditValue", dtHealthInsurance, ToDate);

            dtHealthInsurance.Rows[0].EndEdit();
        }

        /// <summary>
        /// Each load creates a new DataTable, so the handlers are attached to it again after every
        /// load.
        /// </summary>
        private void myEvents()
        {
            // Removing before adding leaves one handler, even if this runs twice on the same
            // table.
            this.dtHealthInsurance.ColumnChanged -= new DataColumnChangeEventHandler(this.dtHealthInsurance_ColumnChanged);
            this.dtHealthInsurance.ColumnChanged += new DataColumnChangeEventHandler(this.dtHealthInsurance_ColumnChanged);
            this.dtHealthInsurance.RowChanged -= new DataRowChangeEventHandler(this.dtHealthInsurance_RowChanged);
            this.dtHealthInsurance.RowChanged += new DataRowChangeEventHandler(this.dtHealthInsurance_RowChanged);
        }

        /// <summary>
        /// Any row change marks the form dirty, and this includes changes made by code such as
        /// adding a row, not just user edits.
        /// </summary>
        private void dtHealthInsurance_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.DirtyData = true;
        }

        /// <summary>
        /// Fires on each column edit, before the row change is complete, so DirtyData is set as
        /// soon as a value is typed and bound.
        /// </summary>
        private void dtHealthInsurance_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.DirtyData = true;
        }

        /// <summary>
        /// Replaces dtHealthInsurance with the rows of the employee in the id box, rebinding the
        /// grid and editors. Returns false when nothing was loaded.
        /// </summary>
        private bool loadHealthInsuranceData()
        {
            try
            {
                // With no employee id the current table and bindings are left as they are, and the
                // caller sees false.
                if (txtEmployeeID.Text.Trim().Equals("")) return false;
                // Unsaved edits are dropped only when the user agrees; else they stay on screen.
                if (DirtyData && UIMessage.ShowMessage(5, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return false;
                dtHealthInsurance = new DataTable();
                // The id box's raw text is passed to the list procedure, and the returned table
                // takes the place of the one created on the line before.
                dtHealthInsurance = DBEngine.execReturnDataTable("HR_person_Healthinsuranceinfo_List",
                    "@EmployeeID", txtEmployeeID.Text);
                // A null result skips the blank row. BindingHI then throws, and the catch shows
                // the message.
                if (dtHealthInsurance != null && dtHealthInsurance.Rows.Count <= 0)
                    addNewHI();
                // The grid gets its source before myEvents and BindingHI, so the blank row added
                // above is already in the table it shows.
                grdHIList.DataSource = dtHealthInsurance;
                myEvents();
                BindingHI();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                // On failure DirtyData is left as it was, and the old bindings may already point
                // at the new table.
                return false;
            }

            // Binding and the automatic blank row raise change events that set DirtyData, so it is
            // cleared only after loading has finished.
            DirtyData = false;
            return true;
        }

        #endregion

        #region Events

        /// <summary>
        /// F3 in the employee id box opens the employee list and loads the chosen employee's
        /// records.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    object objparam;
                    EmployeeIDList f = new EmployeeIDList();
                    // The chosen employee comes back through objparam.
                    OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objparam);
                    // objparam is expected to be a string array of id and full name. If the list
                    // returns nothing, the cast or index throws and is caught below.
                    txtEmployeeID.Text = ((string[])objparam)[0];
                    txtFullName.Text = ((string[])objparam)[1];
                    // Loading the employee's records replaces the table; unsaved edits are
                    // discarded only when the user agrees.
                    this.loadHealthInsuranceData();
                }
                catch (Exception ex)
                {
                    TALTETRA.Component.Helper.ShowException(ex, Name, "txtEmployeeID_KeyUp");
                }
            }
        }
       
        /// <summary>
        /// Looks up the typed id and loads its records, so tabbing out of the box also reloads when
        /// the id is valid.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, EventArgs e)
        {
            if (!txtEmployeeID.Text.Trim().Equals(""))
            {
                // The id is checked against the database. An unknown id clears the name and keeps
                // focus in the box.
                DataTable dt = DBEngine.execReturnDataTable("sp_hr_get_fullname",
                    "@EmployeeID", txtEmployeeID.Text,
                    "@LoginID", UserID);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The name is taken from the first column of the first row returned.
                    txtFullName.Text = dt.Rows[0][0].ToString();
                    this.loadHealthInsuranceData();
                }
                else
                {
                    this.txtFullName.Text = "";
                    txtEmployeeID.SelectAll();
                    txtEmployeeID.Focus();
                }
            }
        }

        /// <summary>
        /// Work starts from the employee id, since nothing loads until one is given.
        /// </summary>
        private void InsuranceInfo_Load(object sender, EventArgs e)
        {
            this.txtEmployeeID.Focus();
        }

        /// <summary>
        /// F3 here opens the hospital list, filtered by the province code currently typed.
        /// </summary>
        private void txtHICardNo_KeyUp(object sender, KeyEventArgs e)
        {
            // This handler is attached to the hospital id box's KeyUp event in
            // InitializeComponent.
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    // Single quotes are doubled for the row-filter literal, so O'K becomes O''K.
                    // With an empty province, the pattern is '%%' and every hospital is listed.
                    DataSettingList f = new DataSettingList("tblHospital", string.Format("ProvinceSICode like '%{0}%'", Convert.ToString(txtProvinceID.EditValue).Replace("'", "''")));
                    f.ShowDialog();
                    // An empty result means the list was closed without a pick, and nothing
                    // changes.
                    if (f.GetData().ToString().Equals(string.Empty)) return;
                    // Setting the id box writes into the bound HospitalID column of the current
                    // row.
                    this.txtHospitalID.EditValue = f.GetData().ToString();
                    // The key is set only for this Find and cleared afterward. Find throws when
                    // the table has no key, and returns null when the id is not found; indexing
                    // that null throws and is caught below.
                    this.dtHospitalList.PrimaryKey = new DataColumn[1] { this.dtHospitalList.Columns[HospitalID] };
                    txtHospitalName.EditValue = this.dtHospitalList.Rows.Find(txtHospitalID.EditValue)[HospitalName].ToString();
                    this.dtHospitalList.PrimaryKey = null;
                    // Tab moves focus on after a pick, which also runs the Leave handler of this
                    // box.
                    SendKeys.Send("{TAB}");
                }
                catch (Exception ex)
                {
                    TALTETRA.Component.Helper.ShowException(ex, Name, "txtEmployeeID_KeyUp");
                }

            }
        }

        /// <summary>
        /// Matches the typed hospital id against dtHospitalList, which myInitializeData loads for
        /// the login user.
        /// </summary>
        private void txtHospitalID_Leave(object sender, EventArgs e)
        {
            this.dtHospitalList.PrimaryKey = new DataColumn[1] { this.dtHospitalList.Columns[HospitalID] };
            // An unknown hospital id leaves the name as it was and selects the id for retyping.
            DataRow row = this.dtHospitalList.Rows.Find(txtHospitalID.EditValue);
            if (row == null)
                txtHospitalID.SelectAll();
            else
                txtHospitalName.EditValue = row[HospitalName].ToString();
            // The key is removed again so the table is left as it was before the lookup.
            this.dtHospitalList.PrimaryKey = null;
        }

        /// <summary>
        /// F3 opens the province list. The chosen province's name and SICode are filled in.
        /// </summary>
        private void txtProvinceID_KeyUp(object sender, KeyEventArgs e)
        {
            // F3 here fetches the whole province table fresh on each press and opens the province
            // picker.
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    DataTable dt = DBEngine.execReturnDataTable("select * from tblProvince");
                    DataSettingList f = new DataSettingList("tblProvince");
                    f.ShowDialog();
                    if (f.GetData().ToString().Equals(string.Empty)) return;
                    this.txtProvinceID.EditValue = f.GetData().ToString();
                    // The picker returns a ProvinceID, so the key is set on that column for this
                    // lookup.
                    dt.PrimaryKey = new DataColumn[1] { dt.Columns["ProvinceID"] };
                    // The picker returns a ProvinceID. The name is looked up before the box is
                    // overwritten.
                    txtProvinceName.EditValue = dt.Rows.Find(txtProvinceID.EditValue)[ProvinceName].ToString();
                    // The right side runs before the assignment, so Find still uses the
                    // ProvinceID. The box then holds the SICode, which is the value the grid
                    // column and the save procedure use.
                    txtProvinceID.EditValue = dt.Rows.Find(txtProvinceID.EditValue)["SICode"].ToString();
                    dt.PrimaryKey = null;
                    // Tab runs txtProvinceID_Leave, which finds the same province again by the
                    // SICode now in the box. For example, if province A has SICode B, the box
                    // shows B and the Leave handler finds the same row by SIcode='B'.
                    SendKeys.Send("{TAB}");
                }
                catch (Exception ex)
                {
                    TALTETRA.Component.Helper.ShowException(ex, Name, "txtEmployeeID_KeyUp");
                }

            }
        }

        private void txtProvinceID_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box is left alone, so the province name keeps its current value.
                if (txtProvinceID.EditValue != null && !txtProvinceID.Text.Equals(""))
                {
                    DataTable dt = DBEngine.execReturnDataTable("select * from tblProvince");
                    // After a pick the box holds an SICode, so this lookup matches on SIcode, not
                    // ProvinceID. No match blanks the province name.
                    DataRow[] rows = dt.Select(string.Format("SIcode='{0}'", txtProvinceID.Text));
                    // Only the first match is used when several provinces share an SICode.
                    txtProvinceName.EditValue = rows.Length > 0 ? rows[0][ProvinceName].ToString() : "";
                }
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name, "txtEmployeeID_KeyUp");
            }
        }

        #endregion

        /// <summary>
        /// Same as F3 in the employee id box.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                object objparam;
                EmployeeIDList f = new EmployeeIDList();
                OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objparam);
                txtEmployeeID.Text = ((string[])objparam)[0];
                txtFullName.Text = ((string[])objparam)[1];
                // As with F3, a reload asks before dropping unsaved edits.
                this.loadHealthInsuranceData();
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name, "txtEmployeeID_KeyUp");
            }
        }

        private void txtProvinceID_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same lookup as F3 in the province box.
        /// </summary>
        private void txtProvinceID_DoubleClick(object sender, EventArgs e)
        {
            // Repeats the F3 steps, including the swap of the ProvinceID for its SICode before Tab
            // moves on.
            try
            {
                DataTable dt = DBEngine.execReturnDataTable("select * from tblProvince");
                DataSettingList f = new DataSettingList("tblProvince");
                f.ShowDialog();
                if (f.GetData().ToString().Equals(string.Empty)) return;
                this.txtProvinceID.EditValue = f.GetData().ToString();
                dt.PrimaryKey = new DataColumn[1] { dt.Columns["ProvinceID"] };
                txtProvinceName.EditValue = dt.Rows.Find(txtProvinceID.EditValue)[ProvinceName].ToString();
                // The right side still finds the row by the ProvinceID, and the box then receives
                // its SICode.
                txtProvinceID.EditValue = dt.Rows.Find(txtProvinceID.EditValue)["SICode"].ToString();
                dt.PrimaryKey = null;
                SendKeys.Send("{TAB}");
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name, "txtEmployeeID_KeyUp");
            }
        }

        /// <summary>
        /// Same lookup as F3 in the hospital box.
        /// </summary>
        private void txtHospitalID_DoubleClick(object sender, EventArgs e)
        {
            // Repeats the F3 hospital steps, filtered by the province code currently in the box.
            try
            {
                DataSettingList f = new DataSettingList("tblHospital", string.Format("ProvinceSICode like '%{0}%'", Convert.ToString(txtProvinceID.EditValue).Replace("'", "''")));
                f.ShowDialog();
                if (f.GetData().ToString().Equals(string.Empty)) return;
                this.txtHospitalID.EditValue = f.GetData().ToString();
                this.dtHospitalList.PrimaryKey = new DataColumn[1] { this.dtHospitalList.Columns[HospitalID] };
                // The name comes from dtHospitalList, keyed on HospitalID only for this one Find.
                txtHospitalName.EditValue = this.dtHospitalList.Rows.Find(txtHospitalID.EditValue)[HospitalName].ToString();
                this.dtHospitalList.PrimaryKey = null;
                SendKeys.Send("{TAB}");
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name, "txtEmployeeID_KeyUp");
            }
        }

      
        #endregion
    }
}

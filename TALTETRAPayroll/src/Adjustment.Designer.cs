namespace TALTETRA.Payroll
{
    partial class Adjustment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.rpeAjdKindList = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rpeRecieveAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.grbMonthYear = new System.Windows.Forms.GroupBox();
            this.cbxTerm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTerm = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.cbxYear = new DevExpress.XtraEditors.LookUpEdit();
            this.cbxMonth = new DevExpress.XtraEditors.LookUpEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPercent = new DevExpress.XtraEditors.TextEdit();
            this.ckbIsTax = new DevExpress.XtraEditors.CheckEdit();
            this.radBySalaryPercentage = new System.Windows.Forms.RadioButton();
            this.radByPackageAmount = new System.Windows.Forms.RadioButton();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.cbxAdjKind = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblAdjKind = new System.Windows.Forms.Label();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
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
            this.grdAdjList = new DevExpress.XtraGrid.GridControl();
            this.grvAjdList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEmployeeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIncomeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colByAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalaryPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpeAjdKindList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeRecieveAmount)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.grbMonthYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTerm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMonth.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbIsTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAdjKind.Properties)).BeginInit();
            this.grbApplyFor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAjdList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Size = new System.Drawing.Size(811, 38);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.Location = new System.Drawing.Point(84, 6);
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.Location = new System.Drawing.Point(4, 6);
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWAdd
            // 
            this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            // 
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(660, 0);
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // lblFWDecorateingLine
            // 
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(811, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.Location = new System.Drawing.Point(169, 6);
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.Location = new System.Drawing.Point(262, 6);
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // rpeAjdKindList
            // 
            this.rpeAjdKindList.AutoHeight = false;
            this.rpeAjdKindList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeAjdKindList.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(IncomeID, "Code", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpeAjdKindList.DisplayMember = "Description";
            this.rpeAjdKindList.Name = "rpeAjdKindList";
            this.rpeAjdKindList.NullText = "";
            this.rpeAjdKindList.ValueMember = IncomeID;
            // 
            // rpeRecieveAmount
            // 
            this.rpeRecieveAmount.AutoHeight = false;
            this.rpeRecieveAmount.Mask.EditMask = "n0";
            this.rpeRecieveAmount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rpeRecieveAmount.Mask.UseMaskAsDisplayFormat = true;
            this.rpeRecieveAmount.Name = "rpeRecieveAmount";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.grbMonthYear);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.btnApply);
            this.groupBox3.Controls.Add(this.grbApplyFor);
            this.groupBox3.Location = new System.Drawing.Point(3, -1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(804, 140);
            this.groupBox3.TabIndex = 59;
            this.groupBox3.TabStop = false;
            // 
            // grbMonthYear
            // 
            this.grbMonthYear.Controls.Add(this.cbxTerm);
            this.grbMonthYear.Controls.Add(this.lblTerm);
            this.grbMonthYear.Controls.Add(this.lblYear);
            this.grbMonthYear.Controls.Add(this.lblMonth);
            this.grbMonthYear.Controls.Add(this.cbxYear);
            this.grbMonthYear.Controls.Add(this.cbxMonth);
            this.grbMonthYear.Location = new System.Drawing.Point(674, 11);
            this.grbMonthYear.Name = "grbMonthYear";
            this.grbMonthYear.Size = new System.Drawing.Size(126, 90);
            this.grbMonthYear.TabIndex = 3;
            this.grbMonthYear.TabStop = false;
            this.grbMonthYear.Text = "groupBox4";
            // 
            // cbxTerm
            // 
            this.cbxTerm.AllowDrop = true;
            this.cbxTerm.EditValue = 0;
            this.cbxTerm.Location = new System.Drawing.Point(57, 12);
            this.cbxTerm.Name = "cbxTerm";
            this.cbxTerm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTerm.Properties.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.cbxTerm.ShowToolTips = false;
            this.cbxTerm.Size = new System.Drawing.Size(63, 20);
            this.cbxTerm.TabIndex = 22;
            this.cbxTerm.Visible = false;
            this.cbxTerm.EditValueChanged += new System.EventHandler(this.cbxTerm_EditValueChanged);
            // 
            // lblTerm
            // 
            this.lblTerm.AutoSize = true;
            this.lblTerm.Location = new System.Drawing.Point(6, 20);
            this.lblTerm.Name = "lblTerm";
            this.lblTerm.Size = new System.Drawing.Size(35, 13);
            this.lblTerm.TabIndex = 21;
            this.lblTerm.Text = "label1";
            this.lblTerm.Visible = false;
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(6, 59);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(35, 13);
            this.lblYear.TabIndex = 19;
            this.lblYear.Text = "label1";
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(6, 33);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(35, 13);
            this.lblMonth.TabIndex = 19;
            this.lblMonth.Text = "label1";
            // 
            // cbxYear
            // 
            this.cbxYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxYear.Location = new System.Drawing.Point(57, 52);
            this.cbxYear.Name = "cbxYear";
            this.cbxYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxYear.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("YearList", "Year", 50)});
            this.cbxYear.Properties.DisplayMember = "YearList";
            this.cbxYear.Properties.NullText = " ";
            this.cbxYear.Properties.ValueMember = "YearList";
            this.cbxYear.Size = new System.Drawing.Size(63, 20);
            this.cbxYear.TabIndex = 1;
            this.cbxYear.EditValueChanged += new System.EventHandler(this.cbxYear_EditValueChanged);
            // 
            // cbxMonth
            // 
            this.cbxMonth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxMonth.Location = new System.Drawing.Point(57, 26);
            this.cbxMonth.Name = "cbxMonth";
            this.cbxMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxMonth.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Month", "Month", 50)});
            this.cbxMonth.Properties.DisplayMember = "Month";
            this.cbxMonth.Properties.NullText = " ";
            this.cbxMonth.Properties.ValueMember = "Month";
            this.cbxMonth.Size = new System.Drawing.Size(63, 20);
            this.cbxMonth.TabIndex = 0;
            this.cbxMonth.EditValueChanged += new System.EventHandler(this.cbxMonth_EditValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPercent);
            this.groupBox1.Controls.Add(this.ckbIsTax);
            this.groupBox1.Controls.Add(this.radBySalaryPercentage);
            this.groupBox1.Controls.Add(this.radByPackageAmount);
            this.groupBox1.Controls.Add(this.txtAmount);
            this.groupBox1.Controls.Add(this.txtRemark);
            this.groupBox1.Controls.Add(this.cbxAdjKind);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblRemark);
            this.groupBox1.Controls.Add(this.lblAdjKind);
            this.groupBox1.Location = new System.Drawing.Point(342, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 123);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // txtPercent
            // 
            this.txtPercent.EditValue = "";
            this.txtPercent.Location = new System.Drawing.Point(133, 91);
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Properties.Mask.EditMask = "n0";
            this.txtPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPercent.Properties.MaxLength = 2;
            this.txtPercent.Size = new System.Drawing.Size(64, 20);
            this.txtPercent.TabIndex = 5;
            // 
            // ckbIsTax
            // 
            this.ckbIsTax.Location = new System.Drawing.Point(229, 65);
            this.ckbIsTax.Name = "ckbIsTax";
            this.ckbIsTax.Properties.Caption = "IsTax";
            this.ckbIsTax.Size = new System.Drawing.Size(93, 19);
            this.ckbIsTax.TabIndex = 20;
            // 
            // radBySalaryPercentage
            // 
            this.radBySalaryPercentage.AutoSize = true;
            this.radBySalaryPercentage.Location = new System.Drawing.Point(12, 92);
            this.radBySalaryPercentage.Name = "radBySalaryPercentage";
            this.radBySalaryPercentage.Size = new System.Drawing.Size(85, 17);
            this.radBySalaryPercentage.TabIndex = 4;
            this.radBySalaryPercentage.TabStop = true;
            this.radBySalaryPercentage.Text = "radioButton1";
            this.radBySalaryPercentage.UseVisualStyleBackColor = true;
            // 
            // radByPackageAmount
            // 
            this.radByPackageAmount.AutoSize = true;
            this.radByPackageAmount.Location = new System.Drawing.Point(11, 68);
            this.radByPackageAmount.Name = "radByPackageAmount";
            this.radByPackageAmount.Size = new System.Drawing.Size(85, 17);
            this.radByPackageAmount.TabIndex = 2;
            this.radByPackageAmount.TabStop = true;
            this.radByPackageAmount.Text = "radioButton1";
            this.radByPackageAmount.UseVisualStyleBackColor = true;
            this.radByPackageAmount.CheckedChanged += new System.EventHandler(this.radByPackageAmount_CheckedChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(133, 63);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Mask.EditMask = "n0";
            this.txtAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmount.Properties.MaxLength = 12;
            this.txtAmount.Size = new System.Drawing.Size(64, 20);
            this.txtAmount.TabIndex = 3;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(133, 39);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 50;
            this.txtRemark.Size = new System.Drawing.Size(189, 20);
            this.txtRemark.TabIndex = 1;
            // 
            // cbxAdjKind
            // 
            this.cbxAdjKind.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxAdjKind.Location = new System.Drawing.Point(133, 13);
            this.cbxAdjKind.Name = "cbxAdjKind";
            this.cbxAdjKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxAdjKind.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(IncomeID, "Code", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 120)});
            this.cbxAdjKind.Properties.DisplayMember = "Description";
            this.cbxAdjKind.Properties.NullText = " ";
            this.cbxAdjKind.Properties.ValueMember = IncomeID;
            this.cbxAdjKind.Size = new System.Drawing.Size(189, 20);
            this.cbxAdjKind.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(203, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "(%)";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(8, 42);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(35, 13);
            this.lblRemark.TabIndex = 19;
            this.lblRemark.Text = "label1";
            // 
            // lblAdjKind
            // 
            this.lblAdjKind.AutoSize = true;
            this.lblAdjKind.Location = new System.Drawing.Point(8, 16);
            this.lblAdjKind.Name = "lblAdjKind";
            this.lblAdjKind.Size = new System.Drawing.Size(35, 13);
            this.lblAdjKind.TabIndex = 19;
            this.lblAdjKind.Text = "label1";
            // 
            // btnApply
            // 
            this.btnApply.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApply.Appearance.Options.UseFont = true;
            this.btnApply.Image = global::TALTETRA.Payroll.Properties.Resources.update16x16;
            this.btnApply.Location = new System.Drawing.Point(677, 107);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(97, 27);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "simpleButton1";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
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
            this.grbApplyFor.Location = new System.Drawing.Point(3, 9);
            this.grbApplyFor.Name = "grbApplyFor";
            this.grbApplyFor.Size = new System.Drawing.Size(335, 123);
            this.grbApplyFor.TabIndex = 1;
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
            this.txtEmployeeID.TabIndex = 4;
            this.txtEmployeeID.DoubleClick += new System.EventHandler(this.txtEmployeeID_DoubleClick);
            this.txtEmployeeID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeID_KeyUp);
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(175, 91);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 50;
            this.txtFullName.Size = new System.Drawing.Size(151, 20);
            this.txtFullName.TabIndex = 58;
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(7, 94);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(35, 13);
            this.lblEmployeeID.TabIndex = 19;
            this.lblEmployeeID.Text = "label1";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(7, 68);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(35, 13);
            this.lblGroup.TabIndex = 19;
            this.lblGroup.Text = "label1";
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(7, 42);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(35, 13);
            this.lblSection.TabIndex = 19;
            this.lblSection.Text = "label1";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(7, 16);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(35, 13);
            this.lblDepartment.TabIndex = 19;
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
            this.cbxSection.Properties.ValueMember = SectionID;
            this.cbxSection.Size = new System.Drawing.Size(230, 20);
            this.cbxSection.TabIndex = 1;
            this.cbxSection.EditValueChanged += new System.EventHandler(this.cbxSection_EditValueChanged);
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
            this.cbxGroup.Size = new System.Drawing.Size(230, 20);
            this.cbxGroup.TabIndex = 3;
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
            this.cbxDepartment.Properties.ValueMember = DepartmentID;
            this.cbxDepartment.Size = new System.Drawing.Size(230, 20);
            this.cbxDepartment.TabIndex = 0;
            this.cbxDepartment.EditValueChanged += new System.EventHandler(this.cbxDepartment_EditValueChanged);
            // 
            // grdAdjList
            // 
            this.grdAdjList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.grdAdjList.EmbeddedNavigator.Name = "";
            this.grdAdjList.FormsUseDefaultLookAndFeel = false;
            this.grdAdjList.Location = new System.Drawing.Point(3, 145);
            this.grdAdjList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdAdjList.MainView = this.grvAjdList;
            this.grdAdjList.Name = "grdAdjList";
            this.grdAdjList.Size = new System.Drawing.Size(805, 360);
            this.grdAdjList.TabIndex = 61;
            this.grdAdjList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvAjdList});
            // 
            // grvAjdList
            // 
            this.grvAjdList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmployeeID,
            this.colFullName,
            this.colIncomeID,
            this.colByAmount,
            this.colAmount,
            this.colSalaryPercent,
            this.colIsTax,
            this.colRemark});
            this.grvAjdList.GridControl = this.grdAdjList;
            this.grvAjdList.Name = "grvAjdList";
            this.grvAjdList.OptionsBehavior.AllowIncrementalSearch = true;
            this.grvAjdList.OptionsSelection.MultiSelect = true;
            this.grvAjdList.OptionsView.ColumnAutoWidth = false;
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
            this.colFullName.Caption = "FullName";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 1;
            this.colFullName.Width = 130;
            // 
            // colIncomeID
            // 
            this.colIncomeID.Caption = "IncomeID";
            this.colIncomeID.ColumnEdit = this.rpeAjdKindList;
            this.colIncomeID.FieldName = "IncomeID";
            this.colIncomeID.Name = "colIncomeID";
            this.colIncomeID.Visible = true;
            this.colIncomeID.VisibleIndex = 2;
            this.colIncomeID.Width = 95;
            // 
            // colByAmount
            // 
            this.colByAmount.Caption = "ByAmount";
            this.colByAmount.FieldName = "ByAmount";
            this.colByAmount.Name = "colByAmount";
            this.colByAmount.Visible = true;
            this.colByAmount.VisibleIndex = 3;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "Amount";
            this.colAmount.ColumnEdit = this.rpeRecieveAmount;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 4;
            this.colAmount.Width = 107;
            // 
            // colSalaryPercent
            // 
            this.colSalaryPercent.Caption = "SalaryPercent";
            this.colSalaryPercent.FieldName = "SalaryPercent";
            this.colSalaryPercent.Name = "colSalaryPercent";
            this.colSalaryPercent.Visible = true;
            this.colSalaryPercent.VisibleIndex = 5;
            this.colSalaryPercent.Width = 95;
            // 
            // colIsTax
            // 
            this.colIsTax.Caption = "colIsTax";
            this.colIsTax.FieldName = "IsTax";
            this.colIsTax.Name = "colIsTax";
            this.colIsTax.Visible = true;
            this.colIsTax.VisibleIndex = 6;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "Remark";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 7;
            this.colRemark.Width = 371;
            // 
            // Adjustment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 545);
            this.Controls.Add(this.grdAdjList);
            this.Controls.Add(this.groupBox3);
            this.Name = "Adjustment";
            this.Text = "Adjustment";
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.grdAdjList, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpeAjdKindList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeRecieveAmount)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.grbMonthYear.ResumeLayout(false);
            this.grbMonthYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTerm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMonth.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbIsTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAdjKind.Properties)).EndInit();
            this.grbApplyFor.ResumeLayout(false);
            this.grbApplyFor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAjdList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeAjdKindList;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpeRecieveAmount;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.LookUpEdit cbxAdjKind;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblAdjKind;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private System.Windows.Forms.GroupBox grbApplyFor;
        private DevExpress.XtraEditors.TextEdit txtEmployeeID;
        private DevExpress.XtraEditors.TextEdit txtFullName;
        private System.Windows.Forms.Label lblEmployeeID;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.Label lblDepartment;
        private DevExpress.XtraEditors.LookUpEdit cbxSection;
        private DevExpress.XtraEditors.LookUpEdit cbxGroup;
        private DevExpress.XtraEditors.LookUpEdit cbxDepartment;
        private DevExpress.XtraEditors.TextEdit txtPercent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grbMonthYear;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.RadioButton radBySalaryPercentage;
        private System.Windows.Forms.RadioButton radByPackageAmount;
        private DevExpress.XtraEditors.LookUpEdit cbxYear;
        private DevExpress.XtraEditors.LookUpEdit cbxMonth;
        private DevExpress.XtraGrid.GridControl grdAdjList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvAjdList;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeID;
        private DevExpress.XtraGrid.Columns.GridColumn colIncomeID;
        private DevExpress.XtraGrid.Columns.GridColumn colByAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSalaryPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private System.Windows.Forms.Label lblTerm;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTerm;
        private DevExpress.XtraEditors.CheckEdit ckbIsTax;
        private DevExpress.XtraGrid.Columns.GridColumn colIsTax;
    }
}

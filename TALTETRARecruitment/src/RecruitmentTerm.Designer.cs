namespace TALTETRA.Recruitment
{
    partial class RecruitmentTerm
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
            this.grdRecruitmentList = new DevExpress.XtraGrid.GridControl();
            this.grvRecruitmentList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRecruitmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPositionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeSchool = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequestDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecruitmentStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpExaminationDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rpBloodList = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rpHealthStatusList = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grbBasicInformation = new System.Windows.Forms.GroupBox();
            this.txtNote = new DevExpress.XtraEditors.MemoEdit();
            this.txtSkill = new DevExpress.XtraEditors.MemoEdit();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblSkill = new System.Windows.Forms.Label();
            this.cbxStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbxSchoolType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.cbxSex = new DevExpress.XtraEditors.LookUpEdit();
            this.cbxPosition = new DevExpress.XtraEditors.LookUpEdit();
            this.lblPosition = new System.Windows.Forms.Label();
            this.cbxDepartment = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtAllowance = new DevExpress.XtraEditors.TextEdit();
            this.txtage = new DevExpress.XtraEditors.TextEdit();
            this.txtQuantity = new DevExpress.XtraEditors.TextEdit();
            this.lblAge = new System.Windows.Forms.Label();
            this.txtRecruitmentName = new DevExpress.XtraEditors.TextEdit();
            this.txtSalary = new DevExpress.XtraEditors.TextEdit();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblREcruitmentName = new System.Windows.Forms.Label();
            this.lblAllowance = new System.Windows.Forms.Label();
            this.lblSalary = new System.Windows.Forms.Label();
            this.dtpRequestDate = new DevExpress.XtraEditors.DateEdit();
            this.lblRequestDate = new System.Windows.Forms.Label();
            this.txtRecruitmentTermID = new DevExpress.XtraEditors.TextEdit();
            this.lblSex = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRecruitmentTermID = new System.Windows.Forms.Label();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecruitmentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvRecruitmentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpExaminationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpExaminationDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpBloodList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpHealthStatusList)).BeginInit();
            this.grbBasicInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSchoolType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecruitmentName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpRequestDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpRequestDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecruitmentTermID.Properties)).BeginInit();
            this.SuspendLayout();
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
            // btnFWClose
            // 
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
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
            // grdRecruitmentList
            // 
            this.grdRecruitmentList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdRecruitmentList.EmbeddedNavigator.Name = "";
            this.grdRecruitmentList.FormsUseDefaultLookAndFeel = false;
            this.grdRecruitmentList.Location = new System.Drawing.Point(0, 204);
            this.grdRecruitmentList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdRecruitmentList.MainView = this.grvRecruitmentList;
            this.grdRecruitmentList.Name = "grdRecruitmentList";
            this.grdRecruitmentList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpExaminationDate,
            this.rpBloodList,
            this.rpHealthStatusList});
            this.grdRecruitmentList.Size = new System.Drawing.Size(791, 301);
            this.grdRecruitmentList.TabIndex = 1;
            this.grdRecruitmentList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvRecruitmentList});
            // 
            // grvRecruitmentList
            // 
            this.grvRecruitmentList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRecruitmentName,
            this.colDepartmentName,
            this.colPositionName,
            this.colTypeSchool,
            this.colQuantity,
            this.colRequestDate,
            this.colRecruitmentStatusName});
            this.grvRecruitmentList.GridControl = this.grdRecruitmentList;
            this.grvRecruitmentList.Name = "grvRecruitmentList";
            this.grvRecruitmentList.OptionsSelection.MultiSelect = true;
            this.grvRecruitmentList.OptionsView.ColumnAutoWidth = false;
            this.grvRecruitmentList.OptionsView.ShowGroupPanel = false;
            // 
            // colRecruitmentName
            // 
            this.colRecruitmentName.Caption = "RecruitmentName";
            this.colRecruitmentName.FieldName = "RecruitmentName";
            this.colRecruitmentName.Name = "colRecruitmentName";
            this.colRecruitmentName.Visible = true;
            this.colRecruitmentName.VisibleIndex = 0;
            // 
            // colDepartmentName
            // 
            this.colDepartmentName.Caption = "DepartmentName";
            this.colDepartmentName.FieldName = "DepartmentName";
            this.colDepartmentName.Name = "colDepartmentName";
            this.colDepartmentName.Visible = true;
            this.colDepartmentName.VisibleIndex = 1;
            this.colDepartmentName.Width = 131;
            // 
            // colPositionName
            // 
            this.colPositionName.Caption = "PositionName";
            this.colPositionName.FieldName = "PositionName";
            this.colPositionName.Name = "colPositionName";
            this.colPositionName.Visible = true;
            this.colPositionName.VisibleIndex = 2;
            this.colPositionName.Width = 199;
            // 
            // colTypeSchool
            // 
            this.colTypeSchool.Caption = "TypeSchool";
            this.colTypeSchool.FieldName = "TypeSchool";
            this.colTypeSchool.Name = "colTypeSchool";
            this.colTypeSchool.Visible = true;
            this.colTypeSchool.VisibleIndex = 3;
            this.colTypeSchool.Width = 132;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Quantity";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
            // 
            // colRequestDate
            // 
            this.colRequestDate.Caption = "RequestDate";
            this.colRequestDate.FieldName = "RequestDate";
            this.colRequestDate.Name = "colRequestDate";
            this.colRequestDate.Visible = true;
            this.colRequestDate.VisibleIndex = 5;
            // 
            // colRecruitmentStatusName
            // 
            this.colRecruitmentStatusName.Caption = "RecruitmentStatusName";
            this.colRecruitmentStatusName.FieldName = "RecruitmentStatusName";
            this.colRecruitmentStatusName.Name = "colRecruitmentStatusName";
            this.colRecruitmentStatusName.Visible = true;
            this.colRecruitmentStatusName.VisibleIndex = 6;
            this.colRecruitmentStatusName.Width = 113;
            // 
            // rpExaminationDate
            // 
            this.rpExaminationDate.AutoHeight = false;
            this.rpExaminationDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpExaminationDate.Mask.EditMask = "dd/MM/yyyy";
            this.rpExaminationDate.Mask.UseMaskAsDisplayFormat = true;
            this.rpExaminationDate.Name = "rpExaminationDate";
            this.rpExaminationDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // rpBloodList
            // 
            this.rpBloodList.AutoHeight = false;
            this.rpBloodList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpBloodList.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BloodID", "ID", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BloodName", "Blood", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpBloodList.DisplayMember = "BloodName";
            this.rpBloodList.Name = "rpBloodList";
            this.rpBloodList.NullText = "";
            this.rpBloodList.ValueMember = "BloodID";
            // 
            // rpHealthStatusList
            // 
            this.rpHealthStatusList.AutoHeight = false;
            this.rpHealthStatusList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpHealthStatusList.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HealthStatusID", "ID", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HealthStatusName", "Health Status", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpHealthStatusList.DisplayMember = "HealthStatusName";
            this.rpHealthStatusList.Name = "rpHealthStatusList";
            this.rpHealthStatusList.NullText = "";
            this.rpHealthStatusList.ValueMember = "HealthStatusID";
            // 
            // grbBasicInformation
            // 
            this.grbBasicInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbBasicInformation.Controls.Add(this.txtNote);
            this.grbBasicInformation.Controls.Add(this.txtSkill);
            this.grbBasicInformation.Controls.Add(this.lblNote);
            this.grbBasicInformation.Controls.Add(this.lblSkill);
            this.grbBasicInformation.Controls.Add(this.cbxStatus);
            this.grbBasicInformation.Controls.Add(this.lblStatus);
            this.grbBasicInformation.Controls.Add(this.cbxSchoolType);
            this.grbBasicInformation.Controls.Add(this.lblCertificate);
            this.grbBasicInformation.Controls.Add(this.cbxSex);
            this.grbBasicInformation.Controls.Add(this.cbxPosition);
            this.grbBasicInformation.Controls.Add(this.lblPosition);
            this.grbBasicInformation.Controls.Add(this.cbxDepartment);
            this.grbBasicInformation.Controls.Add(this.lblDepartment);
            this.grbBasicInformation.Controls.Add(this.txtAllowance);
            this.grbBasicInformation.Controls.Add(this.txtage);
            this.grbBasicInformation.Controls.Add(this.txtQuantity);
            this.grbBasicInformation.Controls.Add(this.lblAge);
            this.grbBasicInformation.Controls.Add(this.txtRecruitmentName);
            this.grbBasicInformation.Controls.Add(this.txtSalary);
            this.grbBasicInformation.Controls.Add(this.lblQuantity);
            this.grbBasicInformation.Controls.Add(this.lblREcruitmentName);
            this.grbBasicInformation.Controls.Add(this.lblAllowance);
            this.grbBasicInformation.Controls.Add(this.lblSalary);
            this.grbBasicInformation.Controls.Add(this.dtpRequestDate);
            this.grbBasicInformation.Controls.Add(this.lblRequestDate);
            this.grbBasicInformation.Controls.Add(this.txtRecruitmentTermID);
            this.grbBasicInformation.Controls.Add(this.lblSex);
            this.grbBasicInformation.Controls.Add(this.label1);
            this.grbBasicInformation.Controls.Add(this.lblRecruitmentTermID);
            this.grbBasicInformation.Location = new System.Drawing.Point(3, 1);
            this.grbBasicInformation.Name = "grbBasicInformation";
            this.grbBasicInformation.Size = new System.Drawing.Size(788, 197);
            this.grbBasicInformation.TabIndex = 0;
            this.grbBasicInformation.TabStop = false;
            this.grbBasicInformation.Text = "Basic information";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(114, 151);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(665, 41);
            this.txtNote.TabIndex = 14;
            // 
            // txtSkill
            // 
            this.txtSkill.Location = new System.Drawing.Point(114, 107);
            this.txtSkill.Name = "txtSkill";
            this.txtSkill.Size = new System.Drawing.Size(665, 41);
            this.txtSkill.TabIndex = 13;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(6, 154);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(58, 13);
            this.lblNote.TabIndex = 68;
            this.lblNote.Text = "First name:";
            // 
            // lblSkill
            // 
            this.lblSkill.AutoSize = true;
            this.lblSkill.Location = new System.Drawing.Point(6, 110);
            this.lblSkill.Name = "lblSkill";
            this.lblSkill.Size = new System.Drawing.Size(58, 13);
            this.lblSkill.TabIndex = 67;
            this.lblSkill.Text = "First name:";
            // 
            // cbxStatus
            // 
            this.cbxStatus.Location = new System.Drawing.Point(613, 13);
            this.cbxStatus.Name = "cbxStatus";
            this.cbxStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RecruitmentStatusName", "Name", 120)});
            this.cbxStatus.Properties.DisplayMember = "RecruitmentStatusName";
            this.cbxStatus.Properties.NullText = "";
            this.cbxStatus.Properties.ValueMember = "RecruitmentStatusID";
            this.cbxStatus.Size = new System.Drawing.Size(166, 20);
            this.cbxStatus.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(518, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(28, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Sex:";
            // 
            // cbxSchoolType
            // 
            this.cbxSchoolType.Location = new System.Drawing.Point(114, 59);
            this.cbxSchoolType.Name = "cbxSchoolType";
            this.cbxSchoolType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSchoolType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeSchoolID", "Type ID", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TypeSchool", "Name", 120)});
            this.cbxSchoolType.Properties.DisplayMember = "TypeSchool";
            this.cbxSchoolType.Properties.NullText = "";
            this.cbxSchoolType.Properties.ValueMember = "TypeSchoolID";
            this.cbxSchoolType.Size = new System.Drawing.Size(166, 20);
            this.cbxSchoolType.TabIndex = 6;
            // 
            // lblCertificate
            // 
            this.lblCertificate.AutoSize = true;
            this.lblCertificate.Location = new System.Drawing.Point(6, 62);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new System.Drawing.Size(58, 13);
            this.lblCertificate.TabIndex = 64;
            this.lblCertificate.Text = "First name:";
            // 
            // cbxSex
            // 
            this.cbxSex.Location = new System.Drawing.Point(114, 83);
            this.cbxSex.Name = "cbxSex";
            this.cbxSex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSex.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SexKind", "Name", 120)});
            this.cbxSex.Properties.DisplayMember = "SexKind";
            this.cbxSex.Properties.NullText = "";
            this.cbxSex.Properties.ValueMember = "Sex";
            this.cbxSex.Size = new System.Drawing.Size(84, 20);
            this.cbxSex.TabIndex = 9;
            // 
            // cbxPosition
            // 
            this.cbxPosition.Location = new System.Drawing.Point(508, 36);
            this.cbxPosition.Name = "cbxPosition";
            this.cbxPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxPosition.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PositionID", "ID", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PositionName", "Name", 120)});
            this.cbxPosition.Properties.DisplayMember = "PositionName";
            this.cbxPosition.Properties.NullText = "";
            this.cbxPosition.Properties.ValueMember = "PositionID";
            this.cbxPosition.Size = new System.Drawing.Size(271, 20);
            this.cbxPosition.TabIndex = 5;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(385, 39);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(58, 13);
            this.lblPosition.TabIndex = 62;
            this.lblPosition.Text = "First name:";
            // 
            // cbxDepartment
            // 
            this.cbxDepartment.Location = new System.Drawing.Point(114, 36);
            this.cbxDepartment.Name = "cbxDepartment";
            this.cbxDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxDepartment.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentID", "Code", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentName", "Name", 120)});
            this.cbxDepartment.Properties.DisplayMember = "DepartmentName";
            this.cbxDepartment.Properties.NullText = "";
            this.cbxDepartment.Properties.ValueMember = "DepartmentID";
            this.cbxDepartment.Size = new System.Drawing.Size(213, 20);
            this.cbxDepartment.TabIndex = 4;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(3, 41);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(58, 13);
            this.lblDepartment.TabIndex = 60;
            this.lblDepartment.Text = "First name:";
            // 
            // txtAllowance
            // 
            this.txtAllowance.Location = new System.Drawing.Point(633, 59);
            this.txtAllowance.Name = "txtAllowance";
            this.txtAllowance.Properties.Mask.EditMask = "n0";
            this.txtAllowance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAllowance.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAllowance.Properties.MaxLength = 50;
            this.txtAllowance.Size = new System.Drawing.Size(146, 20);
            this.txtAllowance.TabIndex = 8;
            // 
            // txtage
            // 
            this.txtage.Location = new System.Drawing.Point(261, 83);
            this.txtage.Name = "txtage";
            this.txtage.Properties.MaxLength = 50;
            this.txtage.Size = new System.Drawing.Size(63, 20);
            this.txtage.TabIndex = 10;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(388, 83);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Properties.Mask.EditMask = "n0";
            this.txtQuantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtQuantity.Properties.MaxLength = 9;
            this.txtQuantity.Size = new System.Drawing.Size(148, 20);
            this.txtQuantity.TabIndex = 11;
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(203, 88);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(40, 13);
            this.lblAge.TabIndex = 25;
            this.lblAge.Text = "Ethnic:";
            // 
            // txtRecruitmentName
            // 
            this.txtRecruitmentName.Location = new System.Drawing.Point(290, 13);
            this.txtRecruitmentName.Name = "txtRecruitmentName";
            this.txtRecruitmentName.Properties.MaxLength = 50;
            this.txtRecruitmentName.Size = new System.Drawing.Size(222, 20);
            this.txtRecruitmentName.TabIndex = 2;
            // 
            // txtSalary
            // 
            this.txtSalary.Location = new System.Drawing.Point(388, 61);
            this.txtSalary.Name = "txtSalary";
            this.txtSalary.Properties.Mask.EditMask = "n0";
            this.txtSalary.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSalary.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSalary.Properties.MaxLength = 50;
            this.txtSalary.Size = new System.Drawing.Size(148, 20);
            this.txtSalary.TabIndex = 7;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(330, 88);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(40, 13);
            this.lblQuantity.TabIndex = 25;
            this.lblQuantity.Text = "Ethnic:";
            // 
            // lblREcruitmentName
            // 
            this.lblREcruitmentName.AutoSize = true;
            this.lblREcruitmentName.Location = new System.Drawing.Point(232, 18);
            this.lblREcruitmentName.Name = "lblREcruitmentName";
            this.lblREcruitmentName.Size = new System.Drawing.Size(40, 13);
            this.lblREcruitmentName.TabIndex = 25;
            this.lblREcruitmentName.Text = "Ethnic:";
            // 
            // lblAllowance
            // 
            this.lblAllowance.AutoSize = true;
            this.lblAllowance.Location = new System.Drawing.Point(542, 64);
            this.lblAllowance.Name = "lblAllowance";
            this.lblAllowance.Size = new System.Drawing.Size(48, 13);
            this.lblAllowance.TabIndex = 24;
            this.lblAllowance.Text = "Religion:";
            // 
            // lblSalary
            // 
            this.lblSalary.AutoSize = true;
            this.lblSalary.Location = new System.Drawing.Point(330, 66);
            this.lblSalary.Name = "lblSalary";
            this.lblSalary.Size = new System.Drawing.Size(40, 13);
            this.lblSalary.TabIndex = 25;
            this.lblSalary.Text = "Ethnic:";
            // 
            // dtpRequestDate
            // 
            this.dtpRequestDate.EditValue = null;
            this.dtpRequestDate.Location = new System.Drawing.Point(633, 83);
            this.dtpRequestDate.Name = "dtpRequestDate";
            this.dtpRequestDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpRequestDate.Properties.Mask.EditMask = "";
            this.dtpRequestDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.dtpRequestDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpRequestDate.Size = new System.Drawing.Size(146, 20);
            this.dtpRequestDate.TabIndex = 12;
            // 
            // lblRequestDate
            // 
            this.lblRequestDate.AutoSize = true;
            this.lblRequestDate.Location = new System.Drawing.Point(545, 87);
            this.lblRequestDate.Name = "lblRequestDate";
            this.lblRequestDate.Size = new System.Drawing.Size(48, 13);
            this.lblRequestDate.TabIndex = 22;
            this.lblRequestDate.Text = "Birthday:";
            // 
            // txtRecruitmentTermID
            // 
            this.txtRecruitmentTermID.Location = new System.Drawing.Point(114, 13);
            this.txtRecruitmentTermID.Name = "txtRecruitmentTermID";
            this.txtRecruitmentTermID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtRecruitmentTermID.Properties.Appearance.Options.UseBackColor = true;
            this.txtRecruitmentTermID.Properties.MaxLength = 20;
            this.txtRecruitmentTermID.Size = new System.Drawing.Size(102, 20);
            this.txtRecruitmentTermID.TabIndex = 1;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSex.Location = new System.Drawing.Point(9, 86);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(28, 13);
            this.lblSex.TabIndex = 0;
            this.lblSex.Text = "Sex:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "(*)";
            // 
            // lblRecruitmentTermID
            // 
            this.lblRecruitmentTermID.AutoSize = true;
            this.lblRecruitmentTermID.Location = new System.Drawing.Point(6, 16);
            this.lblRecruitmentTermID.Name = "lblRecruitmentTermID";
            this.lblRecruitmentTermID.Size = new System.Drawing.Size(70, 13);
            this.lblRecruitmentTermID.TabIndex = 0;
            this.lblRecruitmentTermID.Text = "Employee ID:";
            // 
            // RecruitmentTerm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 545);
            this.Controls.Add(this.grbBasicInformation);
            this.Controls.Add(this.grdRecruitmentList);
            this.Name = "RecruitmentTerm";
            this.Text = "RecruitmentTerm";
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.grdRecruitmentList, 0);
            this.Controls.SetChildIndex(this.grbBasicInformation, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRecruitmentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvRecruitmentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpExaminationDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpExaminationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpBloodList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpHealthStatusList)).EndInit();
            this.grbBasicInformation.ResumeLayout(false);
            this.grbBasicInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSchoolType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecruitmentName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpRequestDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpRequestDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecruitmentTermID.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdRecruitmentList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRecruitmentList;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpExaminationDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpBloodList;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpHealthStatusList;
        private System.Windows.Forms.GroupBox grbBasicInformation;
        private DevExpress.XtraEditors.TextEdit txtAllowance;
        private DevExpress.XtraEditors.TextEdit txtSalary;
        private System.Windows.Forms.Label lblAllowance;
        private System.Windows.Forms.Label lblSalary;
        private DevExpress.XtraEditors.TextEdit txtRecruitmentTermID;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRecruitmentTermID;
        private DevExpress.XtraEditors.LookUpEdit cbxDepartment;
        private System.Windows.Forms.Label lblDepartment;
        private DevExpress.XtraEditors.LookUpEdit cbxPosition;
        private System.Windows.Forms.Label lblPosition;
        private DevExpress.XtraEditors.LookUpEdit cbxSchoolType;
        private System.Windows.Forms.Label lblCertificate;
        private DevExpress.XtraEditors.LookUpEdit cbxSex;
        private DevExpress.XtraEditors.TextEdit txtQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private DevExpress.XtraEditors.DateEdit dtpRequestDate;
        private System.Windows.Forms.Label lblRequestDate;
        private DevExpress.XtraEditors.MemoEdit txtNote;
        private DevExpress.XtraEditors.MemoEdit txtSkill;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblSkill;
        private DevExpress.XtraEditors.LookUpEdit cbxStatus;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.TextEdit txtage;
        private System.Windows.Forms.Label lblAge;
        private DevExpress.XtraEditors.TextEdit txtRecruitmentName;
        private System.Windows.Forms.Label lblREcruitmentName;
        private DevExpress.XtraGrid.Columns.GridColumn colRecruitmentName;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentName;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeSchool;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colRequestDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecruitmentStatusName;
    }
}

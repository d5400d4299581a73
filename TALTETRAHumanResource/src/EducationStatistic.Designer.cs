namespace TALTETRA.HumanResource
{
    partial class EducationStatistic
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdAdjList = new DevExpress.XtraGrid.GridControl();
            this.grvAjdList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDepartmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSectionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalEmp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFemale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnknow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDoctor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coDoctorPer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaster = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMasterPer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUniversity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUniversityPer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCollege = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCollegePer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntermediatePer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHightSchool = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHightSchoolPer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnderHSchool = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnderHSchoolPer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbxStatisticType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblStatisticBy = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdStatisticAge = new DevExpress.XtraGrid.GridControl();
            this.grvStatisticAge = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDepartmentNameAge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSectionNameAge = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalEmp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Male = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Female = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Unknow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Under18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Under18Per = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From18_30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From18_30Per = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From31_40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From31_40Per = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From41_50 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From41_50Per = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From51_60 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From51_60Per = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Over60 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Over60Per = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAjdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxStatisticType.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatisticAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvStatisticAge)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWDelete.Visible = false;
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWSave.Visible = false;
            // 
            // btnFWAdd
            // 
            this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            // 
            // btnFWClose
            // 
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWReset.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.Location = new System.Drawing.Point(3, 6);
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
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
            this.grdAdjList.Location = new System.Drawing.Point(0, 48);
            this.grdAdjList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdAdjList.MainView = this.grvAjdList;
            this.grdAdjList.Name = "grdAdjList";
            this.grdAdjList.Size = new System.Drawing.Size(796, 451);
            this.grdAdjList.TabIndex = 62;
            this.grdAdjList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvAjdList});
            this.grdAdjList.Visible = false;
            // 
            // grvAjdList
            // 
            this.grvAjdList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDepartmentName,
            this.colSectionName,
            this.colTotalEmp,
            this.colMale,
            this.colFemale,
            this.colUnknow,
            this.colDoctor,
            this.coDoctorPer,
            this.colMaster,
            this.colMasterPer,
            this.colUniversity,
            this.colUniversityPer,
            this.colCollege,
            this.colCollegePer,
            this.colIntermediate,
            this.colIntermediatePer,
            this.colHightSchool,
            this.colHightSchoolPer,
            this.colUnderHSchool,
            this.colUnderHSchoolPer});
            this.grvAjdList.GridControl = this.grdAdjList;
            this.grvAjdList.Name = "grvAjdList";
            this.grvAjdList.OptionsBehavior.AllowIncrementalSearch = true;
            this.grvAjdList.OptionsSelection.MultiSelect = true;
            this.grvAjdList.OptionsView.ColumnAutoWidth = false;
            // 
            // colDepartmentName
            // 
            this.colDepartmentName.Caption = "DepartmentName";
            this.colDepartmentName.FieldName = "DepartmentName";
            this.colDepartmentName.Name = "colDepartmentName";
            this.colDepartmentName.Visible = true;
            this.colDepartmentName.VisibleIndex = 0;
            this.colDepartmentName.Width = 132;
            // 
            // colSectionName
            // 
            this.colSectionName.Caption = "SectionName";
            this.colSectionName.FieldName = "SectionName";
            this.colSectionName.Name = "colSectionName";
            this.colSectionName.Visible = true;
            this.colSectionName.VisibleIndex = 1;
            this.colSectionName.Width = 173;
            // 
            // colTotalEmp
            // 
            this.colTotalEmp.Caption = "TotalEmp";
            this.colTotalEmp.FieldName = "TotalEmp";
            this.colTotalEmp.Name = "colTotalEmp";
            this.colTotalEmp.Visible = true;
            this.colTotalEmp.VisibleIndex = 2;
            // 
            // colMale
            // 
            this.colMale.Caption = "Male";
            this.colMale.FieldName = "Male";
            this.colMale.Name = "colMale";
            this.colMale.Visible = true;
            this.colMale.VisibleIndex = 3;
            // 
            // colFemale
            // 
            this.colFemale.Caption = "Female";
            this.colFemale.FieldName = "Female";
            this.colFemale.Name = "colFemale";
            this.colFemale.Visible = true;
            this.colFemale.VisibleIndex = 4;
            // 
            // colUnknow
            // 
            this.colUnknow.Caption = "Unknow";
            this.colUnknow.FieldName = "Unknow";
            this.colUnknow.Name = "colUnknow";
            this.colUnknow.Visible = true;
            this.colUnknow.VisibleIndex = 19;
            // 
            // colDoctor
            // 
            this.colDoctor.Caption = "Doctor";
            this.colDoctor.FieldName = "Doctor";
            this.colDoctor.Name = "colDoctor";
            this.colDoctor.Visible = true;
            this.colDoctor.VisibleIndex = 5;
            // 
            // coDoctorPer
            // 
            this.coDoctorPer.Caption = "DoctorPer";
            this.coDoctorPer.DisplayFormat.FormatString = "p1";
            this.coDoctorPer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coDoctorPer.FieldName = "DoctorPer";
            this.coDoctorPer.Name = "coDoctorPer";
            this.coDoctorPer.Visible = true;
            this.coDoctorPer.VisibleIndex = 6;
            // 
            // colMaster
            // 
            this.colMaster.Caption = "Master";
            this.colMaster.FieldName = "Master";
            this.colMaster.Name = "colMaster";
            this.colMaster.Visible = true;
            this.colMaster.VisibleIndex = 7;
            // 
            // colMasterPer
            // 
            this.colMasterPer.Caption = "MasterPer";
            this.colMasterPer.DisplayFormat.FormatString = "p1";
            this.colMasterPer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMasterPer.FieldName = "MasterPer";
            this.colMasterPer.Name = "colMasterPer";
            this.colMasterPer.Visible = true;
            this.colMasterPer.VisibleIndex = 8;
            // 
            // colUniversity
            // 
            this.colUniversity.Caption = "University";
            this.colUniversity.FieldName = "University";
            this.colUniversity.Name = "colUniversity";
            this.colUniversity.Visible = true;
            this.colUniversity.VisibleIndex = 9;
            // 
            // colUniversityPer
            // 
            this.colUniversityPer.Caption = "UniversityPer";
            this.colUniversityPer.DisplayFormat.FormatString = "p1";
            this.colUniversityPer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUniversityPer.FieldName = "UniversityPer";
            this.colUniversityPer.Name = "colUniversityPer";
            this.colUniversityPer.Visible = true;
            this.colUniversityPer.VisibleIndex = 10;
            // 
            // colCollege
            // 
            this.colCollege.Caption = "College";
            this.colCollege.FieldName = "College";
            this.colCollege.Name = "colCollege";
            this.colCollege.Visible = true;
            this.colCollege.VisibleIndex = 11;
            // 
            // colCollegePer
            // 
            this.colCollegePer.Caption = "CollegePer";
            this.colCollegePer.DisplayFormat.FormatString = "p1";
            this.colCollegePer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCollegePer.FieldName = "CollegePer";
            this.colCollegePer.Name = "colCollegePer";
            this.colCollegePer.Visible = true;
            this.colCollegePer.VisibleIndex = 12;
            // 
            // colIntermediate
            // 
            this.colIntermediate.Caption = "Intermediate";
            this.colIntermediate.FieldName = "Intermediate";
            this.colIntermediate.Name = "colIntermediate";
            this.colIntermediate.Visible = true;
            this.colIntermediate.VisibleIndex = 13;
            // 
            // colIntermediatePer
            // 
            this.colIntermediatePer.Caption = "IntermediatePer";
            this.colIntermediatePer.DisplayFormat.FormatString = "p1";
            this.colIntermediatePer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIntermediatePer.FieldName = "IntermediatePer";
            this.colIntermediatePer.Name = "colIntermediatePer";
            this.colIntermediatePer.Visible = true;
            this.colIntermediatePer.VisibleIndex = 14;
            // 
            // colHightSchool
            // 
            this.colHightSchool.Caption = "HightSchool";
            this.colHightSchool.FieldName = "HightSchool";
            this.colHightSchool.Name = "colHightSchool";
            this.colHightSchool.Visible = true;
            this.colHightSchool.VisibleIndex = 15;
            // 
            // colHightSchoolPer
            // 
            this.colHightSchoolPer.Caption = "HightSchoolPer";
            this.colHightSchoolPer.DisplayFormat.FormatString = "p1";
            this.colHightSchoolPer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHightSchoolPer.FieldName = "HightSchoolPer";
            this.colHightSchoolPer.Name = "colHightSchoolPer";
            this.colHightSchoolPer.Visible = true;
            this.colHightSchoolPer.VisibleIndex = 16;
            // 
            // colUnderHSchool
            // 
            this.colUnderHSchool.Caption = "UnderHSchool";
            this.colUnderHSchool.FieldName = "UnderHSchool";
            this.colUnderHSchool.Name = "colUnderHSchool";
            this.colUnderHSchool.Visible = true;
            this.colUnderHSchool.VisibleIndex = 17;
            // 
            // colUnderHSchoolPer
            // 
            this.colUnderHSchoolPer.Caption = "UnderHSchoolPer";
            this.colUnderHSchoolPer.DisplayFormat.FormatString = "p1";
            this.colUnderHSchoolPer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnderHSchoolPer.FieldName = "UnderHSchoolPer";
            this.colUnderHSchoolPer.Name = "colUnderHSchoolPer";
            this.colUnderHSchoolPer.Visible = true;
            this.colUnderHSchoolPer.VisibleIndex = 18;
            // 
            // cbxStatisticType
            // 
            this.cbxStatisticType.Location = new System.Drawing.Point(121, 13);
            this.cbxStatisticType.Name = "cbxStatisticType";
            this.cbxStatisticType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxStatisticType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StatisticTypeID", "StatisticTypeID", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StatisticType", "StatisticType", 120)});
            this.cbxStatisticType.Properties.DisplayMember = "StatisticType";
            this.cbxStatisticType.Properties.NullText = "";
            this.cbxStatisticType.Properties.ValueMember = "StatisticTypeID";
            this.cbxStatisticType.Size = new System.Drawing.Size(190, 20);
            this.cbxStatisticType.TabIndex = 2;
            this.cbxStatisticType.EditValueChanged += new System.EventHandler(this.cbxStatisticType_EditValueChanged);
            // 
            // lblStatisticBy
            // 
            this.lblStatisticBy.AutoSize = true;
            this.lblStatisticBy.Location = new System.Drawing.Point(9, 16);
            this.lblStatisticBy.Name = "lblStatisticBy";
            this.lblStatisticBy.Size = new System.Drawing.Size(61, 13);
            this.lblStatisticBy.TabIndex = 1;
            this.lblStatisticBy.Text = "Statistic by:";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.cbxStatisticType);
            this.groupBox1.Controls.Add(this.lblStatisticBy);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 42);
            this.groupBox1.TabIndex = 65;
            this.groupBox1.TabStop = false;
            // 
            // grdStatisticAge
            // 
            this.grdStatisticAge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.grdStatisticAge.EmbeddedNavigator.Name = "";
            this.grdStatisticAge.FormsUseDefaultLookAndFeel = false;
            this.grdStatisticAge.Location = new System.Drawing.Point(-1, 47);
            this.grdStatisticAge.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdStatisticAge.MainView = this.grvStatisticAge;
            this.grdStatisticAge.Name = "grdStatisticAge";
            this.grdStatisticAge.Size = new System.Drawing.Size(796, 451);
            this.grdStatisticAge.TabIndex = 66;
            this.grdStatisticAge.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvStatisticAge});
            this.grdStatisticAge.Visible = false;
            // 
            // grvStatisticAge
            // 
            this.grvStatisticAge.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDepartmentNameAge,
            this.colSectionNameAge,
            this.TotalEmp,
            this.Male,
            this.Female,
            this.Unknow,
            this.Under18,
            this.Under18Per,
            this.From18_30,
            this.From18_30Per,
            this.From31_40,
            this.From31_40Per,
            this.From41_50,
            this.From41_50Per,
            this.From51_60,
            this.From51_60Per,
            this.Over60,
            this.Over60Per});
            this.grvStatisticAge.GridControl = this.grdStatisticAge;
            this.grvStatisticAge.Name = "grvStatisticAge";
            this.grvStatisticAge.OptionsBehavior.AllowIncrementalSearch = true;
            this.grvStatisticAge.OptionsSelection.MultiSelect = true;
            this.grvStatisticAge.OptionsView.ColumnAutoWidth = false;
            // 
            // colDepartmentNameAge
            // 
            this.colDepartmentNameAge.Caption = "DepartmentName";
            this.colDepartmentNameAge.FieldName = "DepartmentName";
            this.colDepartmentNameAge.Name = "colDepartmentNameAge";
            this.colDepartmentNameAge.Visible = true;
            this.colDepartmentNameAge.VisibleIndex = 0;
            this.colDepartmentNameAge.Width = 132;
            // 
            // colSectionNameAge
            // 
            this.colSectionNameAge.Caption = "SectionName";
            this.colSectionNameAge.FieldName = "SectionName";
            this.colSectionNameAge.Name = "colSectionNameAge";
            this.colSectionNameAge.Visible = true;
            this.colSectionNameAge.VisibleIndex = 1;
            this.colSectionNameAge.Width = 173;
            // 
            // TotalEmp
            // 
            this.TotalEmp.Caption = "TotalEmp";
            this.TotalEmp.FieldName = "TotalEmp";
            this.TotalEmp.Name = "TotalEmp";
            this.TotalEmp.Visible = true;
            this.TotalEmp.VisibleIndex = 2;
            // 
            // Male
            // 
            this.Male.Caption = "Male";
            this.Male.FieldName = "Male";
            this.Male.Name = "Male";
            this.Male.Visible = true;
            this.Male.VisibleIndex = 3;
            this.Male.Width = 40;
            // 
            // Female
            // 
            this.Female.Caption = "Female";
            this.Female.FieldName = "Female";
            this.Female.Name = "Female";
            this.Female.Visible = true;
            this.Female.VisibleIndex = 4;
            this.Female.Width = 48;
            // 
            // Unknow
            // 
            this.Unknow.Caption = "Unknow";
            this.Unknow.FieldName = "Unknow";
            this.Unknow.Name = "Unknow";
            this.Unknow.Visible = true;
            this.Unknow.VisibleIndex = 17;
            // 
            // Under18
            // 
            this.Under18.Caption = "Under18";
            this.Under18.FieldName = "Under18";
            this.Under18.Name = "Under18";
            this.Under18.Visible = true;
            this.Under18.VisibleIndex = 5;
            this.Under18.Width = 54;
            // 
            // Under18Per
            // 
            this.Under18Per.Caption = "Under18Per";
            this.Under18Per.DisplayFormat.FormatString = "p1";
            this.Under18Per.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Under18Per.FieldName = "Under18Per";
            this.Under18Per.Name = "Under18Per";
            this.Under18Per.Visible = true;
            this.Under18Per.VisibleIndex = 6;
            this.Under18Per.Width = 40;
            // 
            // From18_30
            // 
            this.From18_30.Caption = "From18_30";
            this.From18_30.FieldName = "From18_30";
            this.From18_30.Name = "From18_30";
            this.From18_30.Visible = true;
            this.From18_30.VisibleIndex = 7;
            this.From18_30.Width = 60;
            // 
            // From18_30Per
            // 
            this.From18_30Per.Caption = "From18_30Per";
            this.From18_30Per.DisplayFormat.FormatString = "p1";
            this.From18_30Per.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.From18_30Per.FieldName = "From18_30Per";
            this.From18_30Per.Name = "From18_30Per";
            this.From18_30Per.Visible = true;
            this.From18_30Per.VisibleIndex = 8;
            this.From18_30Per.Width = 43;
            // 
            // From31_40
            // 
            this.From31_40.Caption = "From31_40";
            this.From31_40.FieldName = "From31_40";
            this.From31_40.Name = "From31_40";
            this.From31_40.Visible = true;
            this.From31_40.VisibleIndex = 9;
            this.From31_40.Width = 61;
            // 
            // From31_40Per
            // 
            this.From31_40Per.Caption = "From31_40Per";
            this.From31_40Per.DisplayFormat.FormatString = "p1";
            this.From31_40Per.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.From31_40Per.FieldName = "From31_40Per";
            this.From31_40Per.Name = "From31_40Per";
            this.From31_40Per.Visible = true;
            this.From31_40Per.VisibleIndex = 10;
            this.From31_40Per.Width = 45;
            // 
            // From41_50
            // 
            this.From41_50.Caption = "From41_50";
            this.From41_50.FieldName = "From41_50";
            this.From41_50.Name = "From41_50";
            this.From41_50.Visible = true;
            this.From41_50.VisibleIndex = 11;
            this.From41_50.Width = 64;
            // 
            // From41_50Per
            // 
            this.From41_50Per.Caption = "From41_50Per";
            this.From41_50Per.DisplayFormat.FormatString = "p1";
            this.From41_50Per.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.From41_50Per.FieldName = "From41_50Per";
            this.From41_50Per.Name = "From41_50Per";
            this.From41_50Per.Visible = true;
            this.From41_50Per.VisibleIndex = 12;
            this.From41_50Per.Width = 45;
            // 
            // From51_60
            // 
            this.From51_60.Caption = "From51_60";
            this.From51_60.FieldName = "From51_60";
            this.From51_60.Name = "From51_60";
            this.From51_60.Visible = true;
            this.From51_60.VisibleIndex = 13;
            this.From51_60.Width = 65;
            // 
            // From51_60Per
            // 
            this.From51_60Per.Caption = "From51_60Per";
            this.From51_60Per.DisplayFormat.FormatString = "p1";
            this.From51_60Per.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.From51_60Per.FieldName = "From51_60Per";
            this.From51_60Per.Name = "From51_60Per";
            this.From51_60Per.Visible = true;
            this.From51_60Per.VisibleIndex = 14;
            this.From51_60Per.Width = 44;
            // 
            // Over60
            // 
            this.Over60.Caption = "Over60";
            this.Over60.FieldName = "Over60";
            this.Over60.Name = "Over60";
            this.Over60.Visible = true;
            this.Over60.VisibleIndex = 15;
            this.Over60.Width = 59;
            // 
            // Over60Per
            // 
            this.Over60Per.Caption = "Over60Per";
            this.Over60Per.DisplayFormat.FormatString = "p1";
            this.Over60Per.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Over60Per.FieldName = "Over60Per";
            this.Over60Per.Name = "Over60Per";
            this.Over60Per.Visible = true;
            this.Over60Per.VisibleIndex = 16;
            this.Over60Per.Width = 49;
            // 
            // EducationStatistic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 545);
            this.Controls.Add(this.grdStatisticAge);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdAdjList);
            this.Name = "EducationStatistic";
            this.Text = "EducationStatistic";
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.grdAdjList, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.grdStatisticAge, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAjdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxStatisticType.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatisticAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvStatisticAge)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdAdjList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvAjdList;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentName;
        private DevExpress.XtraGrid.Columns.GridColumn colSectionName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalEmp;
        private DevExpress.XtraGrid.Columns.GridColumn colMale;
        private DevExpress.XtraGrid.Columns.GridColumn colFemale;
        private DevExpress.XtraGrid.Columns.GridColumn colUnknow;
        private DevExpress.XtraGrid.Columns.GridColumn colDoctor;
        private DevExpress.XtraGrid.Columns.GridColumn coDoctorPer;
        private DevExpress.XtraGrid.Columns.GridColumn colMaster;
        private DevExpress.XtraGrid.Columns.GridColumn colMasterPer;
        private DevExpress.XtraGrid.Columns.GridColumn colUniversity;
        private DevExpress.XtraGrid.Columns.GridColumn colUniversityPer;
        private DevExpress.XtraGrid.Columns.GridColumn colCollege;
        private DevExpress.XtraGrid.Columns.GridColumn colCollegePer;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediate;
        private DevExpress.XtraGrid.Columns.GridColumn colIntermediatePer;
        private DevExpress.XtraGrid.Columns.GridColumn colHightSchool;
        private DevExpress.XtraGrid.Columns.GridColumn colHightSchoolPer;
        private DevExpress.XtraGrid.Columns.GridColumn colUnderHSchool;
        private DevExpress.XtraGrid.Columns.GridColumn colUnderHSchoolPer;
        private DevExpress.XtraEditors.LookUpEdit cbxStatisticType;
        private System.Windows.Forms.Label lblStatisticBy;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grdStatisticAge;
        private DevExpress.XtraGrid.Views.Grid.GridView grvStatisticAge;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentNameAge;
        private DevExpress.XtraGrid.Columns.GridColumn colSectionNameAge;
        private DevExpress.XtraGrid.Columns.GridColumn TotalEmp;
        private DevExpress.XtraGrid.Columns.GridColumn Male;
        private DevExpress.XtraGrid.Columns.GridColumn Female;
        private DevExpress.XtraGrid.Columns.GridColumn Unknow;
        private DevExpress.XtraGrid.Columns.GridColumn Under18;
        private DevExpress.XtraGrid.Columns.GridColumn Under18Per;
        private DevExpress.XtraGrid.Columns.GridColumn From18_30;
        private DevExpress.XtraGrid.Columns.GridColumn From18_30Per;
        private DevExpress.XtraGrid.Columns.GridColumn From31_40;
        private DevExpress.XtraGrid.Columns.GridColumn From31_40Per;
        private DevExpress.XtraGrid.Columns.GridColumn From41_50;
        private DevExpress.XtraGrid.Columns.GridColumn From41_50Per;
        private DevExpress.XtraGrid.Columns.GridColumn From51_60;
        private DevExpress.XtraGrid.Columns.GridColumn From51_60Per;
        private DevExpress.XtraGrid.Columns.GridColumn Over60;
        private DevExpress.XtraGrid.Columns.GridColumn Over60Per;
    }
}

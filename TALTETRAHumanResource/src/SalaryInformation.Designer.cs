namespace TALTETRA.HumanResource
{
    partial class SalaryInformation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grbPaymentInfo = new System.Windows.Forms.GroupBox();
            this.ckbPaymentByBank = new DevExpress.XtraEditors.CheckEdit();
            this.lblAccountNo = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.cbxBankList = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAccountNo = new System.Windows.Forms.TextBox();
            this.grbInsurance = new System.Windows.Forms.GroupBox();
            this.ckbHealthCpn = new DevExpress.XtraEditors.CheckEdit();
            this.ckbHealthEmp = new DevExpress.XtraEditors.CheckEdit();
            this.ckbJoblessCpn = new DevExpress.XtraEditors.CheckEdit();
            this.ckbJoblessEmp = new DevExpress.XtraEditors.CheckEdit();
            this.ckbSocialCpn = new DevExpress.XtraEditors.CheckEdit();
            this.ckbSocialEmp = new DevExpress.XtraEditors.CheckEdit();
            this.lblHealthIns = new System.Windows.Forms.Label();
            this.lblJoblessIns = new System.Windows.Forms.Label();
            this.lblSocialIns = new System.Windows.Forms.Label();
            this.grbTaxInfo = new System.Windows.Forms.GroupBox();
            this.txtTaxNo = new System.Windows.Forms.TextBox();
            this.lblTaxNO = new System.Windows.Forms.Label();
            this.grdSalaryHistory = new DevExpress.XtraGrid.GridControl();
            this.grvSalaryHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colContractSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpSalary = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colEffectiveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colDecisionNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalaryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeSalaryCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colProbation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repCkbProbation = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.SalaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpNetSalary = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colBounsSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeSalaryResponID = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtFullName = new DevExpress.XtraEditors.TextEdit();
            this.txtEmployeeID = new DevExpress.XtraEditors.TextEdit();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.btnUpsala = new DevExpress.XtraEditors.SimpleButton();
            this.ckbNonTaxable = new DevExpress.XtraEditors.CheckEdit();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.grbPaymentInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbPaymentByBank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBankList.Properties)).BeginInit();
            this.grbInsurance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbHealthCpn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbHealthEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbJoblessCpn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbJoblessEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSocialCpn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSocialEmp.Properties)).BeginInit();
            this.grbTaxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSalaryHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSalaryHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSalaryCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCkbProbation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpNetSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSalaryResponID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbNonTaxable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Controls.Add(this.btnUpsala);
            this.pnlFWCommand.Size = new System.Drawing.Size(982, 38);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWAdd, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnUpsala, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWSave, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWDelete, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.pnlFWClose, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWReset, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnExport, 0);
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
            this.btnFWSave.MouseEnter += new System.EventHandler(this.btnFWSave_MouseEnter);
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
            this.pnlFWClose.Location = new System.Drawing.Point(831, 0);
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
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(982, 2);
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
            // grbPaymentInfo
            // 
            this.grbPaymentInfo.Controls.Add(this.ckbPaymentByBank);
            this.grbPaymentInfo.Controls.Add(this.lblAccountNo);
            this.grbPaymentInfo.Controls.Add(this.lblBank);
            this.grbPaymentInfo.Controls.Add(this.cbxBankList);
            this.grbPaymentInfo.Controls.Add(this.txtAccountNo);
            this.grbPaymentInfo.Location = new System.Drawing.Point(12, 34);
            this.grbPaymentInfo.Name = "grbPaymentInfo";
            this.grbPaymentInfo.Size = new System.Drawing.Size(259, 109);
            this.grbPaymentInfo.TabIndex = 4;
            this.grbPaymentInfo.TabStop = false;
            this.grbPaymentInfo.Text = "Payment information";
            // 
            // ckbPaymentByBank
            // 
            this.ckbPaymentByBank.Location = new System.Drawing.Point(106, 19);
            this.ckbPaymentByBank.Name = "ckbPaymentByBank";
            this.ckbPaymentByBank.Properties.Caption = "Pay by bank";
            this.ckbPaymentByBank.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.ckbPaymentByBank.Properties.ValueGrayed = false;
            this.ckbPaymentByBank.Size = new System.Drawing.Size(147, 19);
            this.ckbPaymentByBank.TabIndex = 1;
            this.ckbPaymentByBank.CheckedChanged += new System.EventHandler(this.ckbPaymentByBank_CheckedChanged);
            // 
            // lblAccountNo
            // 
            this.lblAccountNo.AutoSize = true;
            this.lblAccountNo.Location = new System.Drawing.Point(4, 82);
            this.lblAccountNo.Name = "lblAccountNo";
            this.lblAccountNo.Size = new System.Drawing.Size(64, 13);
            this.lblAccountNo.TabIndex = 4;
            this.lblAccountNo.Text = "Account No";
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.Location = new System.Drawing.Point(4, 56);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(61, 13);
            this.lblBank.TabIndex = 2;
            this.lblBank.Text = "Bank name";
            // 
            // cbxBankList
            // 
            this.cbxBankList.Location = new System.Drawing.Point(107, 53);
            this.cbxBankList.Name = "cbxBankList";
            this.cbxBankList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxBankList.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(BANK_ID, BANK_ID, 40),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(BANK_NAME, "Bank name", 100)});
            this.cbxBankList.Properties.DisplayMember = BANK_NAME;
            this.cbxBankList.Properties.LookAndFeel.SkinName = "Blue";
            this.cbxBankList.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbxBankList.Properties.NullText = "";
            this.cbxBankList.Properties.ValueMember = BANK_ID;
            this.cbxBankList.Size = new System.Drawing.Size(146, 20);
            this.cbxBankList.TabIndex = 3;
            // 
            // txtAccountNo
            // 
            this.txtAccountNo.Location = new System.Drawing.Point(107, 79);
            this.txtAccountNo.MaxLength = 20;
            this.txtAccountNo.Name = "txtAccountNo";
            this.txtAccountNo.Size = new System.Drawing.Size(145, 20);
            this.txtAccountNo.TabIndex = 5;
            // 
            // grbInsurance
            // 
            this.grbInsurance.Controls.Add(this.ckbHealthCpn);
            this.grbInsurance.Controls.Add(this.ckbHealthEmp);
            this.grbInsurance.Controls.Add(this.ckbJoblessCpn);
            this.grbInsurance.Controls.Add(this.ckbJoblessEmp);
            this.grbInsurance.Controls.Add(this.ckbSocialCpn);
            this.grbInsurance.Controls.Add(this.ckbSocialEmp);
            this.grbInsurance.Controls.Add(this.lblHealthIns);
            this.grbInsurance.Controls.Add(this.lblJoblessIns);
            this.grbInsurance.Controls.Add(this.lblSocialIns);
            this.grbInsurance.Location = new System.Drawing.Point(277, 34);
            this.grbInsurance.Name = "grbInsurance";
            this.grbInsurance.Size = new System.Drawing.Size(311, 109);
            this.grbInsurance.TabIndex = 5;
            this.grbInsurance.TabStop = false;
            this.grbInsurance.Text = "Join insurance";
            // 
            // ckbHealthCpn
            // 
            this.ckbHealthCpn.Location = new System.Drawing.Point(202, 51);
            this.ckbHealthCpn.Name = "ckbHealthCpn";
            this.ckbHealthCpn.Properties.Caption = "Cpn pay";
            this.ckbHealthCpn.Properties.LookAndFeel.SkinName = "Blue";
            this.ckbHealthCpn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ckbHealthCpn.Size = new System.Drawing.Size(103, 18);
            this.ckbHealthCpn.TabIndex = 6;
            // 
            // ckbHealthEmp
            // 
            this.ckbHealthEmp.Location = new System.Drawing.Point(79, 51);
            this.ckbHealthEmp.Name = "ckbHealthEmp";
            this.ckbHealthEmp.Properties.Caption = "Emp pay";
            this.ckbHealthEmp.Properties.LookAndFeel.SkinName = "Blue";
            this.ckbHealthEmp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ckbHealthEmp.Size = new System.Drawing.Size(117, 18);
            this.ckbHealthEmp.TabIndex = 5;
            // 
            // ckbJoblessCpn
            // 
            this.ckbJoblessCpn.Location = new System.Drawing.Point(202, 77);
            this.ckbJoblessCpn.Name = "ckbJoblessCpn";
            this.ckbJoblessCpn.Properties.Caption = "Cpn pay";
            this.ckbJoblessCpn.Properties.LookAndFeel.SkinName = "Blue";
            this.ckbJoblessCpn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ckbJoblessCpn.Size = new System.Drawing.Size(103, 18);
            this.ckbJoblessCpn.TabIndex = 9;
            // 
            // ckbJoblessEmp
            // 
            this.ckbJoblessEmp.Location = new System.Drawing.Point(79, 77);
            this.ckbJoblessEmp.Name = "ckbJoblessEmp";
            this.ckbJoblessEmp.Properties.Caption = "Emp pay";
            this.ckbJoblessEmp.Properties.LookAndFeel.SkinName = "Blue";
            this.ckbJoblessEmp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ckbJoblessEmp.Size = new System.Drawing.Size(117, 18);
            this.ckbJoblessEmp.TabIndex = 8;
            this.ckbJoblessEmp.CheckedChanged += new System.EventHandler(this.ckbJoblessEmp_CheckedChanged);
            // 
            // ckbSocialCpn
            // 
            this.ckbSocialCpn.Location = new System.Drawing.Point(202, 20);
            this.ckbSocialCpn.Name = "ckbSocialCpn";
            this.ckbSocialCpn.Properties.Caption = "Cpn pay";
            this.ckbSocialCpn.Properties.LookAndFeel.SkinName = "Blue";
            this.ckbSocialCpn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ckbSocialCpn.Size = new System.Drawing.Size(103, 18);
            this.ckbSocialCpn.TabIndex = 3;
            // 
            // ckbSocialEmp
            // 
            this.ckbSocialEmp.Location = new System.Drawing.Point(79, 22);
            this.ckbSocialEmp.Name = "ckbSocialEmp";
            this.ckbSocialEmp.Properties.Caption = "Emp pay";
            this.ckbSocialEmp.Properties.LookAndFeel.SkinName = "Blue";
            this.ckbSocialEmp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ckbSocialEmp.Size = new System.Drawing.Size(117, 18);
            this.ckbSocialEmp.TabIndex = 2;
            // 
            // lblHealthIns
            // 
            this.lblHealthIns.AutoSize = true;
            this.lblHealthIns.Location = new System.Drawing.Point(8, 51);
            this.lblHealthIns.Name = "lblHealthIns";
            this.lblHealthIns.Size = new System.Drawing.Size(54, 13);
            this.lblHealthIns.TabIndex = 4;
            this.lblHealthIns.Text = "Health ins";
            // 
            // lblJoblessIns
            // 
            this.lblJoblessIns.AutoSize = true;
            this.lblJoblessIns.Location = new System.Drawing.Point(8, 82);
            this.lblJoblessIns.Name = "lblJoblessIns";
            this.lblJoblessIns.Size = new System.Drawing.Size(58, 13);
            this.lblJoblessIns.TabIndex = 7;
            this.lblJoblessIns.Text = "Jobless ins";
            // 
            // lblSocialIns
            // 
            this.lblSocialIns.AutoSize = true;
            this.lblSocialIns.Location = new System.Drawing.Point(8, 25);
            this.lblSocialIns.Name = "lblSocialIns";
            this.lblSocialIns.Size = new System.Drawing.Size(52, 13);
            this.lblSocialIns.TabIndex = 1;
            this.lblSocialIns.Text = "Social ins";
            // 
            // grbTaxInfo
            // 
            this.grbTaxInfo.Controls.Add(this.txtTaxNo);
            this.grbTaxInfo.Controls.Add(this.lblTaxNO);
            this.grbTaxInfo.Controls.Add(this.ckbNonTaxable);
            this.grbTaxInfo.Location = new System.Drawing.Point(594, 34);
            this.grbTaxInfo.Name = "grbTaxInfo";
            this.grbTaxInfo.Size = new System.Drawing.Size(200, 109);
            this.grbTaxInfo.TabIndex = 6;
            this.grbTaxInfo.TabStop = false;
            this.grbTaxInfo.Text = "Tax information";
            // 
            // txtTaxNo
            // 
            this.txtTaxNo.Location = new System.Drawing.Point(81, 25);
            this.txtTaxNo.MaxLength = 25;
            this.txtTaxNo.Name = "txtTaxNo";
            this.txtTaxNo.Size = new System.Drawing.Size(113, 20);
            this.txtTaxNo.TabIndex = 2;
            // 
            // lblTaxNO
            // 
            this.lblTaxNO.AutoSize = true;
            this.lblTaxNO.Location = new System.Drawing.Point(6, 28);
            this.lblTaxNO.Name = "lblTaxNO";
            this.lblTaxNO.Size = new System.Drawing.Size(42, 13);
            this.lblTaxNO.TabIndex = 1;
            this.lblTaxNO.Text = "Tax No";
            // 
            // grdSalaryHistory
            // 
            this.grdSalaryHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSalaryHistory.EmbeddedNavigator.Name = "";
            this.grdSalaryHistory.FormsUseDefaultLookAndFeel = false;
            this.grdSalaryHistory.Location = new System.Drawing.Point(6, 165);
            this.grdSalaryHistory.LookAndFeel.SkinName = "Blue";
            this.grdSalaryHistory.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdSalaryHistory.MainView = this.grvSalaryHistory;
            this.grdSalaryHistory.Name = "grdSalaryHistory";
            this.grdSalaryHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repCkbProbation,
            this.rpSalary,
            this.rpNetSalary,
            this.rpDate,
            this.rpeSalaryCode,
            this.rpeSalaryResponID});
            this.grdSalaryHistory.Size = new System.Drawing.Size(976, 334);
            this.grdSalaryHistory.TabIndex = 5;
            this.grdSalaryHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSalaryHistory});
            // 
            // grvSalaryHistory
            // 
            this.grvSalaryHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colContractSalary,
            this.colEffectiveDate,
            this.colDecisionNo,
            this.colSalaryCode,
            this.colProbation,
            this.SalaID,
            this.colWorkSalary,
            this.colBounsSalary,
            this.colNote});
            this.grvSalaryHistory.GridControl = this.grdSalaryHistory;
            this.grvSalaryHistory.Name = "grvSalaryHistory";
            this.grvSalaryHistory.OptionsSelection.MultiSelect = true;
            this.grvSalaryHistory.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.grvSalaryHistory.OptionsView.ColumnAutoWidth = false;
            this.grvSalaryHistory.OptionsView.ShowGroupPanel = false;
            // 
            // colContractSalary
            // 
            this.colContractSalary.Caption = "Contract salary";
            this.colContractSalary.ColumnEdit = this.rpSalary;
            this.colContractSalary.DisplayFormat.FormatString = "#,##0";
            this.colContractSalary.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colContractSalary.FieldName = Salary;
            this.colContractSalary.Name = "colContractSalary";
            this.colContractSalary.Visible = true;
            this.colContractSalary.VisibleIndex = 1;
            this.colContractSalary.Width = 115;
            // 
            // rpSalary
            // 
            this.rpSalary.AutoHeight = false;
            this.rpSalary.Mask.EditMask = "###,###,##0";
            this.rpSalary.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rpSalary.Mask.UseMaskAsDisplayFormat = true;
            this.rpSalary.Name = "rpSalary";
            // 
            // colEffectiveDate
            // 
            this.colEffectiveDate.Caption = "Effective date";
            this.colEffectiveDate.ColumnEdit = this.rpDate;
            this.colEffectiveDate.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colEffectiveDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colEffectiveDate.FieldName = SalaryDate;
            this.colEffectiveDate.Name = "colEffectiveDate";
            this.colEffectiveDate.Visible = true;
            this.colEffectiveDate.VisibleIndex = 2;
            this.colEffectiveDate.Width = 107;
            // 
            // rpDate
            // 
            this.rpDate.AutoHeight = false;
            this.rpDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpDate.Mask.EditMask = "dd/MM/yyyy";
            this.rpDate.Mask.UseMaskAsDisplayFormat = true;
            this.rpDate.Name = "rpDate";
            this.rpDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colDecisionNo
            // 
            this.colDecisionNo.Caption = "Decision No.";
            this.colDecisionNo.FieldName = DecisionNo;
            this.colDecisionNo.Name = "colDecisionNo";
            this.colDecisionNo.Width = 115;
            // 
            // colSalaryCode
            // 
            this.colSalaryCode.Caption = SalaryCode;
            this.colSalaryCode.ColumnEdit = this.rpeSalaryCode;
            this.colSalaryCode.FieldName = SalaryCode;
            this.colSalaryCode.Name = "colSalaryCode";
            this.colSalaryCode.Visible = true;
            this.colSalaryCode.VisibleIndex = 0;
            // 
            // rpeSalaryCode
            // 
            this.rpeSalaryCode.AutoHeight = false;
            this.rpeSalaryCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeSalaryCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(SalaryCode, "MaLuong", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpeSalaryCode.DisplayMember = SalaryCode;
            this.rpeSalaryCode.Name = "rpeSalaryCode";
            this.rpeSalaryCode.NullText = "";
            this.rpeSalaryCode.ValueMember = SalaryCode;
            // 
            // colProbation
            // 
            this.colProbation.Caption = Probation;
            this.colProbation.ColumnEdit = this.repCkbProbation;
            this.colProbation.FieldName = Probation;
            this.colProbation.Name = "colProbation";
            this.colProbation.Visible = true;
            this.colProbation.VisibleIndex = 3;
            this.colProbation.Width = 109;
            // 
            // repCkbProbation
            // 
            this.repCkbProbation.AutoHeight = false;
            this.repCkbProbation.Name = "repCkbProbation";
            this.repCkbProbation.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // 
            // SalaID
            // 
            this.SalaID.Caption = "gridColumn1";
            this.SalaID.FieldName = SalaryHistoryID;
            this.SalaID.Name = "SalaID";
            // 
            // colWorkSalary
            // 
            this.colWorkSalary.Caption = "colWorkSalary";
            this.colWorkSalary.ColumnEdit = this.rpNetSalary;
            this.colWorkSalary.FieldName = "WorkSalary";
            this.colWorkSalary.Name = "colWorkSalary";
            this.colWorkSalary.Width = 104;
            // 
            // rpNetSalary
            // 
            this.rpNetSalary.AutoHeight = false;
            this.rpNetSalary.Mask.EditMask = "###,###,##0";
            this.rpNetSalary.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rpNetSalary.Mask.UseMaskAsDisplayFormat = true;
            this.rpNetSalary.Name = "rpNetSalary";
            // 
            // colBounsSalary
            // 
            this.colBounsSalary.Caption = "colBounsSalary";
            this.colBounsSalary.ColumnEdit = this.rpNetSalary;
            this.colBounsSalary.FieldName = "BounsSalary";
            this.colBounsSalary.Name = "colBounsSalary";
            this.colBounsSalary.Width = 117;
            // 
            // colNote
            // 
            this.colNote.Caption = "colNote";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 4;
            this.colNote.Width = 427;
            // 
            // rpeSalaryResponID
            // 
            this.rpeSalaryResponID.AutoHeight = false;
            this.rpeSalaryResponID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeSalaryResponID.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(RespSalaryID, RespSalaryID, 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Coefficient", "Coefficient", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpeSalaryResponID.DisplayMember = RespSalaryID;
            this.rpeSalaryResponID.Name = "rpeSalaryResponID";
            this.rpeSalaryResponID.NullText = "";
            this.rpeSalaryResponID.ValueMember = RespSalaryID;
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(245, 8);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 100;
            this.txtFullName.Size = new System.Drawing.Size(252, 20);
            this.txtFullName.TabIndex = 3;
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.Location = new System.Drawing.Point(128, 8);
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtEmployeeID.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmployeeID.Properties.MaxLength = 20;
            this.txtEmployeeID.Size = new System.Drawing.Size(111, 20);
            this.txtEmployeeID.TabIndex = 2;
            this.txtEmployeeID.EditValueChanged += new System.EventHandler(this.txtEmployeeID_EditValueChanged);
            this.txtEmployeeID.DoubleClick += new System.EventHandler(this.txtEmployeeID_DoubleClick);
            this.txtEmployeeID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeID_KeyUp);
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(15, 15);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(58, 13);
            this.lblEmployeeID.TabIndex = 1;
            this.lblEmployeeID.Text = "First name:";
            // 
            // btnUpsala
            // 
            this.btnUpsala.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUpsala.Appearance.Options.UseFont = true;
            this.btnUpsala.Location = new System.Drawing.Point(461, 6);
            this.btnUpsala.Name = "btnUpsala";
            this.btnUpsala.Size = new System.Drawing.Size(127, 27);
            this.btnUpsala.TabIndex = 108;
            this.btnUpsala.Text = "simpleButton1";
            this.btnUpsala.Visible = false;
            this.btnUpsala.Click += new System.EventHandler(this.btnPrintIns_Click);
            // 
            // ckbNonTaxable
            // 
            this.ckbNonTaxable.Location = new System.Drawing.Point(9, 55);
            this.ckbNonTaxable.Name = "ckbNonTaxable";
            this.ckbNonTaxable.Properties.Caption = "Emp pay";
            this.ckbNonTaxable.Properties.LookAndFeel.SkinName = "Blue";
            this.ckbNonTaxable.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ckbNonTaxable.Size = new System.Drawing.Size(185, 18);
            this.ckbNonTaxable.TabIndex = 8;
            this.ckbNonTaxable.CheckedChanged += new System.EventHandler(this.ckbJoblessEmp_CheckedChanged);
            // 
            // SalaryInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 545);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.txtEmployeeID);
            this.Controls.Add(this.lblEmployeeID);
            this.Controls.Add(this.grdSalaryHistory);
            this.Controls.Add(this.grbPaymentInfo);
            this.Controls.Add(this.grbInsurance);
            this.Controls.Add(this.grbTaxInfo);
            this.Name = "SalaryInformation";
            this.Text = " ";
            this.Controls.SetChildIndex(this.grbTaxInfo, 0);
            this.Controls.SetChildIndex(this.grbInsurance, 0);
            this.Controls.SetChildIndex(this.grbPaymentInfo, 0);
            this.Controls.SetChildIndex(this.grdSalaryHistory, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.lblEmployeeID, 0);
            this.Controls.SetChildIndex(this.txtEmployeeID, 0);
            this.Controls.SetChildIndex(this.txtFullName, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.grbPaymentInfo.ResumeLayout(false);
            this.grbPaymentInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbPaymentByBank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBankList.Properties)).EndInit();
            this.grbInsurance.ResumeLayout(false);
            this.grbInsurance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbHealthCpn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbHealthEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbJoblessCpn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbJoblessEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSocialCpn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSocialEmp.Properties)).EndInit();
            this.grbTaxInfo.ResumeLayout(false);
            this.grbTaxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSalaryHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSalaryHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSalaryCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCkbProbation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpNetSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSalaryResponID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbNonTaxable.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbPaymentInfo;
        private System.Windows.Forms.GroupBox grbInsurance;
        private System.Windows.Forms.GroupBox grbTaxInfo;
        private System.Windows.Forms.Label lblBank;
        private DevExpress.XtraEditors.LookUpEdit cbxBankList;
        private System.Windows.Forms.TextBox txtAccountNo;
        private System.Windows.Forms.Label lblAccountNo;
        private DevExpress.XtraEditors.CheckEdit ckbSocialEmp;
        private System.Windows.Forms.Label lblHealthIns;
        private System.Windows.Forms.Label lblJoblessIns;
        private System.Windows.Forms.Label lblSocialIns;
        private DevExpress.XtraEditors.CheckEdit ckbHealthCpn;
        private DevExpress.XtraEditors.CheckEdit ckbHealthEmp;
        private DevExpress.XtraEditors.CheckEdit ckbJoblessCpn;
        private DevExpress.XtraEditors.CheckEdit ckbJoblessEmp;
        private DevExpress.XtraEditors.CheckEdit ckbSocialCpn;
        private System.Windows.Forms.TextBox txtTaxNo;
        private System.Windows.Forms.Label lblTaxNO;
        private DevExpress.XtraGrid.GridControl grdSalaryHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSalaryHistory;
        private DevExpress.XtraGrid.Columns.GridColumn colContractSalary;
        private DevExpress.XtraGrid.Columns.GridColumn colEffectiveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colProbation;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCkbProbation;
        private DevExpress.XtraEditors.TextEdit txtFullName;
        private DevExpress.XtraEditors.TextEdit txtEmployeeID;
        private System.Windows.Forms.Label lblEmployeeID;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpSalary;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpNetSalary;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDecisionNo;
        private DevExpress.XtraEditors.CheckEdit ckbPaymentByBank;
        private DevExpress.XtraGrid.Columns.GridColumn colSalaryCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeSalaryCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeSalaryResponID;
        private DevExpress.XtraGrid.Columns.GridColumn SalaID;
        private DevExpress.XtraEditors.SimpleButton btnUpsala;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkSalary;
        private DevExpress.XtraGrid.Columns.GridColumn colBounsSalary;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraEditors.CheckEdit ckbNonTaxable;
    }
}

namespace TALTETRA.Payroll
{
    partial class SalaryUnlock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalaryUnlock));
            this.grbAdvanceSalary = new System.Windows.Forms.GroupBox();
            this.btnUnclock = new DevExpress.XtraEditors.SimpleButton();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.cbxYear = new DevExpress.XtraEditors.LookUpEdit();
            this.cbxMonth = new DevExpress.XtraEditors.LookUpEdit();
            this.grbSalary = new System.Windows.Forms.GroupBox();
            this.txtConfirmPass = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnSalLock = new DevExpress.XtraEditors.SimpleButton();
            this.lblSalYear = new System.Windows.Forms.Label();
            this.lblSalMonth = new System.Windows.Forms.Label();
            this.cbxSalYear = new DevExpress.XtraEditors.LookUpEdit();
            this.cbxSalMonth = new DevExpress.XtraEditors.LookUpEdit();
            this.grbAdvanceSalary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMonth.Properties)).BeginInit();
            this.grbSalary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSalYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSalMonth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grbAdvanceSalary
            // 
            this.grbAdvanceSalary.Controls.Add(this.btnUnclock);
            this.grbAdvanceSalary.Controls.Add(this.lblYear);
            this.grbAdvanceSalary.Controls.Add(this.lblMonth);
            this.grbAdvanceSalary.Controls.Add(this.cbxYear);
            this.grbAdvanceSalary.Controls.Add(this.cbxMonth);
            this.grbAdvanceSalary.Location = new System.Drawing.Point(4, 76);
            this.grbAdvanceSalary.Name = "grbAdvanceSalary";
            this.grbAdvanceSalary.Size = new System.Drawing.Size(558, 55);
            this.grbAdvanceSalary.TabIndex = 1;
            this.grbAdvanceSalary.TabStop = false;
            this.grbAdvanceSalary.Text = "groupBox4";
            // 
            // btnUnclock
            // 
            this.btnUnclock.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUnclock.Appearance.Options.UseFont = true;
            this.btnUnclock.Image = ((System.Drawing.Image)(resources.GetObject("btnUnclock.Image")));
            this.btnUnclock.Location = new System.Drawing.Point(430, 19);
            this.btnUnclock.Name = "btnUnclock";
            this.btnUnclock.Size = new System.Drawing.Size(121, 27);
            this.btnUnclock.TabIndex = 5;
            this.btnUnclock.Text = "Process";
            this.btnUnclock.Click += new System.EventHandler(this.btnUnclock_Click);
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(189, 22);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(35, 13);
            this.lblYear.TabIndex = 3;
            this.lblYear.Text = "label1";
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(6, 22);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(35, 13);
            this.lblMonth.TabIndex = 1;
            this.lblMonth.Text = "label1";
            // 
            // cbxYear
            // 
            this.cbxYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxYear.Location = new System.Drawing.Point(265, 19);
            this.cbxYear.Name = "cbxYear";
            this.cbxYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxYear.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("YearList", "Year", 50)});
            this.cbxYear.Properties.DisplayMember = "YearList";
            this.cbxYear.Properties.NullText = " ";
            this.cbxYear.Properties.ValueMember = "YearList";
            this.cbxYear.Size = new System.Drawing.Size(118, 20);
            this.cbxYear.TabIndex = 4;
            // 
            // cbxMonth
            // 
            this.cbxMonth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxMonth.Location = new System.Drawing.Point(65, 19);
            this.cbxMonth.Name = "cbxMonth";
            this.cbxMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxMonth.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Month", "Month", 50)});
            this.cbxMonth.Properties.DisplayMember = "Month";
            this.cbxMonth.Properties.NullText = " ";
            this.cbxMonth.Properties.ValueMember = "Month";
            this.cbxMonth.Size = new System.Drawing.Size(118, 20);
            this.cbxMonth.TabIndex = 2;
            // 
            // grbSalary
            // 
            this.grbSalary.Controls.Add(this.txtConfirmPass);
            this.grbSalary.Controls.Add(this.txtPass);
            this.grbSalary.Controls.Add(this.lblConfirmPassword);
            this.grbSalary.Controls.Add(this.lblPassword);
            this.grbSalary.Controls.Add(this.btnSalLock);
            this.grbSalary.Controls.Add(this.lblSalYear);
            this.grbSalary.Controls.Add(this.lblSalMonth);
            this.grbSalary.Controls.Add(this.cbxSalYear);
            this.grbSalary.Controls.Add(this.cbxSalMonth);
            this.grbSalary.Location = new System.Drawing.Point(4, 1);
            this.grbSalary.Name = "grbSalary";
            this.grbSalary.Size = new System.Drawing.Size(558, 69);
            this.grbSalary.TabIndex = 0;
            this.grbSalary.TabStop = false;
            this.grbSalary.Text = "groupBox4";
            // 
            // txtConfirmPass
            // 
            this.txtConfirmPass.Location = new System.Drawing.Point(309, 41);
            this.txtConfirmPass.MaxLength = 50;
            this.txtConfirmPass.Name = "txtConfirmPass";
            this.txtConfirmPass.PasswordChar = '*';
            this.txtConfirmPass.Size = new System.Drawing.Size(118, 20);
            this.txtConfirmPass.TabIndex = 8;
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(92, 41);
            this.txtPass.MaxLength = 50;
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(118, 20);
            this.txtPass.TabIndex = 6;
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConfirmPassword.Location = new System.Drawing.Point(216, 44);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(102, 18);
            this.lblConfirmPassword.TabIndex = 7;
            this.lblConfirmPassword.Text = "Confirm password:";
            // 
            // lblPassword
            // 
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(6, 44);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(104, 18);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "New password:";
            // 
            // btnSalLock
            // 
            this.btnSalLock.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSalLock.Appearance.Options.UseFont = true;
            this.btnSalLock.Image = ((System.Drawing.Image)(resources.GetObject("btnSalLock.Image")));
            this.btnSalLock.Location = new System.Drawing.Point(433, 34);
            this.btnSalLock.Name = "btnSalLock";
            this.btnSalLock.Size = new System.Drawing.Size(121, 27);
            this.btnSalLock.TabIndex = 9;
            this.btnSalLock.Text = "Process";
            this.btnSalLock.Click += new System.EventHandler(this.btnSalLock_Click);
            // 
            // lblSalYear
            // 
            this.lblSalYear.AutoSize = true;
            this.lblSalYear.Location = new System.Drawing.Point(217, 18);
            this.lblSalYear.Name = "lblSalYear";
            this.lblSalYear.Size = new System.Drawing.Size(35, 13);
            this.lblSalYear.TabIndex = 3;
            this.lblSalYear.Text = "label1";
            // 
            // lblSalMonth
            // 
            this.lblSalMonth.AutoSize = true;
            this.lblSalMonth.Location = new System.Drawing.Point(6, 24);
            this.lblSalMonth.Name = "lblSalMonth";
            this.lblSalMonth.Size = new System.Drawing.Size(35, 13);
            this.lblSalMonth.TabIndex = 1;
            this.lblSalMonth.Text = "label1";
            // 
            // cbxSalYear
            // 
            this.cbxSalYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxSalYear.Location = new System.Drawing.Point(309, 15);
            this.cbxSalYear.Name = "cbxSalYear";
            this.cbxSalYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSalYear.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("YearList", "Year", 50)});
            this.cbxSalYear.Properties.DisplayMember = "YearList";
            this.cbxSalYear.Properties.NullText = " ";
            this.cbxSalYear.Properties.ValueMember = "YearList";
            this.cbxSalYear.Size = new System.Drawing.Size(118, 20);
            this.cbxSalYear.TabIndex = 4;
            this.cbxSalYear.EditValueChanged += new System.EventHandler(this.cbxSalYear_EditValueChanged);
            // 
            // cbxSalMonth
            // 
            this.cbxSalMonth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxSalMonth.Location = new System.Drawing.Point(92, 15);
            this.cbxSalMonth.Name = "cbxSalMonth";
            this.cbxSalMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxSalMonth.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Month", "Month", 50)});
            this.cbxSalMonth.Properties.DisplayMember = "Month";
            this.cbxSalMonth.Properties.NullText = " ";
            this.cbxSalMonth.Properties.ValueMember = "Month";
            this.cbxSalMonth.Size = new System.Drawing.Size(118, 20);
            this.cbxSalMonth.TabIndex = 2;
            this.cbxSalMonth.EditValueChanged += new System.EventHandler(this.cbxSalMonth_EditValueChanged);
            // 
            // SalaryUnlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 137);
            this.Controls.Add(this.grbSalary);
            this.Controls.Add(this.grbAdvanceSalary);
            this.Name = "SalaryUnlock";
            this.Text = "AdvanceSalaryUnlock";
            this.Load += new System.EventHandler(this.AdvanceSalaryUnlock_Load);
            this.grbAdvanceSalary.ResumeLayout(false);
            this.grbAdvanceSalary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxMonth.Properties)).EndInit();
            this.grbSalary.ResumeLayout(false);
            this.grbSalary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSalYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSalMonth.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.GroupBox grbAdvanceSalary;
        private DevExpress.XtraEditors.SimpleButton btnUnclock;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label lblMonth;
        private DevExpress.XtraEditors.LookUpEdit cbxYear;
        private DevExpress.XtraEditors.LookUpEdit cbxMonth;
        private System.Windows.Forms.GroupBox grbSalary;
        private DevExpress.XtraEditors.SimpleButton btnSalLock;
        private System.Windows.Forms.Label lblSalYear;
        private System.Windows.Forms.Label lblSalMonth;
        private DevExpress.XtraEditors.LookUpEdit cbxSalYear;
        private DevExpress.XtraEditors.LookUpEdit cbxSalMonth;
        private System.Windows.Forms.TextBox txtConfirmPass;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.Label lblPassword;
        #endregion
    }
}

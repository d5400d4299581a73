/*
 * Runs a payroll calculation for a chosen month and year and lists any calculation errors in a
 * grid. The run can be narrowed by department, section, group or one employee, and can include a
 * 13th-salary run. InitializeData loads the lookup lists first, each list except employees getting
 * an added "(All)" row with ID -1, and then sets the default filters. The calculate button sends
 * the filters to SALCAL inside a transaction and, unless the period is locked, fetches errors
 * through PR_SalCal_GetError with the same filters. One employee is targeted only when both the ID
 * box and the disabled full-name box hold text; the name box is filled by the picker or by the
 * lookup run on leaving the ID box.
 */
namespace TALTETRA.Payroll
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using TALTETRA.CommonForm;
    using TALTETRA.Component;
    using TALTETRA.Component.Framework;
    using TALTETRA.Component.Framework.Base;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Derives from CCommonForm and uses its DBEngine, UserID, OpenObject, and the command panel
    /// and framework buttons, most of which are hidden here.
    /// </summary>
    public class SalaryCalculation : CCommonForm
    {
        private CheckEdit ckbCalculate13rdSal;
        private IContainer components;
        private System.Data.DataTable dtMonth;
        private System.Data.DataTable dtSalaryTerm;
        private System.Data.DataTable dtYear;
        private DateEdit dtp13SalReviverDate;
        private System.Windows.Forms.DataGrid dgrSalError;
        private System.Windows.Forms.GroupBox grbApplyFor;
        private System.Windows.Forms.GroupBox grbMonthYear;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Label lblEmployeeID;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.Label lblSal13Date;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label lblYear;
        private LookUpEdit cbxSection;
        private LookUpEdit cbxGroup;
        private LookUpEdit cbxDepartment;
        private LookUpEdit cbxMonth;
        private LookUpEdit cbxYear;
        private LookUpEdit cbxSalary13Time;
        /// <summary>
        /// Compared as a string against EditValue.ToString(); the integer -1 in the department
        /// "(All)" row gives "-1", so it matches.
        /// </summary>
        private const string NAG_ONE = "-1";
        private const string NONE = "(All)";
        private System.Data.DataTable m_dtDepartment;
        private System.Data.DataView m_dvDepartment;
        private System.Data.DataTable m_dtEmployee;
        private System.Data.DataTable m_dtGroup;
        private System.Data.DataView m_dvGroup;
        /// <summary>
        /// Replaced by each call to getSalCalculationError and bound straight to dgrSalError; the
        /// click handler reads its row count to choose the result message.
        /// </summary>
        private System.Data.DataTable m_dtSalError;
        private System.Data.DataTable m_dtSection;
        private System.Data.DataView m_dvSection;
        private RadioButton radAllEmployee;
        private SimpleButton btnSalCalculate;
        private TextEdit txtEmployeeID;
        private TextEdit txtFullName;

        /// <summary>
        /// Only builds the controls and loads captions; no data is read until InitializeData is
        /// called, so the lookups stay empty until then.
        /// </summary>
        public SalaryCalculation()
        {
            this.m_dtDepartment = null;
            this.m_dvDepartment = null;
            this.m_dtSection = null;
            this.m_dvSection = null;
            this.m_dtGroup = null;
            this.m_dvGroup = null;
            this.dtMonth = null;
            this.dtYear = null;
            this.dtSalaryTerm = null;
            this.m_dtEmployee = null;
            this.components = null;
            this.InitializeComponent();
            Control.ControlCollection controls = base.Controls;
            // Label captions are loaded after InitializeComponent, replacing the placeholder texts
            // set there.
            UIMessage.LoadLableName(ref controls);
        }

        /// <summary>
        /// Runs the calculation for the filters on screen, then shows one of three messages:
        /// locked, finished cleanly or finished with errors. When there are errors they appear in
        /// the grid below.
        /// </summary>
        private void btnSalCalculate_Click(object sender, EventArgs e)
        {
            string strEmployeeID = "";
            // "-1" is the same value the "(All)" rows carry as their ID, so it stands for no
            // single-employee filter.
            if (!((this.txtFullName.Text.Trim() != "") && (this.txtEmployeeID.Text.Trim() != "")))
            {
                strEmployeeID = "-1";
            }
            else
            {
                strEmployeeID = this.txtEmployeeID.Text;
            }
            try
            {
                // The button is disabled for the whole run and re-enabled on both the success and
                // the failure path.
                this.btnSalCalculate.Enabled = false;
                base.Cursor = Cursors.WaitCursor;
                base.DBEngine.beginTransaction();
                // The employee ID goes to both SALCAL and PR_SalCal_GetError only when the full
                // name is also filled, which happens only after a lookup found the ID; a typed ID
                // that matched nobody is sent as "-1", so the run is not narrowed to that
                // employee.
                base.DBEngine.exec("SALCAL", new object[] { "@Month", this.cbxMonth.EditValue, "@Year", this.cbxYear.EditValue, "@DepartmentID", this.cbxDepartment.EditValue, "@SectionID", this.cbxSection.EditValue, "@GroupID", this.cbxGroup.EditValue, "@EmployeeID", strEmployeeID, "@LoginID", base.UserID, "@IsSal13Calculate", this.ckbCalculate13rdSal.Checked, "@SalReviewDate", this.dtp13SalReviverDate.EditValue, "@Sal13Time", this.cbxSalary13Time.EditValue, "@ReCalIns", true });
                // The transaction is committed before the lock check, so a locked period still
                // ends in a commit rather than a rollback.
                base.DBEngine.commit();
                // The return value is read after commit; -1 means the month is locked, and in that
                // case the error grid is not refreshed and keeps the previous run's rows.
                if (Convert.ToInt16(base.DBEngine.getReturnValue()) == -1)
                {
                    UIMessage.ShowMessage("SAL_HAVE_BEEN_LOCK", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Errors are fetched with the same month, year, department, section, group and
                    // employee filters as the calculation, so the grid lists only errors for the
                    // scope just calculated.
                    this.getSalCalculationError();
                    // Zero error rows for this scope is treated as a clean run; any row means the
                    // calculation finished but some employees failed.
                    if (this.m_dtSalError.Rows.Count == 0)
                    {
                        UIMessage.ShowMessage("SAL_CAL_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        UIMessage.ShowMessage("SAL_CAL_FINISHED_ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                base.Cursor = Cursors.Default;
                this.btnSalCalculate.Enabled = true;
            }
            catch (Exception exception)
            {
                // On failure the button is re-enabled but the cursor is not reset here; the
                // transaction begun above is rolled back (after a commit there is none left).
                base.DBEngine.rollback();
                this.btnSalCalculate.Enabled = true;
                Helper.ShowException(exception, base.Name + ".btnSalCalculate_Click()", null);
            }
        }

        /// <summary>
        /// Enables or disables the label and the two inputs for the 13th-salary run. Their values
        /// are sent to SALCAL on every run, even when the box is unchecked.
        /// </summary>
        private void ckbCalculate13rdSal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbCalculate13rdSal.Checked)
            {
                this.lblSal13Date.Enabled = true;
                this.dtp13SalReviverDate.Enabled = true;
                this.cbxSalary13Time.Enabled = true;
                // Checking the box resets the review date to today and the term to 1 each time,
                // overwriting any earlier choice; unchecking leaves the old values in place.
                this.dtp13SalReviverDate.EditValue = DateTime.Now.Date;
                this.cbxSalary13Time.EditValue = 1;
            }
            else
            {
                this.lblSal13Date.Enabled = false;
                this.dtp13SalReviverDate.Enabled = false;
                this.cbxSalary13Time.Enabled = false;
            }
        }

        private void cbxDepartment_EditValueChanged(object sender, EventArgs e)
        {
            // Picking any real department clears "all employees"; choosing "(All)" again does not
            // re-check it.
            if (this.cbxDepartment.EditValue.ToString() != NAG_ONE)
            {
                this.radAllEmployee.Checked = false;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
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
        /// Rebuilds the employee filter with the same name-and-ID rule as the click handler, so the
        /// error query and the calculation agree on scope. Reads the lookups' current values, so it
        /// reflects any change made since the run.
        /// </summary>
        private void getSalCalculationError()
        {
            string strEmployeeID = "";
            if (!((this.txtFullName.Text.Trim() != "") && (this.txtEmployeeID.Text.Trim() != "")))
            {
                strEmployeeID = "-1";
            }
            else
            {
                strEmployeeID = this.txtEmployeeID.Text;
            }
            this.m_dtSalError = base.DBEngine.execReturnDataTable("PR_SalCal_GetError", new object[] { "@Month", this.cbxMonth.EditValue, "@Year", this.cbxYear.EditValue, "@DepartmentID", this.cbxDepartment.EditValue, "@SectionID", this.cbxSection.EditValue, "@GroupID", this.cbxGroup.EditValue, "@EmployeeID", strEmployeeID, "@LoginID", base.UserID });
            // Binding the new table replaces whatever the grid showed from an earlier run.
            this.dgrSalError.DataSource = this.m_dtSalError;
        }

        /// <summary>
        /// radAllEmployee starts unchecked from InitializeComponent, so checking it here raises
        /// radAllEmployee_CheckedChanged. That sets the three lookups to -1 and clears the employee
        /// fields. The 13th-salary box also starts unchecked, so this line raises no event, and its
        /// inputs stay disabled as the designer left them.
        /// </summary>
        protected void initValue()
        {
            this.ckbCalculate13rdSal.CheckState = CheckState.Unchecked;
            this.radAllEmployee.Checked = true;
        }

        /// <summary>
        /// Builds and places the controls and wires the handlers. The handlers cover the radio
        /// button, the department lookup, the 13th-salary checkbox, the calculate button, and the
        /// double-click, F3 key and leave events on the ID box. It hides the inherited delete,
        /// save, add, reset and export buttons, leaving the calculate button and the close panel.
        /// Placeholder captions set here are overwritten by UIMessage.LoadLableName in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SalaryCalculation));
            this.grbApplyFor = new System.Windows.Forms.GroupBox();
            this.radAllEmployee = new RadioButton();
            this.txtEmployeeID = new TextEdit();
            this.txtFullName = new TextEdit();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblSection = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.cbxSection = new LookUpEdit();
            this.cbxGroup = new LookUpEdit();
            this.cbxDepartment = new LookUpEdit();
            this.grbMonthYear = new System.Windows.Forms.GroupBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.cbxYear = new LookUpEdit();
            this.cbxMonth = new LookUpEdit();
            this.btnSalCalculate = new SimpleButton();
            this.dgrSalError = new System.Windows.Forms.DataGrid();
            this.ckbCalculate13rdSal = new DevExpress.XtraEditors.CheckEdit();
            this.dtp13SalReviverDate = new DevExpress.XtraEditors.DateEdit();
            this.lblSal13Date = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.cbxSalary13Time = new DevExpress.XtraEditors.LookUpEdit();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.grbApplyFor.SuspendLayout();
            this.txtEmployeeID.Properties.BeginInit();
            this.txtFullName.Properties.BeginInit();
            this.cbxSection.Properties.BeginInit();
            this.cbxGroup.Properties.BeginInit();
            this.cbxDepartment.Properties.BeginInit();
            this.grbMonthYear.SuspendLayout();
            this.cbxYear.Properties.BeginInit();
            this.cbxMonth.Properties.BeginInit();
            this.dgrSalError.BeginInit();
            this.ckbCalculate13rdSal.Properties.BeginInit();
            this.dtp13SalReviverDate.Properties.VistaTimeProperties.BeginInit();
            this.dtp13SalReviverDate.Properties.BeginInit();
            this.cbxSalary13Time.Properties.BeginInit();
            base.SuspendLayout();
            this.pnlFWCommand.Controls.Add(this.btnSalCalculate);
            this.pnlFWCommand.Size = new Size(0x21e, 0x26);
            this.pnlFWCommand.TabIndex = 3;
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWDelete, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWAdd, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWReset, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnSalCalculate, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWSave, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.pnlFWClose, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnExport, 0);
            this.btnFWDelete.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.btnFWDelete.Appearance.ForeColor = Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.Location = new Point(0x73, 3);
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWDelete.Visible = false;
            this.btnFWSave.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.btnFWSave.Appearance.ForeColor = Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWSave.Visible = false;
            this.btnFWAdd.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.btnFWAdd.Appearance.ForeColor = Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.Location = new Point(0x87, 1);
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            this.pnlFWClose.Location = new Point(0x187, 0);
            this.btnFWClose.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.btnFWClose.Appearance.ForeColor = SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblFWDecorateingLine.Size = new Size(0x21e, 2);
            this.btnFWReset.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWReset.Visible = false;
            this.btnExport.Appearance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.btnExport.Appearance.ForeColor = Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExport.Visible = false;
            this.grbApplyFor.Controls.Add(this.radAllEmployee);
            this.grbApplyFor.Controls.Add(this.txtEmployeeID);
            this.grbApplyFor.Controls.Add(this.txtFullName);
            this.grbApplyFor.Controls.Add(this.lblEmployeeID);
            this.grbApplyFor.Controls.Add(this.lblGroup);
            this.grbApplyFor.Controls.Add(this.lblSection);
            this.grbApplyFor.Controls.Add(this.lblDepartment);
            this.grbApplyFor.Controls.Add(this.cbxSection);
            this.grbApplyFor.Controls.Add(this.cbxGroup);
            this.grbApplyFor.Controls.Add(this.cbxDepartment);
            this.grbApplyFor.Location = new Point(0xcc, 0);
            this.grbApplyFor.Name = "grbApplyFor";
            this.grbApplyFor.Size = new Size(0x14f, 0x90);
            this.grbApplyFor.TabIndex = 2;
            this.grbApplyFor.TabStop = false;
            this.grbApplyFor.Text = "Apply for";
            this.radAllEmployee.AutoSize = true;
            this.radAllEmployee.Location = new Point(9, 0x10);
            this.radAllEmployee.Name = "radAllEmployee";
            this.radAllEmployee.Size = new Size(0x55, 0x11);
            this.radAllEmployee.TabIndex = 1;
            this.radAllEmployee.TabStop = true;
            this.radAllEmployee.Text = "radioButton1";
            this.radAllEmployee.UseVisualStyleBackColor = true;
            this.radAllEmployee.CheckedChanged += new EventHandler(this.radAllEmployee_CheckedChanged);
            this.txtEmployeeID.EditValue = "";
            this.txtEmployeeID.Location = new Point(0x5f, 0x74);
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Properties.Appearance.BackColor = SystemColors.Info;
            this.txtEmployeeID.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmployeeID.Properties.MaxLength = 20;
            this.txtEmployeeID.Size = new Size(0x49, 20);
            this.txtEmployeeID.TabIndex = 5;
            this.txtEmployeeID.DoubleClick += new EventHandler(this.txtEmployeeID_DoubleClick);
            this.txtEmployeeID.Leave += new EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.KeyUp += new KeyEventHandler(this.txtEmployeeID_KeyUp);
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new Point(0xae, 0x74);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 50;
            this.txtFullName.Size = new Size(0x97, 20);
            this.txtFullName.TabIndex = 0x3a;
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new Point(6, 0x77);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new Size(0x23, 13);
            this.lblEmployeeID.TabIndex = 0x13;
            this.lblEmployeeID.Text = "label1";
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new Point(6, 0x5d);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new Size(0x23, 13);
            this.lblGroup.TabIndex = 0x13;
            this.lblGroup.Text = "label1";
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new Point(6, 0x43);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new Size(0x23, 13);
            this.lblSection.TabIndex = 0x13;
            this.lblSection.Text = "label1";
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new Point(6, 0x29);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new Size(0x23, 13);
            this.lblDepartment.TabIndex = 0x13;
            this.lblDepartment.Text = "label1";
            this.cbxSection.Location = new Point(0x5f, 0x40);
            this.cbxSection.Name = "cbxSection";
            this.cbxSection.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbxSection.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("SectionCode", "Section code", 50), new LookUpColumnInfo("SectionName", "Section name", 120) });
            this.cbxSection.Properties.DisplayMember = "SectionName";
            this.cbxSection.Properties.NullText = " ";
            this.cbxSection.Properties.ValueMember = "SectionID";
            this.cbxSection.Size = new Size(230, 20);
            this.cbxSection.TabIndex = 3;
            this.cbxGroup.Location = new Point(0x5f, 90);
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbxGroup.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("GroupCode", "Group code", 50), new LookUpColumnInfo("GroupName", "Group name", 120) });
            this.cbxGroup.Properties.DisplayMember = "GroupName";
            this.cbxGroup.Properties.NullText = " ";
            this.cbxGroup.Properties.ValueMember = "GroupID";
            this.cbxGroup.Size = new Size(230, 20);
            this.cbxGroup.TabIndex = 4;
            this.cbxDepartment.ImeMode = ImeMode.NoControl;
            this.cbxDepartment.Location = new Point(0x5f, 0x26);
            this.cbxDepartment.Name = "cbxDepartment";
            this.cbxDepartment.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbxDepartment.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("DepartmentCode", "Code", 50), new LookUpColumnInfo("DepartmentName", "Department", 120) });
            this.cbxDepartment.Properties.DisplayMember = "DepartmentName";
            this.cbxDepartment.Properties.NullText = " ";
            this.cbxDepartment.Properties.ValueMember = "DepartmentID";
            this.cbxDepartment.Size = new Size(230, 20);
            this.cbxDepartment.TabIndex = 2;
            this.cbxDepartment.EditValueChanged += new EventHandler(this.cbxDepartment_EditValueChanged);
            this.grbMonthYear.Controls.Add(this.lblYear);
            this.grbMonthYear.Controls.Add(this.lblMonth);
            this.grbMonthYear.Controls.Add(this.cbxYear);
            this.grbMonthYear.Controls.Add(this.cbxMonth);
            this.grbMonthYear.Location = new Point(3, 0);
            this.grbMonthYear.Name = "grbMonthYear";
            this.grbMonthYear.Size = new Size(0xbf, 0x47);
            this.grbMonthYear.TabIndex = 1;
            this.grbMonthYear.TabStop = false;
            this.grbMonthYear.Text = "groupBox4";
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new Point(6, 0x29);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(0x23, 13);
            this.lblYear.TabIndex = 0x13;
            this.lblYear.Text = "label1";
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new Point(6, 20);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new Size(0x23, 13);
            this.lblMonth.TabIndex = 0x13;
            this.lblMonth.Text = "label1";
            this.cbxYear.ImeMode = ImeMode.NoControl;
            this.cbxYear.Location = new Point(0x43, 0x26);
            this.cbxYear.Name = "cbxYear";
            this.cbxYear.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbxYear.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("YearList", "Year", 50) });
            this.cbxYear.Properties.DisplayMember = "YearList";
            this.cbxYear.Properties.NullText = " ";
            this.cbxYear.Properties.ValueMember = "YearList";
            this.cbxYear.Size = new Size(0x76, 20);
            this.cbxYear.TabIndex = 1;
            this.cbxMonth.ImeMode = ImeMode.NoControl;
            this.cbxMonth.Location = new Point(0x43, 12);
            this.cbxMonth.Name = "cbxMonth";
            this.cbxMonth.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbxMonth.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Month", "Month", 50) });
            this.cbxMonth.Properties.DisplayMember = "Month";
            this.cbxMonth.Properties.NullText = " ";
            this.cbxMonth.Properties.ValueMember = "Month";
            this.cbxMonth.Size = new Size(0x76, 20);
            this.cbxMonth.TabIndex = 0;
            this.btnSalCalculate.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.btnSalCalculate.Appearance.Options.UseFont = true;
            this.btnSalCalculate.Image = (Image)manager.GetObject("btnSalCalculate.Image");
            this.btnSalCalculate.Location = new Point(3, 6);
            this.btnSalCalculate.Name = "btnSalCalculate";
            this.btnSalCalculate.Size = new Size(0x5e, 0x1b);
            this.btnSalCalculate.TabIndex = 5;
            this.btnSalCalculate.Text = "simpleButton1";
            this.btnSalCalculate.Click += new EventHandler(this.btnSalCalculate_Click);
            this.dgrSalError.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dgrSalError.BackgroundColor = Color.Ivory;
            this.dgrSalError.CaptionVisible = false;
            this.dgrSalError.DataMember = "";
            this.dgrSalError.HeaderForeColor = SystemColors.ControlText;
            this.dgrSalError.Location = new Point(3, 150);
            this.dgrSalError.Name = "dgrSalError";
            this.dgrSalError.ReadOnly = true;
            this.dgrSalError.Size = new Size(0x218, 0x15d);
            this.dgrSalError.TabIndex = 4;
            this.ckbCalculate13rdSal.Location = new Point(10, 0x4d);
            this.ckbCalculate13rdSal.Name = "ckbCalculate13rdSal";
            this.ckbCalculate13rdSal.Properties.Caption = "Married";
            this.ckbCalculate13rdSal.Properties.NullStyle = StyleIndeterminate.Unchecked;
            this.ckbCalculate13rdSal.Properties.NullText = "False";
            this.ckbCalculate13rdSal.Properties.ValueGrayed = false;
            this.ckbCalculate13rdSal.Size = new Size(0xc2, 0x13);
            this.ckbCalculate13rdSal.TabIndex = 3;
            this.ckbCalculate13rdSal.CheckedChanged += new EventHandler(this.ckbCalculate13rdSal_CheckedChanged);
            this.dtp13SalReviverDate.EditValue = null;
            this.dtp13SalReviverDate.Enabled = false;
            this.dtp13SalReviverDate.Location = new Point(100, 0x60);
            this.dtp13SalReviverDate.Name = "dtp13SalReviverDate";
            this.dtp13SalReviverDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dtp13SalReviverDate.Properties.Mask.AutoComplete = AutoCompleteType.Strong;
            this.dtp13SalReviverDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.dtp13SalReviverDate.Size = new Size(0x58, 20);
            this.dtp13SalReviverDate.TabIndex = 4;
            this.lblSal13Date.AutoSize = true;
            this.lblSal13Date.Enabled = false;
            this.lblSal13Date.Location = new Point(9, 0x63);
            this.lblSal13Date.Name = "lblSal13Date";
            this.lblSal13Date.Size = new Size(0x35, 13);
            this.lblSal13Date.TabIndex = 0x38;
            this.lblSal13Date.Text = "Join date:";
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new Point(9, 0x7d);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(0x23, 13);
            this.lblTime.TabIndex = 60;
            this.lblTime.Text = "label1";
            this.cbxSalary13Time.Enabled = false;
            this.cbxSalary13Time.ImeMode = ImeMode.NoControl;
            this.cbxSalary13Time.Location = new Point(100, 0x7a);
            this.cbxSalary13Time.Name = "cbxSalary13Time";
            this.cbxSalary13Time.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbxSalary13Time.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("SalaryTermID", "Times", 50) });
            this.cbxSalary13Time.Properties.DisplayMember = "SalaryTermID";
            this.cbxSalary13Time.Properties.NullText = " ";
            this.cbxSalary13Time.Properties.ValueMember = "SalaryTermID";
            this.cbxSalary13Time.Size = new Size(0x58, 20);
            this.cbxSalary13Time.TabIndex = 0x3b;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x21e, 0x221);
            base.Controls.Add(this.lblTime);
            base.Controls.Add(this.ckbCalculate13rdSal);
            base.Controls.Add(this.cbxSalary13Time);
            base.Controls.Add(this.dgrSalError);
            base.Controls.Add(this.lblSal13Date);
            base.Controls.Add(this.grbMonthYear);
            base.Controls.Add(this.grbApplyFor);
            base.Controls.Add(this.dtp13SalReviverDate);
            base.Name = "SalaryCalculation";
            this.Text = "SalaryCalculation";
            base.Controls.SetChildIndex(this.dtp13SalReviverDate, 0);
            base.Controls.SetChildIndex(this.grbApplyFor, 0);
            base.Controls.SetChildIndex(this.grbMonthYear, 0);
            base.Controls.SetChildIndex(this.lblSal13Date, 0);
            base.Controls.SetChildIndex(this.dgrSalError, 0);
            base.Controls.SetChildIndex(this.cbxSalary13Time, 0);
            base.Controls.SetChildIndex(this.ckbCalculate13rdSal, 0);
            base.Controls.SetChildIndex(this.lblTime, 0);
            base.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            base.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.grbApplyFor.ResumeLayout(false);
            this.grbApplyFor.PerformLayout();
            this.txtEmployeeID.Properties.EndInit();
            this.txtFullName.Properties.EndInit();
            this.cbxSection.Properties.EndInit();
            this.cbxGroup.Properties.EndInit();
            this.cbxDepartment.Properties.EndInit();
            this.grbMonthYear.ResumeLayout(false);
            this.grbMonthYear.PerformLayout();
            this.cbxYear.Properties.EndInit();
            this.cbxMonth.Properties.EndInit();
            this.dgrSalError.EndInit();
            this.ckbCalculate13rdSal.Properties.EndInit();
            this.dtp13SalReviverDate.Properties.VistaTimeProperties.EndInit();
            this.dtp13SalReviverDate.Properties.EndInit();
            this.cbxSalary13Time.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Returns false after showing the error when loading fails, so the caller can tell the
        /// form is not ready. initValue is then skipped and the filters keep their designer
        /// defaults.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                this.loadDataTables();
                // initValue runs after the lists are loaded because checking "all employees" sets
                // the lookups to the -1 rows, which must already exist.
                this.initValue();
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, base.Name + ".InitializeData()", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Calls each list procedure with the login ID and binds every result to its lookup.
        /// Department, section and group each get an "(All)" row; month, year and salary-term lists
        /// are bound as returned. Any failure is passed up to InitializeData.
        /// </summary>
        private void loadDataTables()
        {
            try
            {
                DataRow row;
                this.m_dtDepartment = this.DBEngine.execReturnDataTable("Gen_Department_List", new object[] { "@LoginID", base.UserID });
                // An "(All)" row with ID -1 is appended to each list so the lookups can show and
                // send "no filter"; the procedures are expected to read -1 that way.
                row = this.m_dtDepartment.NewRow();
                row["DepartmentID"] = -1;
                row["DepartmentName"] = "(All)";
                this.m_dtDepartment.Rows.Add(row);
                // Department is sorted by code, but the (All) row has no code, so where it lands
                // depends on how the view sorts a null value; section and group are sorted by
                // name.
                this.m_dtDepartment.DefaultView.Sort = "[DepartmentCode] ASC";
                // The key on DepartmentID needs IDs to be unique, including the added -1 row, or
                // setting it throws.
                this.m_dtDepartment.PrimaryKey = new DataColumn[] { this.m_dtDepartment.Columns["DepartmentID"] };
                // The new DataView is replaced on the next line by the table's DefaultView, so the
                // sort set above is the one in effect.
                this.m_dvDepartment = new DataView();
                this.m_dvDepartment = this.m_dtDepartment.DefaultView;
                this.m_dtSection = this.DBEngine.execReturnDataTable("Gen_Section_List", new object[] { "@LoginID", base.UserID });
                row = this.m_dtSection.NewRow();
                row["SectionID"] = "-1";
                row["SectionName"] = "(All)";
                this.m_dtSection.Rows.Add(row);
                this.m_dtSection.DefaultView.Sort = "[SectionName] ASC";
                this.m_dvSection = this.m_dtSection.DefaultView;
                this.m_dtGroup = this.DBEngine.execReturnDataTable("Gen_Group_List", new object[] { "@LoginID", base.UserID });
                row = this.m_dtGroup.NewRow();
                row["GroupID"] = "-1";
                row["GroupName"] = "(All)";
                this.m_dtGroup.Rows.Add(row);
                this.m_dtGroup.DefaultView.Sort = "[GroupName] ASC";
                this.m_dvGroup = this.m_dtGroup.DefaultView;
                this.cbxDepartment.Properties.DataSource = this.m_dtDepartment;
                // Section and group are bound through their sorted views, so the "(All)" row
                // appears in name order among the real rows.
                this.cbxSection.Properties.DataSource = this.m_dvSection;
                this.cbxGroup.Properties.DataSource = this.m_dvGroup;
                // Supplies the values for the 13th-salary term lookup, keyed by SalaryTermID; the
                // checkbox handler preselects the value 1 from this list.
                this.dtSalaryTerm = this.DBEngine.execReturnDataTable("sp_SalaryTermList", new object[] { "@LoginID", base.UserID });
                this.cbxSalary13Time.Properties.DataSource = this.dtSalaryTerm;
                this.dtMonth = this.DBEngine.execReturnDataTable("sp_MonthList", new object[] { "@LoginID", base.UserID });
                this.cbxMonth.Properties.DataSource = this.dtMonth;
                // Defaults to the current month and year; if the lists returned by sp_MonthList or
                // sp_YearList have no such value, the lookup shows its blank null text.
                this.cbxMonth.EditValue = DateTime.Now.Month;
                this.dtYear = this.DBEngine.execReturnDataTable("sp_YearList", new object[] { "@LoginID", base.UserID });
                this.cbxYear.Properties.DataSource = this.dtYear;
                // Same defaulting as the month: a system year of, say, 2024 selects the 2024 row
                // only if sp_YearList returned it.
                this.cbxYear.EditValue = DateTime.Now.Year;
                // Unlike the other list procedures, this one is called without the login ID
                // parameter.
                this.m_dtEmployee = this.DBEngine.execReturnDataTable("Employee_List_Code_WithStatus");
                // The employee table gets EmployeeID as its key, so duplicate IDs from the
                // procedure throw here.
                this.m_dtEmployee.PrimaryKey = new DataColumn[] { this.m_dtEmployee.Columns["EmployeeID"] };
            }
            catch (Exception exception)
            {
                // Rethrowing with "throw exception" resets the stack trace; InitializeData catches
                // it, shows it and returns false.
                throw exception;
            }
        }

        /// <summary>
        /// Acts only when the button becomes checked; unchecking it, as the department, picker and
        /// lookup handlers do, leaves the current filters alone. Setting the department to -1
        /// raises cbxDepartment_EditValueChanged, which does not uncheck the button again because
        /// the value equals NAG_ONE.
        /// </summary>
        private void radAllEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radAllEmployee.Checked)
            {
                // Setting all three lookups to -1 selects the "(All)" rows added in
                // loadDataTables; the employee fields are cleared so the run covers everyone.
                this.cbxDepartment.EditValue = -1;
                this.cbxSection.EditValue = -1;
                this.cbxGroup.EditValue = -1;
                this.txtEmployeeID.Text = this.txtFullName.Text = "";
            }
        }

        /// <summary>
        /// Uses the parameter's string form as the window caption. A null parameter throws, and the
        /// handler below catches and shows it, leaving the caption unchanged.
        /// </summary>
        public override void SetData(object objParam)
        {
            try
            {
                this.Text = objParam.ToString();
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, base.Name + ".SetData()", null);
            }
        }

        /// <summary>
        /// Opens the EmployeeIDList picker through OpenObject.Invoke and copies the returned ID and
        /// name into the two boxes. With both boxes filled, later runs target that employee, and
        /// the all-employees option is cleared.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                object objResult;
                new EmployeeIDList();
                base.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objResult);
                // The picker returns a string array of ID then full name; if it returns nothing,
                // the cast or index throws and is shown as an exception.
                this.txtEmployeeID.Text = ((string[]) objResult)[0];
                this.txtFullName.Text = ((string[]) objResult)[1];
                this.radAllEmployee.Checked = false;
            }
            catch (Exception exception)
            {
                Helper.ShowException(exception, base.Name, "txtEmployeeID_KeyUp");
            }
        }

        /// <summary>
        /// F3 in the ID box opens the same picker as a double-click, with the same result and error
        /// handling; other keys are ignored.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    object objResult;
                    new EmployeeIDList();
                    base.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objResult);
                    this.txtEmployeeID.Text = ((string[]) objResult)[0];
                    this.txtFullName.Text = ((string[]) objResult)[1];
                    this.radAllEmployee.Checked = false;
                }
                catch (Exception exception)
                {
                    Helper.ShowException(exception, base.Name, "txtEmployeeID_KeyUp");
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the ID box and keeps the name box in step with the ID. A lookup
        /// hit unchecks "all employees", and a miss keeps focus on the ID until it is corrected or
        /// cleared.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, EventArgs e)
        {
            if (!this.txtEmployeeID.Text.Trim().Equals(""))
            {
                // The lookup takes the first column of the first row as the full name; when
                // nothing is found the name is cleared and focus goes back to the ID, which keeps
                // later calls to "-1".
                DataTable table = base.DBEngine.execReturnDataTable("sp_hr_get_fullname", new object[] { "@EmployeeID", this.txtEmployeeID.Text, "@LoginID", base.UserID });
                if ((table != null) && (table.Rows.Count > 0))
                {
                    this.txtFullName.Text = table.Rows[0][0].ToString();
                    this.radAllEmployee.Checked = false;
                }
                else
                {
                    this.txtFullName.Text = "";
                    this.txtEmployeeID.SelectAll();
                    this.txtEmployeeID.Focus();
                }
            }
            else
            {
                // An empty or blank ID clears the name, so both calculation and error queries fall
                // back to "-1" for the employee.
                this.txtFullName.Text = "";
            }
        }
    }
}

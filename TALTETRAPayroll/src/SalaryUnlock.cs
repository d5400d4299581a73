/*
 * Manages salary locks for a chosen month and year, and reverses advance salary for a chosen month
 * and year. On load, loadDataTables fills both pairs of month and year editors and selects the
 * current month and year; the change events on the salary editors then call LoadLockedInfo.
 * LoadLockedInfo reads the lock record, keeps its password in oldPass, and switches btnSalLock
 * between lock and unlock mode. btnSalLock_Click tells the two modes apart by comparing its
 * caption with btnUnclock's caption.
 */
using System;
using TALTETRA.Component;
using TALTETRA.Component.Framework;
using System.Windows.Forms;
using System.Data;
namespace TALTETRA.Payroll
{
    public partial class SalaryUnlock : CBaseForm
    {
        /// <summary>
        /// Password of the selected month's lock record, or empty when that month has no lock;
        /// unlocking requires txtPass to match it.
        /// </summary>
        string oldPass;
        public SalaryUnlock()
        {
            oldPass = string.Empty;
            InitializeComponent();
            Control.ControlCollection controls = Controls;
            UIMessage.LoadLableName(ref controls);
        }
        private void loadDataTables()
        {
            try
            {
                DataTable dt = null;
                DataTable dtYear = null;
                // One month table and one year table are each shared by two editors, so both
                // panels offer the same choices.
                dt = DBEngine.execReturnDataTable("sp_MonthList", "@LoginID", UserID);
                this.cbxMonth.Properties.DataSource = dt;
                this.cbxMonth.EditValue = DateTime.Now.Month;
                this.cbxSalMonth.Properties.DataSource = dt;
                // cbxSalYear is still null at this point, so its month change skips
                // LoadLockedInfo. Setting cbxSalYear below triggers the first lookup, and by then
                // both month editors hold a value.
                this.cbxSalMonth.EditValue = DateTime.Now.Month;

                dtYear = DBEngine.execReturnDataTable("sp_YearList", "@LoginID", UserID);
                this.cbxYear.Properties.DataSource = dtYear;
                this.cbxYear.EditValue = DateTime.Now.Year;
                this.cbxSalYear.Properties.DataSource = dtYear;
                this.cbxSalYear.EditValue = DateTime.Now.Year;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        public override void SetData(object objParam)
        {
            try
            {
                // The form title comes from whatever object the caller passes in.
                this.Text = objParam.ToString();
            }
            catch (Exception ex)
            {
                ex.ShowException(Name + ".SetData()", null);
            }
        }
        private void AdvanceSalaryUnlock_Load(object sender, EventArgs e)
        {
            try
            {
                loadDataTables();
            }
            catch (Exception ex)
            {
                ex.ShowException(Name, "AdvanceSalaryUnlock_Load");
            }
        }

        private void btnUnclock_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is executed unless the user answers Yes to the warning.
                if (UIMessage.ShowMessage("WARNING_UNLOCK_ADVANCD_SAL", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DBEngine.exec("SAL_Advance_Unlock", "@Month", cbxMonth.EditValue, "@Year", cbxYear.EditValue, "@LoginID", UserID);
                    UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                ex.ShowException(Name, "btnUnclock_Click");
            }
        }

        private void cbxSalMonth_EditValueChanged(object sender, EventArgs e)
        {
            // Waits until a year is selected, since the lock lookup needs both month and year.
            if (cbxSalYear.EditValue != null)
                LoadLockedInfo();
        }
        private void LoadLockedInfo()
        {
            try
            {
                DataTable dt = DBEngine.execReturnDataTable("PR_Sal_Lock_List", "@Month",cbxSalMonth.EditValue, "@Year", cbxSalYear.EditValue);
                // A null or empty result means the month has no lock, so the form switches to lock
                // mode. When a lock exists, only the first row's password is used.
                if (dt != null && dt.Rows.Count > 0)
                {
                    oldPass = dt.Rows[0]["Password"].ToString();
                    lblConfirmPassword.Visible = txtConfirmPass.Visible = false;
                    // Copying btnUnclock's caption is the flag btnSalLock_Click checks to take the
                    // unlock path, and hiding the confirm box fits that path, which needs only one
                    // password.
                    btnSalLock.Text = btnUnclock.Text;
                }
                else
                {
                    oldPass = string.Empty;
                    // Lock mode depends on this caption differing from btnUnclock's caption; if
                    // the two matched, btnSalLock_Click would always take the unlock path.
                    btnSalLock.Text = UIMessage.Get_Message(btnSalLock.Name);
                    lblConfirmPassword.Visible = txtConfirmPass.Visible = true;
                }
                // Clears both boxes so text typed for one month is never submitted for another.
                txtPass.Text = txtConfirmPass.Text = string.Empty;
            }
            catch (Exception ex)
            {
                ex.ShowException(Name, "LoadLockedInfo");
            }
        }

        private void cbxSalYear_EditValueChanged(object sender, EventArgs e)
        {
            if (cbxMonth.EditValue != null)
                LoadLockedInfo();
        }

        private void btnSalLock_Click(object sender, EventArgs e)
        {
            // Unlock mode: a lock record exists, so the entered password must equal oldPass.
            if (btnSalLock.Text == btnUnclock.Text)
            {
                if (txtPass.Text.Equals(string.Empty))
                {
                    UIMessage.ShowMessage("INPUT_DATA_REQUIRED", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPass.Focus();
                }
                else if (txtPass.Text.Equals(oldPass))
                {
                    try
                    {
                        // The password is compared in the form before the delete runs. Reloading
                        // afterwards finds no lock and switches the form back to lock mode.
                        DBEngine.exec("PR_Sal_Lock_Delete", "@Password", txtPass.Text, "@Month", cbxSalMonth.EditValue, "@Year", cbxSalYear.EditValue, "@LoginID", UserID);
                        UIMessage.ShowMessage("SAL_UNLOCK_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        LoadLockedInfo();
                    }
                    catch (Exception ex)
                    {
                        ex.ShowException(Name, "btnSalLock_Click");
                    }
                }
                else
                {
                    // The same numeric message is shown for a wrong password here and for
                    // mismatched passwords in lock mode.
                    UIMessage.ShowMessage(55, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPass.Focus();
                }

            }
            else
            {
                // Lock mode: both boxes must be filled and must match before the lock is saved.
                if (txtPass.Text.Equals(string.Empty))
                {
                    UIMessage.ShowMessage("INPUT_DATA_REQUIRED", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPass.Focus();
                }
                else if (txtConfirmPass.Text.Equals(string.Empty))
                {
                    UIMessage.ShowMessage("INPUT_DATA_REQUIRED", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtConfirmPass.Focus();
                }
                else if (!txtPass.Text.Equals(txtConfirmPass.Text))
                {
                    UIMessage.ShowMessage(55, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtConfirmPass.Focus();
                }
                else
                {
                    try
                    {
                        DBEngine.exec("PR_Sal_Lock_Update", "@Password", txtPass.Text, "@Month", cbxSalMonth.EditValue, "@Year", cbxSalYear.EditValue, "@LoginID", UserID);
                        UIMessage.ShowMessage("SAL_LOCK_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Reloading picks up the new lock, so the form switches to unlock mode and
                        // stores the new password in oldPass.
                        LoadLockedInfo();
                    }
                    catch (Exception ex)
                    {
                        ex.ShowException(Name, "btnSalLock_Click");
                    }
                }
            }
        }
    }
}

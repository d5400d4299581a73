/*
 * Lets the user add pay adjustments for many employees at once for a chosen month, year and term,
 * edit them in a grid and save them. InitializeData calls loadDataTables, which fills the
 * department, section, group, month, year and adjustment-kind lookups, reads the employee table
 * and loads the adjustment list into m_dtEmployeeAdjustment. Apply uses getAppliedList to pick
 * employees by department, section, group or a single employee, keeping only those employed during
 * the salary period from getSalaryPeriod. QuickAddAdjustment then adds one row per employee. The
 * shared DirtyData flag is set by table change events and by OnDelete, checked by LoadAdjList
 * through OnReset, and cleared by OnReset. Commit writes added, changed and deleted rows through
 * stored procedures in one transaction.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Payroll
{
	/// <summary>
	/// Summary description for Adjustment.
	/// </summary>
    public partial class Adjustment : TALTETRA.Component.Framework.CCommonForm
    {
        #region Declaration Variable

        /// <summary>
        /// The "-1" value marks the "&lt;All&gt;" row added to the department, section and group
        /// lists; the row filters treat -1 as "no restriction", and NONE is that row's display
        /// text.
        /// </summary>
        private const string NAG_ONE = "-1";
        private const string NONE = "<All>";
        /// <summary>
        /// The designer code uses DepartmentID, SectionID and IncomeID as lookup field names, so
        /// changing these values also changes those bindings.
        /// </summary>
        private const string DepartmentID = "DepartmentID";
        private const string SectionID = "SectionID";
        private const string EmpAdjustmentID = "EmpAdjustmentID";
        private const string Amount = "Amount";
        private const string IncomeID = "IncomeID";
        private const string ByAmount = "ByAmount";
        private const string SalaryPercent = "SalaryPercent";
        private const string Remark = "Remark";
        #endregion

        /// <summary>
        /// UIMessage.LoadLableName receives the form's control collection by reference once
        /// InitializeComponent has created every control.
        /// </summary>
        public Adjustment()
		{
			InitializeComponent();
            Control.ControlCollection ctlCollection = this.Controls;
            Component.UIMessage.LoadLableName(ref ctlCollection);
		}

        #region Declaration

        //variable

        private long m_iMaxID = -1;
        /// <summary>
        /// Each lookup table gets an extra "&lt;All&gt;" row in loadDataTables; the m_dv fields
        /// hold the DefaultView that the lookups are bound to and that the cascade handlers filter.
        /// </summary>
        private System.Data.DataTable m_dtDepartment = null;
        private System.Data.DataView m_dvDepartment = null;
        private System.Data.DataTable m_dtSection = null;
        private System.Data.DataView m_dvSection = null;
        private System.Data.DataTable m_dtGroup = null;
        private System.Data.DataView m_dvGroup = null;
        /// <summary>
        /// cbxMonth's handler checks dtYear and cbxYear's handler checks dtMonth, so these stay
        /// null until loadDataTables fills them and keep early value changes from reloading the
        /// list.
        /// </summary>
        private System.Data.DataTable dtMonth = null;
        private System.Data.DataTable dtYear = null;
        private System.Data.DataTable dtAdjKind = null;
        /// <summary>
        /// Holds the adjustment rows for the current term, month and year and is the grid's data
        /// source; a new table replaces it on every LoadAdjList.
        /// </summary>
        private System.Data.DataTable m_dtEmployeeAdjustment = null;
        /// <summary>
        /// Holds every employee with status and dates, keyed by EmployeeID; getAppliedList selects
        /// from it in memory.
        /// </summary>
        private System.Data.DataTable m_dtEmployee = null;

        /// <summary>
        /// Bounds of the salary period, set by getSalaryPeriod; getAppliedList keeps employees
        /// hired by m_dSalStop and not terminated on or before m_dSalStart.
        /// </summary>
        private DateTime m_dSalStart;
        private DateTime m_dSalStop;
        #endregion

        /// <summary>
        /// Returns false after showing the exception if any lookup or list fails to load, so the
        /// caller can tell that the form has no data.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                loadDataTables();
                // Text entry is turned off, so only the listed terms "0", "1" and "2" can be
                // chosen, which keeps int.Parse in LoadAdjList from failing.
                cbxTerm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                // Runs after the lookups have data sources, so the -1 values set by initValue
                // match the "<All>" rows.
                initValue();
            }
            catch (System.Exception appException)
            {
                TALTETRA.Component.Helper.ShowException(appException, this.Name + ".InitializeData()", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets the department, section and group filters to "&lt;All&gt;" and selects amount
        /// mode. The employee pickers call this after choosing someone, so that only the employee
        /// limits the apply list; setting department to -1 does not clear the employee fields.
        /// </summary>
        protected void initValue()
        {
            cbxDepartment.EditValue = -1;
            cbxSection.EditValue = -1;
            cbxGroup.EditValue = -1;
            radByPackageAmount.Checked = true;
        }

        #region Data
        private void loadDataTables()
        {
            try
            {               
                m_dtDepartment = new DataTable();
                // The same procedure is called with the current login, and each lookup table is
                // loaded this way.
                m_dtDepartment = DBEngine.execReturnDataTable("Gen_Department_List", "@LoginID", UserID);
                DataRow row;
                row = m_dtDepartment.NewRow();
                // Adds the "<All>" row. The primary key set below requires DepartmentID to be
                // unique, so the procedure must not return a department whose ID is -1.
                row[DepartmentID] = -1;
                row["DepartmentName"] = NONE;
                m_dtDepartment.Rows.Add(row);
                m_dtDepartment.DefaultView.Sort = "[DepartmentCode] ASC";
                DataColumn[] key = new DataColumn[1];
                key[0] = m_dtDepartment.Columns[DepartmentID];
                m_dtDepartment.PrimaryKey = key;
                m_dvDepartment = new DataView();
                m_dvDepartment = m_dtDepartment.DefaultView;

                m_dtSection = DBEngine.execReturnDataTable("Gen_Section_List", "@LoginID", UserID);
                row = m_dtSection.NewRow();
                row[SectionID] = NAG_ONE;
                row["SectionName"] = NONE;
                m_dtSection.Rows.Add(row);
                // This DefaultView is also m_dvSection, the lookup's data source, so the RowFilter
                // set in cbxDepartment_EditValueChanged narrows the dropdown itself.
                m_dtSection.DefaultView.Sort = "[SectionName] ASC";
                m_dvSection = m_dtSection.DefaultView;

                m_dtGroup = DBEngine.execReturnDataTable("Gen_Group_List", "@LoginID", UserID);
                row = m_dtGroup.NewRow();
                row["GroupID"] = NAG_ONE;
                row["GroupName"] = NONE;
                m_dtGroup.Rows.Add(row);
                m_dtGroup.DefaultView.Sort = "[GroupName] ASC";
                m_dvGroup = m_dtGroup.DefaultView;

                cbxDepartment.Properties.DataSource = m_dtDepartment;
                cbxSection.Properties.DataSource = m_dvSection;
                cbxGroup.Properties.DataSource = m_dvGroup;

                dtMonth = DBEngine.execReturnDataTable("sp_MonthList", "@LoginID", UserID);
                cbxMonth.Properties.DataSource = dtMonth;
                // dtYear is still null here, so cbxMonth's handler skips the reload. Setting
                // cbxYear below does run its handler, because dtMonth is loaded by then.
                cbxMonth.EditValue = System.DateTime.Now.Month;

                dtYear = DBEngine.execReturnDataTable("sp_YearList", "@LoginID", UserID);
                cbxYear.Properties.DataSource = dtYear;
                cbxYear.EditValue = System.DateTime.Now.Year;

                dtAdjKind = DBEngine.execReturnDataTable("PR_IrregularIncome_List");
                cbxAdjKind.Properties.DataSource = dtAdjKind;
                // The grid's IncomeID column uses the same table through rpeAjdKindList, so each
                // code appears with its Description.
                rpeAjdKindList.DataSource = dtAdjKind;

                m_dtEmployee = DBEngine.execReturnDataTable("Employee_List_Code_WithStatus");
                // The key lets rows be looked up by EmployeeID.
                m_dtEmployee.PrimaryKey = new System.Data.DataColumn[] { m_dtEmployee.Columns["EmployeeID"] };

                // Loads the list for the default month, year and term 0.
                LoadAdjList();
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Reloads the adjustment list for the selected term, month and year. If unsaved changes
        /// exist and the user cancels OnReset's prompt, it returns early and the grid keeps the old
        /// rows.
        /// </summary>
        private void LoadAdjList()
        {
            try
            {
                if (DirtyData && m_dtEmployeeAdjustment != null && !OnReset()) return;
                int iTerm = 0;
                iTerm = int.Parse(cbxTerm.EditValue.ToString());
                m_dtEmployeeAdjustment = DBEngine.execReturnDataTable("PR_Emp_Adjustment_List", "@Term", iTerm, "@Month", cbxMonth.EditValue, "@Year", cbxYear.EditValue, "@LoginID", base.UserID);
                // The largest existing EmpAdjustmentID seeds the temporary IDs that
                // QuickAddAdjustment gives new rows. For example, if it is 120, the next rows get
                // 121, 122 and so on.
                m_iMaxID = TALTETRA.Common.CRowUtility.getMaxID(m_dtEmployeeAdjustment, EmpAdjustmentID);
                grdAdjList.DataSource = m_dtEmployeeAdjustment ;
                // Each table instance needs its own handlers; they are attached after binding, so
                // loading the table does not mark the form dirty.
                m_dtEmployeeAdjustment.RowChanged += new System.Data.DataRowChangeEventHandler(m_dtEmployeeAdjustment_RowChanged);
                m_dtEmployeeAdjustment.ColumnChanged += new System.Data.DataColumnChangeEventHandler(m_dtEmployeeAdjustment_ColumnChanged);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// A cell edit in the grid or a field set on a row marks the form as having unsaved
        /// changes.
        /// </summary>
        private void m_dtEmployeeAdjustment_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }

        /// <summary>
        /// Row additions such as those made in QuickAddAdjustment also mark the form dirty.
        /// </summary>
        private void m_dtEmployeeAdjustment_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }
        #endregion

        /// <summary>
        /// For department 5 the filter is "DepartmentID = '5' or '5' = '-1' or SectionID = '-1'",
        /// which keeps department 5's sections and the "&lt;All&gt;" row. Resetting the section to
        /// -1 then runs the section handler, which widens the group filter.
        /// </summary>
        private void cbxDepartment_EditValueChanged(object sender, EventArgs e)
        {
            // Sections are narrowed to the chosen department. When the department is -1, all
            // sections stay visible; the "<All>" section row is always kept.
            string rowFilter = string.Format("DepartmentID = '{0}' or '{0}' = '-1' or SectionID = '-1'", cbxDepartment.EditValue);
            m_dtSection.DefaultView.RowFilter = rowFilter;
            cbxSection.EditValue = -1;

            // When a specific department is chosen, the single-employee choice is cleared so the
            // two filters cannot conflict.
            if (cbxDepartment.EditValue.ToString() != NAG_ONE)
            {
                txtEmployeeID.Text = "";
                txtFullName.Text = "";
            }
        }

        private void cbxSection_EditValueChanged(object sender, EventArgs e)
        {
            // Groups are narrowed to the chosen section in the same way; the "<All>" group row is
            // always kept.
            string rowFilter = string.Format("SectionID = '{0}' or '{0}' = '-1' or GroupID = '-1'", cbxSection.EditValue);

            // Unlike the department handler, the group's current value is not reset here.
            m_dtGroup.DefaultView.RowFilter = rowFilter;
        }

        /// <summary>
        /// F3 opens the employee picker as a modal object through OpenObject. The returned string
        /// array holds the ID at index 0 and the full name at index 1.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                try
                {
                    object objReturn;
                    CommonForm.EmployeeIDList frmEmpID = new TALTETRA.CommonForm.EmployeeIDList();
                    OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objReturn);
                    txtEmployeeID.Text = ((String[])objReturn)[0];
                    txtFullName.Text = ((String[])objReturn)[1];
                    // Sets the organisation filters back to "<All>", leaving the chosen employee
                    // as the only restriction.
                    initValue();
                }
                catch (Exception exc)
                {
                    TALTETRA.Component.Helper.ShowException(exc, this.Name, "txtEmployeeID_KeyUp");
                }
            }
        }

        /// <summary>
        /// When focus leaves the ID box, the ID is checked with sp_hr_get_fullname. A match fills
        /// the name, while no match clears the name and sends focus back to the box.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, System.EventArgs e)
        {
            DataTable dtFullName;
            if (!txtEmployeeID.Text.Trim().Equals(""))
            {
                dtFullName = DBEngine.execReturnDataTable("sp_hr_get_fullname", "@EmployeeID", txtEmployeeID.Text
                                                            , "@LoginID", UserID);
                if (dtFullName != null && dtFullName.Rows.Count > 0)
                {
                    txtFullName.Text = dtFullName.Rows[0][0].ToString();
                    initValue();
                }
                else
                {
                    // An empty name means getAppliedList ignores the typed ID, so an unresolved ID
                    // never limits the list.
                    txtFullName.Text = "";
                    txtEmployeeID.SelectAll();
                    txtEmployeeID.Focus();
                }
            }
            else
            {
                txtFullName.Text = "";
            }
        }

        /// <summary>
        /// Validates the input, then adds rows to the in-memory table only; nothing is sent to the
        /// database until Commit.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!applyValidation()) return;                 
                    QuickAddAdjustment();
            }
            catch (Exception exc)
            { }
        }

        private void getSalaryPeriod()
        {
            try
            {
                DBEngine.exec("Get_SalaryPeriod", "@Month", cbxMonth.EditValue, "@Year", cbxYear.EditValue);
                m_dSalStart = Convert.ToDateTime(DBEngine.getParamValue("@FromDate").ToString());
                m_dSalStop = Convert.ToDateTime(DBEngine.getParamValue("@ToDate").ToString());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Builds one DataTable expression from the four filters. For department 3 with everything
        /// else "&lt;All&gt;", it reads "(DepartmentID = 3 or -1=3) and (SectionID = -1 or -1=-1)
        /// ...", so every department-3 employee passes the first part.
        /// </summary>
        private DataRow[] getAppliedList()
        {
            string str_EmpID = NAG_ONE;
            
            // The employee filter applies only when a full name was resolved, not merely when an
            // ID was typed.
            if (txtFullName.Text.Trim().Equals("")) str_EmpID = NAG_ONE;
            else str_EmpID = txtEmployeeID.Text;

            try
            {
                DataRow[] drs = null;
                // Dates are written as MM/dd/yyyy between # marks, the literal form that DataTable
                // expressions expect. Employees with status 20 or 30 are excluded.
                drs = m_dtEmployee.Select(string.Format(@"(DepartmentID = {0} or -1={1}) and (SectionID = {2} or -1={3}) " + 
                        " and (GroupID = {4} or -1={5}) and (EmployeeID = '{6}' or '-1'='{7}') and EmployeeStatusID <> 20 ", 
                        cbxDepartment.EditValue, cbxDepartment.EditValue, 
                        cbxSection.EditValue, cbxSection.EditValue,
                        cbxGroup.EditValue, cbxGroup.EditValue, 
                        str_EmpID, str_EmpID) 
                        + string.Format(@" AND (HireDate <=#{0}# AND (TerminateDate IS NULL OR TerminateDate>#{1}#) AND EmployeeStatusID <> 30)"
                                , this.m_dSalStop.ToString("MM/dd/yyyy"), this.m_dSalStart.ToString("MM/dd/yyyy")));
                return drs;
            }
            catch (Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".getAppliedList()", null);
                // On error the exception is shown and null is returned instead of an array.
                return null;
            }
        }

        /// <summary>
        /// Adds one Added-state row per matching employee, copying the organisation fields and
        /// using the current adjustment settings.
        /// </summary>
        private void QuickAddAdjustment()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DataRow [] drs = null;
                drs = getAppliedList();
                foreach(DataRow row in drs)
                {
                    DataRow rowApply = m_dtEmployeeAdjustment.NewRow();
                    // The ID is unique only within the table; Commit replaces it with the one the
                    // insert procedure returns.
                    rowApply[EmpAdjustmentID] = ++m_iMaxID;
                    rowApply["EmployeeID"] = row["EmployeeID"];
                    rowApply["FullName"] = row["FullName"];
                    rowApply[DepartmentID] = row[DepartmentID];
                    rowApply[SectionID] = row[SectionID];
                    rowApply["GroupID"] = row["GroupID"];
                    rowApply[IncomeID] = cbxAdjKind.EditValue;
                    rowApply[ByAmount] = radByPackageAmount.Checked;
                    // Only one mode is stored: the amount mode stores 0 as the percent, and the
                    // percent mode stores 0 as the amount.
                    if (radByPackageAmount.Checked)
                    {
                        rowApply[Amount] = Convert.ToDouble(txtAmount.EditValue);
                        rowApply[SalaryPercent] = 0;
                    }
                    else
                    {
                        rowApply[Amount] = 0;
                        rowApply[SalaryPercent] = Convert.ToDouble(txtPercent.EditValue);
                    }
                    rowApply[Remark] = txtRemark.EditValue;
                    rowApply["IsTax"] = ckbIsTax.EditValue;
                    m_dtEmployeeAdjustment.Rows.Add(rowApply);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(exc, this.Name + "QuickAddAdjustment()", null);
            }
        }

        #region Command

        /// <summary>
        /// Asks for confirmation only when there are unsaved changes. OK runs RejectChanges, which
        /// removes added rows and undoes edits and deletions, then clears the flag. Cancel returns
        /// false, which LoadAdjList uses to keep the current list.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                if (DirtyData)
                {
                    if ((TALTETRA.Component.UIMessage.ShowMessage((int)Component.UIMessage.HRCommonLabelResource.IDENTIFICATION_DATA_CHANGED,
                                System.Windows.Forms.MessageBoxButtons.OKCancel,
                                System.Windows.Forms.MessageBoxIcon.Question)) == System.Windows.Forms.DialogResult.OK)
                    {
                        m_dtEmployeeAdjustment.RejectChanges();
                        DirtyData = false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(this.Name + ".OnReset");
                return false;
            }
            return true;
        }

        public override bool OnExport()
        {
            try
            {
                // The export dialog is given the grid view, so it works on the rows and columns
                // the view shows.
                TALTETRA.Common.ExportData exportData = new TALTETRA.Common.ExportData(this.grvAjdList);
                exportData.ShowDialog();
            }
            catch (System.Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".OnExport()", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The base class can veto the delete. CloseEditor and UpdateCurrentRow push any open cell
        /// edit into its row before the selected rows are read.
        /// </summary>
        public override bool OnDelete()
        {
            if(!base.OnDelete()) return false;
            grvAjdList.CloseEditor();
            grvAjdList.UpdateCurrentRow();
            try
            {
                Cursor = Cursors.WaitCursor;
                if (m_dtEmployeeAdjustment != null)
                {
                    if ((TALTETRA.Component.UIMessage.ShowMessage((int)Component.UIMessage.HRCommonLabelResource.DELETEQUESTION,
                                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                                        System.Windows.Forms.MessageBoxIcon.Question)) == System.Windows.Forms.DialogResult.Yes)
                    {
                        int[] rowSelected = grvAjdList.GetSelectedRows();
                        DataRow[] rowDelete = new DataRow[rowSelected.Length];

                        int iRow = 0;
                        // The key on EmpAdjustmentID lets Rows.Find locate each selected row; new
                        // rows can be found as well because their temporary IDs are unique.
                        m_dtEmployeeAdjustment.PrimaryKey = new System.Data.DataColumn[] { m_dtEmployeeAdjustment.Columns[EmpAdjustmentID] };

                        // Every row is collected before any is deleted, because deleting removes
                        // rows from the view and would shift the handles in rowSelected.
                        foreach (int index in rowSelected)
                        {
                            rowDelete[iRow++] = m_dtEmployeeAdjustment.Rows.Find(grvAjdList.GetDataRow(index)[EmpAdjustmentID]);
                        }

                        //Delete selected row.
                        foreach (DataRow row in rowDelete)
                        {
                            // A row that has never been saved disappears at once; a loaded row
                            // stays in the Deleted state until Commit sends it to
                            // PR_Emp_Adjustment_Delete.
                            row.Delete();
                            DirtyData = true;
                        }
                    }
                }
                Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                grvAjdList.EndUpdate();
                DBEngine.rollback();
                Cursor = Cursors.Default;                
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".OnDelete()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes every pending change in one database transaction. Any failure rolls it back and
        /// is rethrown to the outer catch, which shows the error and returns false; the rows keep
        /// their pending states.
        /// </summary>
        public override bool Commit()
        {            
            try
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    grvAjdList.CloseEditor();
                    grvAjdList.UpdateCurrentRow();
                    // BeginUpdate stops grid repaints while rows change during the save; both the
                    // success and failure paths call EndUpdate.
                    grvAjdList.BeginUpdate();
                    DBEngine.beginTransaction();

                    
                    // An empty filter with row-state flags returns only the rows that still need
                    // saving.
                    DataRow[] allRow = m_dtEmployeeAdjustment.Select("", null, DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent);
                    if (allRow != null)
                    {
                        foreach (DataRow row in allRow)
                        {
                            if (row.RowState == DataRowState.Added)
                            {                                
                                // Month, year and term come from the current selectors rather than
                                // from the row, so these must still match the list that was
                                // loaded.
                                DBEngine.exec("PR_Emp_Adjustment_Insert"
                                                , "@EmployeeID", row["EmployeeID"]
                                                , "@LoginID", UserID
                                                , "@Month", cbxMonth.EditValue
                                                , "@Year", cbxYear.EditValue
                                                , "@SalaryTerm", cbxTerm.EditValue
                                                , "@IncomeID", row[IncomeID]
                                                , "@byAmount", row[ByAmount]
                                                , "@Amount", row[Amount]
                                                , "@SalaryPercent", row[SalaryPercent]
                                                , "@IsTax", row["IsTax"]
                                                , "@Remark", row[Remark]);

                                m_iMaxID = Convert.ToInt64(DBEngine.getParamValue("@p_RetVal"));
                                // The database ID returned in @p_RetVal replaces the temporary
                                // one, so later updates and deletes use the real key.
                                row[EmpAdjustmentID] = m_iMaxID;
                            }
                            else if (row.RowState == DataRowState.Modified)
                            {
                                DBEngine.exec("PR_Emp_Adjustment_Update"
                                                , "@EmpAdjustmentID", row[EmpAdjustmentID]
                                                , "@EmployeeID", row["EmployeeID"]
                                                , "@LoginID", UserID
                                                , "@Month", cbxMonth.EditValue
                                                , "@Year", cbxYear.EditValue
                                                , "@IncomeID", row[IncomeID]
                                                , "@byAmount", row[ByAmount]
                                                , "@Amount", row[Amount]
                                                , "@SalaryPercent", row[SalaryPercent]
                                                , "@IsTax", row["IsTax"]
                                                , "@Remark", row[Remark]);
                            }
                            else if (row.RowState == DataRowState.Deleted)
                            {                                
                                // A deleted row's current values cannot be read, so its key is
                                // taken from the Original version.
                                DBEngine.exec("PR_Emp_Adjustment_Delete"
                                                , "@EmpAdjustmentID", row[EmpAdjustmentID, DataRowVersion.Original]
                                                , "@LoginID", UserID);
                            }
                        }
                    }

                    DBEngine.commit();
                    TALTETRA.Component.UIMessage.ShowMessage("SAVEDSUCCESSFULLY"
                                            , System.Windows.Forms.MessageBoxButtons.OK
                                            , System.Windows.Forms.MessageBoxIcon.Information);

                    // AcceptChanges runs only after a successful commit. It marks all rows
                    // Unchanged and drops deleted ones, so the next save does not repeat them.
                    m_dtEmployeeAdjustment.AcceptChanges();
                    grvAjdList.EndUpdate();
                }
                catch (Exception exc)
                {
                    grvAjdList.EndUpdate();
                    DBEngine.rollback();

                    throw exc;
                }
                Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".Commit()");
                return false;
            }
            return true;
        }
        #endregion

        #region Validation

        /// <summary>
        /// Checks run in order: adjustment kind, then a positive amount in amount mode, then a
        /// non-empty percent in percent mode. The first failure shows a warning, moves focus to the
        /// field and returns false.
        /// </summary>
        private bool applyValidation()
        {
            if (cbxAdjKind.EditValue == null)
            {
                TALTETRA.Component.UIMessage.ShowMessage("ADJUSTMENT_CODE_EMPTY",
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Warning);
                cbxAdjKind.Focus();
                return false;
            }

            if (this.radByPackageAmount.Checked && System.Convert.ToInt64(this.txtAmount.EditValue) <= 0)
            {
                TALTETRA.Component.UIMessage.ShowMessage((int)Component.UIMessage.HRCommonLabelResource.HR_LST_INVALIDAMOUNT,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Warning);
                this.txtAmount.Focus();
                return false;
            }

            // Only emptiness is checked here; the designer limits txtPercent to two characters.
            if (this.radBySalaryPercentage.Checked && this.txtPercent.Text.Trim().Equals(""))
            {
                TALTETRA.Component.UIMessage.ShowMessage((int)Component.UIMessage.HRCommonLabelResource.INVALID_PERCENTAGE,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Warning);
                this.txtPercent.Focus();
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Skipped while dtYear is null during loading. Afterwards it reloads the list and then the
        /// salary period for the new month.
        /// </summary>
        private void cbxMonth_EditValueChanged(object sender, System.EventArgs e)
        {
            if(dtYear!=null)
            try
            {
                LoadAdjList();
                getSalaryPeriod();
            }
            catch (Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".xcbMonth_ValueChanged()");
            }
        }

        /// <summary>
        /// Uses the parameter's text as the form caption.
        /// </summary>
        public override void SetData(object objParam)
        {
            if (objParam != null)
            {
                try
                {
                    this.Text = objParam.ToString();
                }
                catch (Exception exc)
                {
                    TALTETRA.Component.Helper.ShowException(exc, this.Name + ".SetData()");
                }
            }
        }

        /// <summary>
        /// Works like the month handler, guarded by dtMonth.
        /// </summary>
        private void cbxYear_EditValueChanged(object sender, System.EventArgs e)
        {
            if (dtMonth != null)
            {
                try
                {
                    LoadAdjList();
                    getSalaryPeriod();
                }
                catch (Exception exc)
                {
                    TALTETRA.Component.Helper.ShowException(exc, this.Name + ".xcbYear_ValueChanged()");
                }
            }
        }

        /// <summary>
        /// Both radio buttons are in groupBox1, so checking either one changes this button and runs
        /// this handler. It enables only the input that matches the chosen mode.
        /// </summary>
        private void radByPackageAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (radByPackageAmount.Checked)
            {
                txtAmount.Enabled = true;
                txtPercent.Enabled = false;
            }
            else
            {
                txtAmount.Enabled = false;
                txtPercent.Enabled = true;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer sets cbxTerm's starting value before attaching this handler, so it runs
        /// only on later term changes.
        /// </summary>
        private void cbxTerm_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                LoadAdjList();
                getSalaryPeriod();
            }
            catch (Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".cbxTerm_ValueChanged()");
            }
        }

        /// <summary>
        /// Double-clicking opens the same employee picker as F3 and applies the choice in the same
        /// way.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                object objReturn;
                CommonForm.EmployeeIDList frmEmpID = new TALTETRA.CommonForm.EmployeeIDList();
                OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objReturn);
                txtEmployeeID.Text = ((String[])objReturn)[0];
                txtFullName.Text = ((String[])objReturn)[1];
                initValue();
            }
            catch (Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, this.Name, "txtEmployeeID_KeyUp");
            }
        }
    }
}

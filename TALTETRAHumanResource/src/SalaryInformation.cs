/*
 * Loads one employee's salary history and pay, insurance and tax settings, lets the user edit
 * them, and writes them back in one database transaction. Choosing an employee (by leaving the ID
 * box, F3 or double-click) calls LoadSalaryInformation, which fetches the history table, shows it
 * in the grid and binds the payment, insurance and tax controls to columns of that same table.
 * Edits to the table raise DirtyData, which the framework hooks OnReset and Commit consult or
 * clear. Commit reads the side controls directly, sends only the grid's changed rows, and then
 * reloads everything for the same employee.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

using TALTETRA.Component.Framework;
using TALTETRA.Component;
using TALTETRA.Common;
using TALTETRA.CommonForm;
using TALTETRA.Report;



namespace TALTETRA.HumanResource
{
    public partial class SalaryInformation : TALTETRA.Component.Framework.CCommonForm
    {

        #region Declare variable
        /// <summary>
        /// Column names used to read rows and to bind controls; the designer also uses several of
        /// them as grid FieldNames and lookup members, so changing a value changes which data
        /// column those grid columns show. SalaryDate names the column "Date".
        /// </summary>
        private const string FULL_NAME = "FullName";
        private const string SalaryHistoryID = "SalaryHistoryID";
        private const string SalaryDate = "Date";
        private const string NetSalary = "NetSalary";
        private const string DecisionNo = "DecisionNo";
        private const string Probation = "Probation";
        private const string NSSalary = "NSSalary";
        private const string Salary = "Salary";
        private const string SalaryCode = "SalaryCode";
        private const string BANK_ID = "BankID";
        private const string hiredate = "HireDate";
        private const string BANK_NAME = "BankName";
        private const string ACCOUNT_NO = "AccountNo";
        private const string TaxRegNo = "TaxRegNo";
        private const string NonTaxable = "NonTaxable";
        private const string Payment_ID = "PaymentID";
        private const string Emp_SocialInsurance = "Emp_SocialInsurance";
        private const string Com_SocialInsurance = "Com_SocialInsurance";
        private const string Emp_HealthInsurance = "Emp_HealthInsurance";
        private const string Com_HealthInsurance = "Com_HealthInsurance";
        private const string Emp_UnemployedInsurance = "Emp_UnemployedInsurance";
        private const string Com_UnemployedInsurance = "Com_UnemployedInsurance";

        private const string HouseSalary = "HouseSalary";
        private const string TransKM = "TransKM";
        private const string JanSalary = "JanSalary";
        private const string LevelSalary = "LevelSalary";
        private const string RespSalary = "RespSalary";
        private const string RespSalaryID = "RespSalaryID";
        private const string JanWork = "JanWork";

       /// <summary>
       /// Filled only in txtEmployeeID_Leave; until then it holds DateTime.MinValue, so Commit's
       /// effective-date check can never refuse a row.
       /// </summary>
       private DateTime dtpHireDate;

        private DataTable dtBankList;
        private DataTable dtPaymentInfor;
        private DataTable dtInsurance;
        /// <summary>
        /// Central table for the form: the grid shows it, the side check boxes and text boxes bind
        /// to its columns, and Commit sends its pending changes.
        /// </summary>
        private DataTable dtSalaryHistory;
        /// <summary>
        /// Salary code list; it gets a primary key on SalaryCode so that Rows.Find can look codes
        /// up when a code is picked in the grid.
        /// </summary>
        private DataTable dtSalaryCodeList;
        private DataTable dtSalaryRespID;
        #endregion

        #region Constructor
        public SalaryInformation()
        {
            InitializeComponent();
            
            Control.ControlCollection cls = this.Controls;
            // Runs after InitializeComponent, so the collection passed in already holds every
            // control the designer created.
            UIMessage.LoadLableName(ref cls);
        }
        #endregion

        #region Interfaces implemented
        /// <summary>
        /// Any exception from InitData is reported here and turned into false.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                if (!InitData())
                    return false;
            }
            catch (Exception e)
            {
                Helper.ShowException(e, Name + ".InitializeData()");
                return false;
            }
            return true;

        }

        public override void SetData(object objParam)
        {
            try
            {

                // The caller's parameter becomes the window title; a null parameter throws, which
                // is caught and reported, leaving the title unchanged.
                this.Text = objParam.ToString();

            }
            catch (Exception e)
            {
                Helper.ShowException(e, Name + ".SetData()");
                
            }
        }

        /// <summary>
        /// Bank fields are required only when pay by bank is checked; otherwise the form always
        /// passes. Any exception, such as a null bank EditValue or a value Convert.ToInt32 cannot
        /// parse, is reported and also fails validation.
        /// </summary>
        public override bool OnValidate()
        {
            try
            {
                 if (ckbPaymentByBank.Checked)
                    {
                        // An empty value and the -1 set by InitData or by unticking pay by bank
                        // both count as no bank chosen.
                        if  ((cbxBankList.EditValue.ToString().Equals(string.Empty))  
                                                    || (Convert.ToInt32(cbxBankList.EditValue)==(-1)))
                        {
                            UIMessage.ShowMessage("INPUT_DATA_REQUIRED", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            cbxBankList.Focus();

                            SendKeys.Send("F4");

                            return false;
                        }

                        // Whitespace-only account numbers are treated as empty.
                        if (txtAccountNo.Text.Trim().Equals(string.Empty))
                        {
                            UIMessage.ShowMessage("INPUT_DATA_REQUIRED", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtAccountNo.Focus();

                            return false;
                        }
                    }
                     
               
            }
            catch (Exception e)
            {
                Helper.ShowException(e, Name + ".OnValidate()");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the bank/payment/tax row and the insurance flags from the side controls, then
        /// every changed salary row, all inside one transaction. On success it shows a message,
        /// clears DirtyData and reloads the employee so new rows get their stored IDs; it returns
        /// false on an exception or when a row's date falls before the hire date.
        /// </summary>
        public override bool Commit()
        {
            // Never changed below, so the success message is always the SAVEDSUCCESSFULLY one,
            // even after deletions.
            int iStatus = 0;
            // Set when a row's effective date is earlier than the hire date; it selects rollback
            // instead of commit and suppresses the reload.
            bool objFlag = false;
           
            try
            {
                Cursor = Cursors.WaitCursor;
                
                try
                {
                    // Both update procedures and all row saves and deletes below share this
                    // transaction, so a failure in any of them rolls back the lot through the
                    // inner catch.
                    DBEngine.beginTransaction();

                    // Commit bank and payment information
                    DBEngine.exec("HR_BankInfor_Update",
                                        "@EmployeeID", txtEmployeeID.Text,
                                        "@BankID", cbxBankList.EditValue,
                                        "@PaymentID", ckbPaymentByBank.EditValue,
                                        "@AccountNo", txtAccountNo.Text,
                                        "@TaxRegNo", txtTaxNo.Text,
                                        "@IsNonTaxable", ckbNonTaxable.EditValue,
                                        "@LoginID", this.UserID);

                    // Each check box's EditValue is sent as stored, so an unbound or indeterminate
                    // box passes whatever value it holds.
                    DBEngine.exec("HR_EmpInsurance_Update",
                                        "@p_EmployeeID", txtEmployeeID.Text,
                                        "@p_Emp_SocialIns", ckbSocialEmp.EditValue,
                                        "@p_Com_SocialIns", ckbSocialCpn.EditValue,
                                        "@p_Emp_HealthIns", ckbHealthEmp.EditValue,
                                         "@p_Com_HealthIns", ckbHealthCpn.EditValue,
                                        "@p_Emp_Unemployed", ckbJoblessEmp.EditValue,
                                        "@p_Com_Unemployed",ckbJoblessCpn.EditValue,
                                        "@LoginID", this.UserID);

                   

                    // Rows.Count still includes rows marked Deleted, so a history whose rows were
                    // all deleted still reaches the delete calls.
                    if (dtSalaryHistory != null && dtSalaryHistory.Rows.Count > 0)
                    {
                        //Save salary information
                        DataTable dtChanged = dtSalaryHistory.GetChanges();

                        // GetChanges returns a separate table holding only added, modified and
                        // deleted rows, or null when nothing changed; rows added and then deleted
                        // before saving are not in it.
                        if (dtChanged != null && dtChanged.Rows.Count > 0)
                        {
                            
                            foreach (DataRow row in dtChanged.Rows)
                            {
                                if (row.RowState == DataRowState.Deleted)
                                {
                                    // A deleted row has only its Original version; reading the
                                    // column without it throws DeletedRowInaccessibleException.
                                    DBEngine.exec("PR_Sal_Entry_Delete",
                                         "@SalaryHistoryID", row[SalaryHistoryID,
                                                                    DataRowVersion.Original],
                                         "@LoginID", this.UserID);
                                }

                                else
                                {
                                    // Rows lacking a salary or an effective date are skipped
                                    // without a message; after a successful save the reload
                                    // replaces the table, so such rows disappear.
                                    if (row[Salary] ==DBNull.Value || row[SalaryDate]==DBNull.Value)
                                        continue;

                                    //check luong co hieu luc so vs ngay vao lam
                                    if(Convert.ToDateTime(row[SalaryDate])<dtpHireDate)
                                    {
                                        //NgayCoHieuLucPhaiSauNgayVaoLam

                                        UIMessage.ShowMessage("SI001", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        objFlag = true;

                                        // Stops the loop so no later row is sent; with the flag
                                        // set the earlier saves in this transaction are rolled
                                        // back and the grid keeps the user's edits. For example, a
                                        // date one day before the hire date triggers this.
                                        break;
                                    }

                                    
                                    if (row[Salary] == DBNull.Value || row[SalaryDate] == DBNull.Value)
                                        continue;

                                    // A new row carries a null SalaryHistoryID here; existing rows
                                    // send their stored ID.
                                    DBEngine.exec("PR_Sal_Entry_Save",
                                                "@SalaryHistoryID",  row[SalaryHistoryID],
                                                "@EmployeeID",       row["EmployeeID"],
                                                "@SalaryDate",       row[SalaryDate],
                                                "@Salary",           row[Salary],
                                                "@Probation",        row[Probation],
                                                "@SalaryCode",        row[SalaryCode],
                                                "@DecisionNo",        row[DecisionNo],
                                                "@BounsSalary",   row["BounsSalary"],
                                                "@WorkSalary",          row["WorkSalary"],
                                               
                                                "@Note",             row["Note"],
                                                "@LoginID",            this.UserID);
                                }
                            }
                        }
                    }
                    // Bank, insurance and salary rows are committed together, even with no salary
                    // rows; a hire-date refusal undoes them all and keeps the edits.
                    if (objFlag) DBEngine.rollback(); else DBEngine.commit();

                }
                catch (Exception er)
                {
                    // Undoes everything sent so far before the outer catch reports the error and
                    // returns false.
                    DBEngine.rollback();
                    throw er;
                }

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;

                Helper.ShowException(e, Name + ".Commit()");
                return false;
            }
            if (objFlag!=true)
            {
                if (iStatus == 0 || iStatus == 1)
                    UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    UIMessage.ShowMessage("DELETE_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                DirtyData = false;

                // Replaces dtSalaryHistory and rebinds all controls, which also clears the table's
                // pending changes.
                LoadSalaryInformation(txtEmployeeID.Text);
            }
            return !objFlag;
        }

        /// <summary>
        /// Marks the selected saved history rows as deleted after a confirmation; nothing reaches
        /// the database until Commit sends them.
        /// </summary>
        public override bool OnDelete()
        {
            
            if (!base.OnDelete()) 
                return false;
            
            // Pushes any cell still being edited into its DataRow so the selection and row values
            // below are up to date.
            grvSalaryHistory.CloseEditor();
            grvSalaryHistory.UpdateCurrentRow();
            
            try
            {
                Cursor = Cursors.WaitCursor;

                if (dtSalaryHistory != null)
                {
                    if (UIMessage.ShowMessage(3, 
                                        MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        // With cell multi-select, a row appears here once if any of its cells is
                        // selected.
                        int[] rowSelected = grvSalaryHistory.GetSelectedRows();

                        DataRow[] rows = new DataRow[rowSelected.Length];

                        int count=0;
                        foreach (int i in rowSelected)
                        {
                            // Rows without a SalaryHistoryID were added on this form and never
                            // saved, so they are left in place; unused slots at the end of the
                            // array stay null.
                            if (grvSalaryHistory.GetDataRow(i)[SalaryHistoryID] !=DBNull.Value)

                                rows[count++] = grvSalaryHistory.GetDataRow(i);
                        }

                        // Deleting happens in a second pass because each Delete hides the row in
                        // the grid and shifts the row handles the first loop relies on.
                        foreach(DataRow row in rows)
                        {
                            if (row == null)
                                continue;

                            // The row stays in the table as Deleted, so Commit can read its
                            // Original ID and OnReset can bring it back.
                            row.Delete();
                            DirtyData=true;

                        }
                      
                                            
                    }
                }
               

                Cursor = Cursors.Default;
            }

             catch (Exception e)
            {
                grvSalaryHistory.EndUpdate();
                
                Cursor = Cursors.Default;
                
                Helper.ShowException(e, Name + ".OnDelete()");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Does nothing unless there are unsaved changes and the user confirms discarding them.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                if (DirtyData)
                {
                    if (UIMessage.ShowMessage("DISCARD_CONFIRM", 
                                        MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // BeginUpdate/EndUpdate keep the grid from repainting while RejectChanges
                        // restores deleted rows, removes added ones and reverts edited values.
                        grdSalaryHistory.BeginUpdate();
                        dtSalaryHistory.RejectChanges();
                        grdSalaryHistory.EndUpdate();


                        // If no employee has been loaded, dtPaymentInfor is null and this throws;
                        // the catch reports it and returns false.
                        dtPaymentInfor.RejectChanges();
                        // The side controls are bound to dtSalaryHistory, so this discards a
                        // pending bound edit that RejectChanges alone would not undo.
                        cbxBankList.BindingManager.CancelCurrentEdit();
                        ckbHealthCpn.BindingManager.CancelCurrentEdit();
                        
                        DirtyData = false;
                    }
                }

                
            }
            catch(Exception e)
            {
                Helper.ShowException(e, Name + ".OnReset()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends a blank salary row for the current employee; it is saved only by Commit and only
        /// once it has a salary and a date.
        /// </summary>
        public override bool OnAdd()
        {
            if (!base.OnAdd()) 
                return false;


            // Only a null EditValue is refused here.
            if (txtEmployeeID.EditValue == null)
            {
                UIMessage.ShowMessage(2194, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtEmployeeID.Focus();
                return false;
            }

           

            try
            {
                // Clearing the sort lets the grid show rows in table order, so the appended row is
                // not moved among the others.
                grvSalaryHistory.ClearSorting();

                // Column names are passed with their values: the employee ID that Commit sends
                // with the row, and 1 for each of the six insurance flag columns the check boxes
                // bind to.
                CRowUtility.addNewRow(this.dtSalaryHistory,
                                        "EmployeeID", txtEmployeeID.Text,
                                        Emp_HealthInsurance,1,
                                        Emp_SocialInsurance,1,
                                        Emp_UnemployedInsurance,1,
                                        Com_HealthInsurance,1,
                                        Com_SocialInsurance,1,
                                        Com_UnemployedInsurance,1);

                
                ckbPaymentByBank.Focus();
            }
            catch (Exception e)
            {
                Helper.ShowException(e, Name + ".OnAdd()");
                return false;
            }

            return true;

        }
        #endregion

        #region New functions
        /// <summary>
        /// Loads the bank lookup and starts with no bank chosen and pay by bank unticked;
        /// exceptions go up to InitializeData.
        /// </summary>
        private bool InitData()
        {
            try
            {
                
                this.dtBankList = null;
                dtBankList = DBEngine.execReturnDataTable("MD_BankSetting_List");
                // Keying the table on BankID lets the lookup match EditValue to a row.
                dtBankList.PrimaryKey = new DataColumn[] { dtBankList.Columns[BANK_ID] };

                this.cbxBankList.Properties.DataSource = dtBankList;
                // -1 is the no-bank value that OnValidate rejects when paying by bank.
                this.cbxBankList.EditValue = -1;

                this.ckbPaymentByBank.Checked = false;


            }
            catch(Exception e)
            {
                throw e;
            }
            return true;
        }
        /// <summary>
        /// Reloads the salary history first, because every binding below targets the new
        /// dtSalaryHistory instance, then rebinds each side control to one of its columns.
        /// </summary>
        private void LoadSalaryInformation(string employeeID)
        {

            try
            {
                LoadSalaryHistory(employeeID);

                
                this.dtPaymentInfor = null;
                this.dtPaymentInfor =DBEngine.execReturnDataTable("HR_BankInfor_List",
                                                    "@EmployeeID", employeeID);

                // Each control's old binding is cleared first; adding a second binding to the same
                // property throws ArgumentException, and the old one would still point at the
                // replaced table.
                this.cbxBankList.DataBindings.Clear();
                // Simple bindings show the values of the table's current row, so these controls
                // reflect that row rather than dtPaymentInfor, which is loaded above but not
                // bound.
                this.cbxBankList.DataBindings.Add("EditValue", dtSalaryHistory, BANK_ID);
                

                this.txtAccountNo.DataBindings.Clear();
                this.txtAccountNo.DataBindings.Add("Text", dtSalaryHistory, ACCOUNT_NO);

            
                this.ckbPaymentByBank.DataBindings.Clear();
                this.ckbPaymentByBank.DataBindings.Add("EditValue", dtSalaryHistory, "IsATM");

                //Insurance information

                    this.ckbHealthEmp.DataBindings.Clear();
                    this.ckbHealthCpn.DataBindings.Clear();
                    this.ckbJoblessCpn.DataBindings.Clear();
                    this.ckbJoblessEmp.DataBindings.Clear();
                    this.ckbSocialCpn.DataBindings.Clear();
                    this.ckbSocialEmp.DataBindings.Clear();
                    
                     
                    ckbSocialEmp.DataBindings.Add("EditValue", dtSalaryHistory, Emp_SocialInsurance);
                    ckbSocialCpn.DataBindings.Add("EditValue", dtSalaryHistory, Com_SocialInsurance);
                    ckbJoblessEmp.DataBindings.Add("EditValue", dtSalaryHistory, Emp_UnemployedInsurance);
                    ckbJoblessCpn.DataBindings.Add("EditValue", dtSalaryHistory, Com_UnemployedInsurance);
                    ckbHealthEmp.DataBindings.Add("EditValue", dtSalaryHistory, Emp_HealthInsurance);
                    ckbHealthCpn.DataBindings.Add("EditValue", dtSalaryHistory, Com_HealthInsurance);

                // Tax information
                this.txtTaxNo.DataBindings.Clear();
                this.txtTaxNo.DataBindings.Add("Text", dtSalaryHistory, TaxRegNo);

                this.ckbNonTaxable.DataBindings.Clear();
                this.ckbNonTaxable.DataBindings.Add("EditValue", dtSalaryHistory, NonTaxable);
                
                // Loading and binding can raise the change handlers, so the flag is cleared only
                // after all bindings are set.
                DirtyData = false;

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Loads the salary code list used by the grid's code editor, then fetches the employee's
        /// history and hooks change tracking on the new table.
        /// </summary>
        private void LoadSalaryHistory(string employeeID)
        {
            try
            {
                 dtSalaryCodeList= DBEngine.execReturnDataTable("sp_SalaryCodeList", "@LoginID", this.UserID);
                 // Rows.Find in rpeSalaryCode_EditValueChanged needs this key; without it Find
                 // throws MissingPrimaryKeyException.
                 dtSalaryCodeList.PrimaryKey = new DataColumn[] { dtSalaryCodeList.Columns[SalaryCode] };

                 rpeSalaryCode.DataSource = dtSalaryCodeList;
                 rpeSalaryCode.EditValueChanged +=new EventHandler(rpeSalaryCode_EditValueChanged);

                this.dtSalaryHistory = DBEngine.execReturnDataTable("sp_SalaryHistory",
                                        "@EmployeeID", employeeID,"@LoginID",this.UserID);

                this.grdSalaryHistory.DataSource = this.dtSalaryHistory;

                // Handlers are attached to each newly fetched table, so edits in the grid or via
                // bound controls set DirtyData.
                this.dtSalaryHistory.RowChanged += new DataRowChangeEventHandler(dtSalaryHistory_RowChanged);
               
                this.dtSalaryHistory.ColumnChanged += new DataColumnChangeEventHandler(dtSalaryHistory_ColumnChanged);
               
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        

        private void rpeSalaryResponID_EditValueChanged(object sender, EventArgs e)
        {
            DirtyData = true;
           
        }
        /// <summary>
        /// Picking a salary code in the grid copies that code's Salary, NetSalary and NSSalary into
        /// the selected history row and sets its effective date to today. For example, a code whose
        /// list row holds Salary 4500000 sets the cell to 4500000, shown as 4,500,000 by the column
        /// mask.
        /// </summary>
        private void rpeSalaryCode_EditValueChanged(object sender, EventArgs e)
        {
            string id = Convert.ToString(((LookUpEdit)sender).EditValue);

            // A cleared code, or one not in the list, finds no row and copies nothing.
            DataRow drow = dtSalaryCodeList.Rows.Find(id);
            if (drow == null) return;
            // The first selected row is taken as the row being edited; each SetRowCellValue raises
            // ColumnChanged and so sets DirtyData.
            int[] SelectedRow = grvSalaryHistory.GetSelectedRows();
            grvSalaryHistory.SetRowCellValue(SelectedRow[0], Salary, drow[Salary]);
            grvSalaryHistory.SetRowCellValue(SelectedRow[0], NetSalary, drow[NetSalary]);
            grvSalaryHistory.SetRowCellValue(SelectedRow[0], NSSalary, drow[NSSalary]);
            grvSalaryHistory.SetRowCellValue(SelectedRow[0], SalaryDate, DateTime.Now.Date);

        }


        /// <summary>
        /// Any cell or row change in the history table marks the form as having unsaved edits.
        /// </summary>
        private void dtSalaryHistory_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }

        private void dtSalaryHistory_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }

        private void dtInsurance_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }

        private void dtInsurance_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }

        private void dtPaymentInfor_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }

        private void dtPaymentInfor_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }

        /// <summary>
        /// F3 opens the employee picker modally and loads the chosen employee; the result is read
        /// as a string array of ID then full name. The hire date is not fetched on this path.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    
                    EmployeeIDList objEmp = new EmployeeIDList();
                    object obj;
                    OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out obj);
                    this.txtEmployeeID.Text = ((string[])obj)[0];
                    this.txtFullName.Text = ((string[])obj)[1];

                    LoadSalaryInformation(txtEmployeeID.Text);

                }
                catch (Exception ex)
                {
                    Helper.ShowException(ex, this.Name, "txtEmployeeID_KeyUp");
                }

            }
        }

        /// <summary>
        /// Looks up the typed ID, fills in the full name and hire date, and reloads all data for
        /// that employee, replacing the table and dropping any unsaved edits. An empty box does
        /// nothing.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, EventArgs e)
        {
            if (!this.txtEmployeeID.Text.Trim().Equals(""))
            {
                //check employee exist
                DataTable dtEmp = DBEngine.execReturnDataTable("sp_hr_get_fullname", "@EmployeeID", this.txtEmployeeID.Text
                                ,"@LoginID",UserID);
                if (dtEmp != null && dtEmp.Rows.Count > 0)
                {
                    this.txtFullName.Text = dtEmp.Rows[0][0].ToString();

                    // The HireDate column feeds the effective-date check in Commit.
                    dtpHireDate = Convert.ToDateTime(dtEmp.Rows[0][hiredate]);
                    LoadSalaryInformation(txtEmployeeID.Text);
                    
                }
                else
                {
                    // For an unknown ID the name is cleared and focus returned to the box; the
                    // previously loaded history stays on screen.
                    this.txtFullName.Text = "";

                    txtEmployeeID.SelectAll();
                    txtEmployeeID.Focus();

                }
            }
        }

        /// <summary>
        /// Bank and account fields are editable only while pay by bank is ticked; unticking resets
        /// the bank to -1 but keeps the account text.
        /// </summary>
        private void ckbPaymentByBank_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbPaymentByBank.Checked)
            {
                cbxBankList.Enabled = true;
                txtAccountNo.Enabled = true;
            }
            else
            {
                cbxBankList.EditValue = -1;
                cbxBankList.Enabled = false;
                txtAccountNo.Enabled = false;
            }
        }

        private void btnPrintIns_Click(object sender, EventArgs e)
        {
            // The focused row's history ID picks the record to print. No focused row, or a new
            // row not yet saved, gives 0, and nothing is printed.
            DataRow focusedRow = grvSalaryHistory.GetDataRow(grvSalaryHistory.FocusedRowHandle);
            int salHistoryID = focusedRow == null || focusedRow.IsNull(SalaryHistoryID) ? 0 : Convert.ToInt32(focusedRow[SalaryHistoryID]);

            if (salHistoryID != 0)
            {
                // The history ID is passed as the report's only parameter. btnUpsala, which the
                // designer leaves hidden, raises this handler.
                string reportname = "LabourContractNVVP_INS.rpt";

                object[] prams = new object[] { "@salaryhistoryid", salHistoryID };

                SReport report = new SReport();
                report.ReportName = reportname;
                report.Parameters = prams;

                object objReturn = null;
                OpenObject("TALTETRA.Report", "CReportView", true, report, out objReturn);
            }
        }

        /// <summary>
        /// Moving focus to the grid as the pointer reaches Save makes a bound text box lose focus,
        /// which validates it and writes its value back to the table before Save is clicked.
        /// </summary>
        private void btnFWSave_MouseEnter(object sender, EventArgs e)
        {
            grdSalaryHistory.Focus();
            grdSalaryHistory.Refresh();
        }
        #endregion

        /// <summary>
        /// Shared by the jobless employee and non-taxable check boxes; it does nothing.
        /// </summary>
        private void ckbJoblessEmp_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as the F3 path in txtEmployeeID_KeyUp: pick an employee and load the data, without
        /// fetching the hire date.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                EmployeeIDList objEmp = new EmployeeIDList();
                object obj;
                OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out obj);
                this.txtEmployeeID.Text = ((string[])obj)[0];
                this.txtFullName.Text = ((string[])obj)[1];

                LoadSalaryInformation(txtEmployeeID.Text);

            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name, "txtEmployeeID_KeyUp");
            }
        }

        private void txtEmployeeID_EditValueChanged(object sender, EventArgs e)
        {

        }

}
}

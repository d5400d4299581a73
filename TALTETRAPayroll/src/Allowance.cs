/*
 * Lets a user give an allowance to a batch of employees and then save or discard those
 * assignments. InitializeData loads the department, section, group, allowance-setting and employee
 * lists, plus the current employee-allowance table that the grid shows. The user picks an
 * allowance and a scope, which is either the cascading department, section and group combos or a
 * single employee ID. Apply then copies the allowance setting into a new grid row for every
 * matching employee who does not already have it. Grid edits, adds and deletes stay in the
 * DataTable and mark the form dirty until Commit sends them to the database in one transaction, or
 * OnReset rejects them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using TALTETRA.Component;
using TALTETRA.Component.Framework.Base;
using TALTETRA.Component.Framework;
using TALTETRA.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace TALTETRA.Payroll
{
    /// <summary>
    /// Form for assigning allowances to employees.
    /// </summary>
    public class Allowance : TALTETRA.Component.Framework.CCommonForm
    {
        #region Constant

        /// <summary>
        /// Column names that are used as strings in more than one place.
        /// </summary>
        private const string AllowanceID	= "AllowanceID";        
        private const string ReceiveAmount	= "ReceiveAmount";		
        /// <summary>
        /// Used as the ID of the "(All)" rows in the section and group lists, and as the "no
        /// employee" value in getAppliedList's filter.
        /// </summary>
        private const string NAG_ONE        = "-1";
        /// <summary>
        /// Display text of the "(All)" row added to each lookup list.
        /// </summary>
        private const string NONE           = "(All)";
        private const string DepartmentID   = "DepartmentID";
        private const string SectionID      = "SectionID";

        #endregion

        #region DataMember

        /// <summary>
        /// Lookup tables and views for the three "Apply for" combos. Each table gets one extra
        /// "(All)" row in loadDataTables.
        /// </summary>
        System.Data.DataTable       m_dtDepartment		        = null;
        System.Data.DataView        m_dvDepartment		        = null;
        System.Data.DataTable       m_dtSection			        = null;
        System.Data.DataView        m_dvSection			        = null;
        System.Data.DataTable       m_dtGroup			        = null;
        System.Data.DataView        m_dvGroup			        = null;
        /// <summary>
        /// Source of the grid. It keeps pending adds, edits and deletes until Commit accepts them
        /// or OnReset rejects them.
        /// </summary>
        System.Data.DataTable       m_dtEmployeeAllowance	    = null;
        /// <summary>
        /// Every employee that getAppliedList filters. It must hold DepartmentID, SectionID,
        /// GroupID, EmployeeID, EmployeeStatusID, TerminateDate and FullName.
        /// </summary>
        System.Data.DataTable       m_dtEmployee;
        /// <summary>
        /// Allowance settings shown in cbxAllowanceSettingList. Their columns are copied into each
        /// new employee-allowance row.
        /// </summary>
        private System.Data.DataTable dtAllowanceSettingList	    = null;

        #endregion

        #region Windows Form Controls

        private System.Windows.Forms.GroupBox                   groupBox3;
        private System.Windows.Forms.GroupBox                   groupBox1;
        private DevExpress.XtraEditors.TextEdit                 txtAmount;
        private DevExpress.XtraEditors.TextEdit                 txtFormulaDesc;
        private DevExpress.XtraEditors.TextEdit                 txtAllowanceName;
        private DevExpress.XtraEditors.LookUpEdit               cbxAllowanceSettingList;
        private System.Windows.Forms.Label                      lblAmount;
        private System.Windows.Forms.Label                      lblAllowanceCode;
        private DevExpress.XtraEditors.SimpleButton             btnApply;
        private System.Windows.Forms.GroupBox                   grbApplyFor;
        private DevExpress.XtraEditors.TextEdit                 txtEmployeeID;
        private DevExpress.XtraEditors.TextEdit                 txtFullName;
        private System.Windows.Forms.Label                      lblEmployeeID;
        private System.Windows.Forms.Label                      lblGroup;
        private System.Windows.Forms.Label                      lblSection;
        private System.Windows.Forms.Label                      lblDepartment;
        private DevExpress.XtraEditors.LookUpEdit               cbxSection;
        private DevExpress.XtraEditors.LookUpEdit               cbxGroup;
        private DevExpress.XtraEditors.LookUpEdit               cbxDepartment;
        private System.Windows.Forms.Label                      lblFormula;
        private System.Windows.Forms.Label                      lblAllowancename;
        private DevExpress.XtraEditors.CheckEdit                ckbTaxable;
        private DevExpress.XtraEditors.CheckEdit                ckbForSalary;
        private DevExpress.XtraGrid.GridControl                 grdEmployeeAllowanceList;
        private DevExpress.XtraGrid.Views.Grid.GridView         grvAllowanceList;
        private DevExpress.XtraGrid.Columns.GridColumn          colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn          colAllowanceCode;
        private DevExpress.XtraGrid.Columns.GridColumn          colAllowanceName;
        private DevExpress.XtraGrid.Columns.GridColumn          colTaxable;
        private DevExpress.XtraGrid.Columns.GridColumn          colCustomize;
        private DevExpress.XtraGrid.Columns.GridColumn          colDefaultAmount;
        private DevExpress.XtraGrid.Columns.GridColumn          colReceiveAmount;
        private DevExpress.XtraGrid.Columns.GridColumn          colForSalary;
        private DevExpress.XtraGrid.Columns.GridColumn          colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn          colFormulaExplain;
        private DevExpress.XtraGrid.Columns.GridColumn          colEmployeeID;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpeRecieveAmount;
        private System.ComponentModel.IContainer                components = null;  

        #endregion

        #region Constructor

        public Allowance()
        {
            InitializeComponent();
            // Default Setting
            System.Windows.Forms.Control.ControlCollection ctrs = this.Controls;
            TALTETRA.Component.UIMessage.LoadLableName( ref ctrs);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Tables must be loaded before initValue runs. Setting the department combo fires
        /// cbxDepartment_EditValueChanged, which filters m_dtSection. Returns false after reporting
        /// any load error.
        /// </summary>
        public override bool InitializeData ( )
        {
            try
            {
                loadDataTables();
                initValue();

            }
            catch(Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".InitializeData()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// -1 is the ID of each "(All)" row, so this selects "all" for every level.
        /// </summary>
        protected void initValue()
        {
            // Init apply for combobox
            cbxDepartment.EditValue	    = -1;
            cbxSection.EditValue        = -1;
            cbxGroup.EditValue 			= -1;
        }

        public override void SetData(object objParam)
        {
            try
            {
                // The caller passes the window title; a null parameter throws and is reported.
                this.Text = objParam.ToString();			
            }
            catch(Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".SetData()");
            }
        }

        #endregion

        #region Private Method
        
        private void loadDataTables()
        {
            try
            {
                /////////////////////////////////////////////////
                // Department
                /////////////////////////////////////////////////
                System.Data.DataColumn [] key = new System.Data.DataColumn[1];
                m_dtDepartment	= new DataTable();
                // A "(All)" row with ID -1 is added to each lookup list, so choosing "all" puts -1
                // into EditValue, which getAppliedList treats as "no filter".
                m_dtDepartment	= base.DBEngine.execReturnDataTable("Gen_Department_List",new object[]{"@LoginID",this.UserID});
                DataRow newRow	= m_dtDepartment.NewRow();
                newRow[DepartmentID]	= -1;
                newRow["DepartmentName"] = NONE;
                m_dtDepartment.Rows.Add(newRow);
                // The "(All)" row has no DepartmentCode. A DataView sorts DBNull before other
                // values, so it comes first in the ascending list.
                m_dtDepartment.DefaultView.Sort		= "[DepartmentCode] ASC";
                key[0]=m_dtDepartment.Columns[DepartmentID];
                // The primary key lets Rows.Find work on department IDs. Its -1 row must not
                // collide with a real department ID.
                m_dtDepartment.PrimaryKey=key;
                // Only the DefaultView is kept, so the sort set above applies to this view.
                m_dvDepartment = new DataView();
                m_dvDepartment = m_dtDepartment.DefaultView;

                /////////////////////////////////////////////////
                // Section
                /////////////////////////////////////////////////
                m_dtSection=base.DBEngine.execReturnDataTable("Gen_Section_List",new object[]{"@LoginID",this.UserID});
                // The same "(All)" row is added for sections, this time using the string form of
                // -1.
                newRow						= m_dtSection.NewRow();
                newRow[SectionID]			= NAG_ONE;
                newRow["SectionName"] 		= NONE;
                m_dtSection.Rows.Add(newRow);
                m_dtSection.DefaultView.Sort		= "[SectionName] ASC";
                m_dvSection = m_dtSection.DefaultView;				

                /////////////////////////////////////////////////
                // Group
                /////////////////////////////////////////////////
                m_dtGroup=base.DBEngine.execReturnDataTable("Gen_Group_List",new object[]{"@LoginID",this.UserID});
                newRow						= m_dtGroup.NewRow();
                newRow["GroupID"]			= NAG_ONE;
                newRow["GroupName"] 		= NONE;
                m_dtGroup.Rows.Add(newRow);
                m_dtGroup.DefaultView.Sort		= "[GroupName] ASC";
                m_dvGroup = m_dtGroup.DefaultView;
				
                /////////////////////////////////////////////////
                // Allowance
                /////////////////////////////////////////////////
                dtAllowanceSettingList	= base.DBEngine.execReturnDataTable("PR_AllowanceSetting_List",new object[]{"@LoginID",this.UserID});

                // The allowance list comes from its own procedure and gets no "(All)" row, so an
                // empty EditValue means nothing is chosen.
                cbxAllowanceSettingList.Properties.DataSource        = dtAllowanceSettingList;
				
                // The key on AllowanceID is what Rows.Find uses in
                // cbxAllowanceSettingList_EditValueChanged.
                dtAllowanceSettingList.PrimaryKey = new DataColumn[] { dtAllowanceSettingList.Columns[AllowanceID] };
				
                /////////////////////////////////////////////////
                // Additional
                /////////////////////////////////////////////////
                cbxDepartment.Properties.DataSource = m_dtDepartment;
                cbxSection.Properties.DataSource    = m_dvSection;
                cbxGroup.Properties.DataSource      = m_dvGroup;
				
                // Unlike the other lists, this procedure takes no @LoginID, and its rows feed only
                // getAppliedList.
                m_dtEmployee = base.DBEngine.execReturnDataTable("Employee_List_Code_WithStatus");
                // The EmployeeID key rejects duplicate employees returned by the procedure.
                m_dtEmployee.PrimaryKey	= new DataColumn[]{m_dtEmployee.Columns["EmployeeID"]};
                // Create event
                loadEmployeeAllowanceData();			
            }
            catch(Exception ex)
            {
                // Errors are passed up to InitializeData, which reports them and returns false.
                throw ex;
            }
        }

        /// <summary>
        /// Always returns true when it does not throw. Errors pass up to loadDataTables.
        /// </summary>
        private bool loadEmployeeAllowanceData()
        {
            try
            {
                // Load employee alloance list
                m_dtEmployeeAllowance	= base.DBEngine.execReturnDataTable("PR_EmployeeAllowance_List",new object[]{"@LoginID",this.UserID});
                // Rebinding here means the grid shows the table whose events are hooked just
                // below.
                this.grdEmployeeAllowanceList.DataSource = this.m_dtEmployeeAllowance;

                // Handlers are attached after the table is loaded, so the initial fill does not
                // mark the form dirty. Any edit, add or delete afterwards sets DirtyData.
                m_dtEmployeeAllowance.RowChanged			+= new DataRowChangeEventHandler(m_dtEmployeeAllowance_RowChanged);
                m_dtEmployeeAllowance.ColumnChanged		+= new DataColumnChangeEventHandler(m_dtEmployeeAllowance_ColumnChanged);
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Fires for each cell change, including changes typed into the grid, before the row is
        /// ended.
        /// </summary>
        private void m_dtEmployeeAllowance_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.DirtyData = true;
        }

        /// <summary>
        /// Fires on row add, delete and end of edit, so quick adds and deletes also mark the form
        /// dirty.
        /// </summary>
        private void m_dtEmployeeAllowance_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.DirtyData = true;
        }

        /// <summary>
        /// Resolves the typed ID to a full name when the field loses focus. getAppliedList uses a
        /// filled name as the sign that one employee is targeted, so an ID with no match clears the
        /// name, and Apply then falls back to the combo filters.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, System.EventArgs e)
        {
            if(!this.txtEmployeeID.Text.Trim().Equals(""))
            {
                DataTable dt = base.DBEngine.execReturnDataTable("sp_hr_get_fullname",
                    new object[]{"@EmployeeID",this.txtEmployeeID.Text,"@LoginID",this.UserID});
                if( dt != null && dt.Rows.Count > 0 )
                {
                    // Only the first column of the first row is read as the name.
                    this.txtFullName.Text = dt.Rows[0][0].ToString();
                    // Selecting one employee resets department, section and group to "(All)" so
                    // those filters do not exclude that employee.
                    initValue();
                }
                else
                {
                    this.txtFullName.Text ="";
                    // The text is selected and focus returned, so the user can retype an ID that
                    // was not found.
                    this.txtEmployeeID.SelectAll();
                    this.txtEmployeeID.Focus();
                }
            }
            else
                this.txtFullName.Text = "";
        }

        /// <summary>
        /// F3 opens the employee picker, in the same way as a double-click on the field.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                try
                {
                    Object ReturnObject;
                    TALTETRA.CommonForm.EmployeeIDList objFillter = new TALTETRA.CommonForm.EmployeeIDList();

                    // Opens the picker by namespace and class name through the framework. Its
                    // result comes back in ReturnObject.
                    base.OpenObject.Invoke("TALTETRA.CommonForm","EmployeeIDList",true, null, out ReturnObject);
                    this.txtEmployeeID.Text = ((string[])ReturnObject)[0];
                    this.txtFullName.Text	= ((string[])ReturnObject)[1];							
                    // The picker is expected to return a string array of [ID, full name]; a
                    // cancelled picker or a different type throws and goes to the catch.
                    initValue();
                }
                catch(Exception ex)
                {
                    TALTETRA.Component.Helper.ShowException(ex,this.Name,"txtEmployeeID_KeyUp");						
                }	
            }
        }

        /// <summary>
        /// Fills the read-only detail fields from the chosen setting. It runs on every selection
        /// change, including the first one.
        /// </summary>
        private void cbxAllowanceSettingList_EditValueChanged(object sender, System.EventArgs e)
        {
            if(dtAllowanceSettingList != null && dtAllowanceSettingList.Rows.Count > 0 && cbxAllowanceSettingList.EditValue != null)
            {
                // EditValue is the AllowanceID, since ValueMember is "AllowanceID", so Find
                // searches the key set in loadDataTables.
                string code     = cbxAllowanceSettingList.EditValue.ToString();
                DataRow row     = dtAllowanceSettingList.Rows.Find(code);

                this.txtAllowanceName.EditValue	= row["Description"].ToString();
                // The default amount is copied as text into the editable amount box.
                // QuickAddAllowance reads this box, not DefaultAmount, so a changed value applies
                // to the whole batch.
                this.txtAmount.EditValue		= row["DefaultAmount"].ToString();
                this.txtFormulaDesc.EditValue	= row["FormulaExplain"].ToString();
                // The check boxes take the raw column values; a DBNull shows as unchecked through
                // the editors' NullStyle.
                this.ckbForSalary.EditValue		= row["ForSalary"];
                this.ckbTaxable.EditValue		= row["Taxable"];
            }
        }

        /// <summary>
        /// Apply only adds rows to the grid table; nothing reaches the database until Commit.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            // Without a selected allowance, rowSelect in QuickAddAllowance would be null and the
            // copy would fail.
            if(!this.applyValidation())
                return;

            this.QuickAddAllowance();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Only the allowance is checked. With all three combos on "(All)" and no employee, Apply
        /// targets every employee who passes the status clause.
        /// </summary>
        private bool applyValidation()
        {
            if(cbxAllowanceSettingList.EditValue == null)
            {
                TALTETRA.Component.UIMessage.ShowMessage("ALLOWANCE_CODE_EMPTY",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                cbxAllowanceSettingList.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the m_dtEmployee rows that match the current scope. Returns an empty array when
        /// none match, and null after reporting a filter error.
        /// </summary>
        private DataRow [] getAppliedList( )
        {
            // Build the list of employees to apply to
            string tempEmpID	= NAG_ONE;
            // The name box, not the ID box, decides whether one employee is targeted, because the
            // name is filled only after the ID has been resolved or picked.
            if(this.txtFullName.Text.Trim().Equals(""))
                tempEmpID	= NAG_ONE;
            else
                tempEmpID	= this.txtEmployeeID.Text;
            // Single quotes are doubled because the employee ID is placed inside quotes in the
            // Select filter; an unescaped quote would end the literal and make the expression fail
            // to parse.
            tempEmpID = tempEmpID.Replace("'", "''");
            try
            {
                DataRow [] allAppliedList = null;
                // Each pair of placeholders lets a criterion switch itself off: when a combo holds
                // -1, "-1=-1" is true and that level matches every employee, so an untouched combo
                // means "all". The last clause keeps employees whose status is not 20, plus those
                // with status 20 whose TerminateDate is today or later.
                string filterExpression = string.Format(
                    "(DepartmentID = {0} or -1={1}) and (SectionID = {2} or -1={3}) and (GroupID = {4} or -1={5}) and (EmployeeID = '{6}' or '-1'='{7}') and (EmployeeStatusID <> 20 or TerminateDate >= #{8}#)",
                    cbxDepartment.EditValue,cbxDepartment.EditValue,cbxSection.EditValue,cbxSection.EditValue,cbxGroup.EditValue,cbxGroup.EditValue,tempEmpID,tempEmpID,DateTime.Now.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
				
                // Example: department 3, section and group -1, no employee gives "(DepartmentID =
                // 3 or -1=3) and (SectionID = -1 or -1=-1) and (GroupID = -1 or -1=-1) and
                // (EmployeeID = '-1' or '-1'='-1') and ...", so only department 3 is limited. The
                // date uses invariant MM/dd/yyyy because #...# literals in DataTable expressions
                // are parsed that way.
                allAppliedList = m_dtEmployee.Select(filterExpression);
                return allAppliedList;
            }
            catch(Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex,this.Name + ".getAppliedList()");
                return null;
            }
        }

        #endregion

        #region Overide VCT-Custom Buttons

        #region OnExport

        /// <summary>
        /// Hands the grid view to the shared export dialog and waits for it to close.
        /// </summary>
        public override bool OnExport ()
        {
            try
            {
                // Exporting the view, not the table, means the dialog gets the grid's columns and
                // rows.
                ExportData objExport = new ExportData(this.grvAllowanceList);
                objExport.ShowDialog();
            }
            catch(Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex,this.Name + ".OnExport()");
                return false;
            }
            return true;
        }

        #endregion

        #region OnReset

        /// <summary>
        /// Does nothing when there are no pending changes, and returns true in every case except an
        /// exception.
        /// </summary>
        public override bool OnReset ()
        {
            try
            {
                if(this.DirtyData)
                {
                    // Changes are discarded only when the user confirms with OK; Cancel keeps them
                    // and the dirty flag.
                    if(TALTETRA.Component.UIMessage.ShowMessage("CLOSE_SCREEN",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // RejectChanges restores every added, edited or deleted row to its last
                        // accepted state, which is the state at the last load or save.
                        this.m_dtEmployeeAllowance.RejectChanges();
                        this.DirtyData = false;
                    }
                }
            }
            catch(Exception)
            {
                MessageBox.Show(this.Name + ".OnReset");
                return false;
            }
            return true;
        }

        #endregion

        #region Commit

        /// <summary>
        /// Saves pending grid changes in one database transaction. Returns false after rolling back
        /// and reporting any error.
        /// </summary>
        public override bool Commit()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;													
                try
                {
                    // The open grid editor is closed and the current row is pushed into the
                    // DataTable first; otherwise a value still being typed would not be part of
                    // the change set.
                    this.grvAllowanceList.CloseEditor();
                    this.grvAllowanceList.UpdateCurrentRow();
                    // Grid repainting is suspended while rows are read. Both the success path and
                    // the inner catch call EndUpdate to match this call.
                    this.grvAllowanceList.BeginUpdate();

                    // Every delete and insert below runs in this transaction, so a failure on any
                    // row undoes the rows sent before it.
                    this.DBEngine.beginTransaction();

                    // Only added, deleted and modified rows are sent. Deleted rows give their keys
                    // from the Original version, because a deleted DataRow's current values cannot
                    // be read.
                    DataRow[] rows = this.m_dtEmployeeAllowance.Select("", null, DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent);

                    // A row added and then deleted before saving is detached from the table, so it
                    // is not selected and nothing is sent for it.
                    if(rows != null)
                    {
                        for(int i=0; i<rows.Length; i++)
                        {
                            // Handle Delete record
                            if(rows[i].RowState == DataRowState.Deleted)
                            {
                                // The key is EmployeeID and AllowanceID; UserID is passed as
                                // @LoginID with each call.
                                this.DBEngine.exec("PR_EmployeeAllowance_Delete", new object [] {
                                                                                                    "@EmployeeID"	,rows[i]["EmployeeID"			,DataRowVersion.Original],
                                                                                                    "@LoginID"		,this.UserID,
                                                                                                    "@AllowanceID"	,rows[i][AllowanceID		,DataRowVersion.Original]});
                            }

                            // Handle insert/update record
                            if(rows[i].RowState == DataRowState.Added || rows[i].RowState == DataRowState.Modified)
                            {
                                // Added and modified rows both call the same insert procedure, so
                                // whatever it does with an existing row decides whether an edited
                                // amount is saved.
                                this.DBEngine.exec("PR_EmployeeAllowance_Insert", new object [] {
                                                                                                    "@EmployeeID"	,rows[i]["EmployeeID"],
                                                                                                    "@LoginID"		,this.UserID,
                                                                                                    "@ReceiveAmount",rows[i][ReceiveAmount],
                                                                                                    "@AllowanceID"	,rows[i][AllowanceID]});
                            }
                        }
                    }

                    // Report message compeletedd
                    TALTETRA.Component.UIMessage.ShowMessage("SAVEDSUCCESSFULLY",MessageBoxButtons.OK,MessageBoxIcon.Information);							
                    // The success message is shown before commit. If commit throws, the catch
                    // rolls back and reports the error after the user has already seen the success
                    // message.
                    this.DBEngine.commit();
                    // AcceptChanges runs only after a successful commit, so that after a rollback
                    // the pending changes stay in the table and can be saved again.
                    this.m_dtEmployeeAllowance.AcceptChanges();
                    this.grvAllowanceList.EndUpdate();
                }					
                catch(Exception ex)
                {
                    // On failure the grid is unfrozen and the transaction rolled back. The
                    // exception is then rethrown, so the outer catch resets the cursor and reports
                    // it.
                    this.grvAllowanceList.EndUpdate();
                    this.DBEngine.rollback();
                    throw ex;
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch(Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                TALTETRA.Component.Helper.ShowException(ex,this.Name + ".Commit()");
                return false;
            }
            return true;
        }

        #endregion

        #region Delete
        /// <summary>
        /// Only marks the selected grid rows as deleted in the DataTable. The database delete
        /// happens in Commit, and OnReset can still restore the rows.
        /// </summary>
        public override bool OnDelete()
        {
            // The base class can refuse the delete, and then nothing is changed.
            if(base.OnDelete() == false)
                return false;

            // Ends any edit in progress, so the selected rows' current values are used for the
            // lookups below.
            this.grvAllowanceList.CloseEditor();
            this.grvAllowanceList.UpdateCurrentRow();
			
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;					
				
                if(m_dtEmployeeAllowance != null )
                {
                    if(TALTETRA.Component.UIMessage.ShowMessage("Deleting",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Get selected rows					
                        int [] iRowArr					= this.grvAllowanceList.GetSelectedRows();						
						
                        //Create DatRows
                        DataRow[] drows		= new DataRow[iRowArr.Length];
                        int iDrow = 0;						

                        // A composite key of EmployeeID and AllowanceID is set here so that
                        // Rows.Find can match a grid row to its table row. QuickAddAllowance keeps
                        // at most one row for each pair, so the key stays unique.
                        this.m_dtEmployeeAllowance.PrimaryKey = new DataColumn[]{m_dtEmployeeAllowance.Columns["EmployeeID"], m_dtEmployeeAllowance.Columns[AllowanceID]};
                        // All rows are found first and deleted afterwards. Deleting during the
                        // lookup could move the grid's row handles, so later indexes would point
                        // at different rows.
                        foreach(int index in iRowArr)								
                        {
                            // GetDataRow reads the two key values of the grid row. Find then
                            // returns the matching DataRow from the table.
                            drows[iDrow++] = this.m_dtEmployeeAllowance.Rows.Find(
                                new object[]{this.grvAllowanceList.GetDataRow(index)["EmployeeID"], this.grvAllowanceList.GetDataRow(index)[AllowanceID]});
                        }
						
                        // Quick Delete those rows.
                        foreach(DataRow Drow in drows)
                        {
                            // A row loaded from the database becomes Deleted and is kept for
                            // Commit. A row added since the last save is removed at once.
                            Drow.Delete();
                            this.DirtyData = true;
                        }

                    }
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch(Exception ex)
            {
                this.grvAllowanceList.EndUpdate();
                base.DBEngine.rollback();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                TALTETRA.Component.Helper.ShowException(ex,this.Name + ".OnDelete()");
                return false;
            }
            return true;														
        }
        #endregion

        #region QuickAddAdjustment

        /// <summary>
        /// Adds one row of the selected allowance for each employee in scope. It skips employees
        /// who already have it and shows one warning if any were skipped.
        /// </summary>
        private void QuickAddAllowance()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // This reads the full setting row for the selected AllowanceID; its columns are
                // copied into every new row.
                DataRowView rowSelect = (DataRowView)this.cbxAllowanceSettingList.Properties.GetDataSourceRowByKeyValue(cbxAllowanceSettingList.EditValue);

                DataTable dt = this.m_dtEmployeeAllowance;
                bool IsAccept = true;
                bool isDuplicated = false;

                // A null result from a failed filter makes the foreach throw, and the catch below
                // reports it; an empty result adds nothing.
                DataRow[] appliedList = getAppliedList();
                foreach(DataRow empRow in appliedList)
                {
                    // Each employee is checked against the whole table, so the work grows with
                    // employees times existing rows.
                    foreach(DataRow row in dt.Rows)
                    {
                        // Rows already marked for deletion are skipped. If an allowance is removed
                        // and then applied again, it is added as a new row instead of being
                        // reported as a duplicate.
                        if(row.RowState != DataRowState.Deleted														
                            && row["EmployeeID"].ToString() == empRow["EmployeeID"].ToString()						
                            && row[AllowanceID].ToString() == rowSelect[AllowanceID].ToString())
                        {
                            isDuplicated	= true;
                            IsAccept	= false;
                            break;
                        }
                    }

                    // IsAccept is reset before continuing so the next employee starts out
                    // accepted. isDuplicated is left set, so a single warning covers the whole
                    // batch.
                    if(IsAccept == false)
                    {
                        IsAccept = true;
                        continue;
                    }

                    DataRow newRow = this.m_dtEmployeeAllowance.NewRow();
                    newRow["EmployeeID"]			= empRow["EmployeeID"];
                    newRow["FullName"]				= empRow["FullName"];
                    newRow[AllowanceID]				= rowSelect[AllowanceID];
                    newRow["AllowanceCode"]			= rowSelect["AllowanceCode"];
                    newRow["AllowanceName"]			= rowSelect["AllowanceName"];
                    newRow["Taxable"]				= rowSelect["Taxable"];
                    newRow["Customize"]				= rowSelect["Customize"];
                    newRow["DefaultAmount"]			= rowSelect["DefaultAmount"];
                    newRow[ReceiveAmount]			= Convert.ToDouble(this.txtAmount.EditValue);
                    newRow["ForSalary"]				= rowSelect["ForSalary"];
                    newRow["AllowanceRuleID"]		= rowSelect["AllowanceRuleID"];
                    newRow["Description"]			= rowSelect["Description"];
                    newRow["FormulaExplain"]		= rowSelect["FormulaExplain"];
                    // Adding the row fires RowChanged, which marks the form dirty.
                    this.m_dtEmployeeAllowance.Rows.Add(newRow);
                }

                if(isDuplicated) TALTETRA.Component.UIMessage.ShowMessage("DuplicatedRecord",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch(Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                TALTETRA.Component.Helper.ShowException(ex,this.Name + "QuickAddAdjustment()");
            }						
        }

        #endregion

        #endregion

        /// <summary>
        /// Keeps the section list in step with the chosen department. Example: department 5 gives
        /// "DepartmentID = '5' or '5' = '-1' or SectionID = '-1'", so department 5's sections and
        /// the "(All)" row remain.
        /// </summary>
        private void cbxDepartment_EditValueChanged(object sender, System.EventArgs e)
        {
            // The section list is narrowed to the chosen department. With -1 the filter keeps all
            // sections; the "(All)" row is always kept.
            string filterExpression = string.Format("DepartmentID = '{0}' or '{0}' = '-1' or SectionID = '-1'",cbxDepartment.EditValue);
            m_dtSection.DefaultView.RowFilter		= filterExpression;			
            // Moving the section back to "(All)" also re-filters the groups through
            // cbxSection_EditValueChanged whenever the section value actually changes.
            cbxSection.EditValue        = -1;

            // Choosing a real department clears the single-employee selection so the two ways of
            // selecting do not mix.
            if(cbxDepartment.EditValue.ToString() != "-1")
            {
                this.txtEmployeeID.Text		= "";
                this.txtFullName.Text		= "";
            }			
        }

        /// <summary>
        /// Example: section 7 gives "SectionID = '7' or '7' = '-1' or GroupID = '-1'". With -1, the
        /// second clause is true for every group.
        /// </summary>
        private void cbxSection_EditValueChanged(object sender, System.EventArgs e)
        {
            // The group list is narrowed to the chosen section, in the same way as sections are
            // narrowed by department.
            string filterExpression = string.Format("SectionID = '{0}' or '{0}' = '-1' or GroupID = '-1'",cbxSection.EditValue);
            this.m_dtGroup.DefaultView.RowFilter = filterExpression;			
        }
        /// <summary>
        /// Double-clicking opens the same employee picker as F3 and applies its result in the same
        /// way.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                Object ReturnObject;
                TALTETRA.CommonForm.EmployeeIDList objFillter = new TALTETRA.CommonForm.EmployeeIDList();

                base.OpenObject.Invoke("TALTETRA.CommonForm","EmployeeIDList",true, null, out ReturnObject);
                this.txtEmployeeID.Text = ((string[])ReturnObject)[0];
                this.txtFullName.Text	= ((string[])ReturnObject)[1];							
                // The combos go back to "(All)", so only the picked employee's row is matched by
                // getAppliedList.
                initValue();
            }
            catch(Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex,this.Name,"txtEmployeeID_KeyUp");						
            }
        }
        /// <summary>
        /// Disposes the designer's component container, then the base form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbTaxable = new DevExpress.XtraEditors.CheckEdit();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.ckbForSalary = new DevExpress.XtraEditors.CheckEdit();
            this.txtFormulaDesc = new DevExpress.XtraEditors.TextEdit();
            this.txtAllowanceName = new DevExpress.XtraEditors.TextEdit();
            this.cbxAllowanceSettingList = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblFormula = new System.Windows.Forms.Label();
            this.lblAllowancename = new System.Windows.Forms.Label();
            this.lblAllowanceCode = new System.Windows.Forms.Label();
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
            this.grdEmployeeAllowanceList = new DevExpress.XtraGrid.GridControl();
            this.grvAllowanceList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowanceCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowanceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDefaultAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiveAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeRecieveAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colForSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormulaExplain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmployeeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbTaxable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbForSalary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormulaDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowanceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAllowanceSettingList.Properties)).BeginInit();
            this.grbApplyFor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmployeeAllowanceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAllowanceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeRecieveAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Location = new System.Drawing.Point(0, 510);
            this.pnlFWCommand.Size = new System.Drawing.Size(869, 38);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.Location = new System.Drawing.Point(84, 7);
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.Location = new System.Drawing.Point(4, 7);
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWAdd
            // 
            this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.Location = new System.Drawing.Point(3, 7);
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            // 
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(718, 0);
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // lblFWDecorateingLine
            // 
            this.lblFWDecorateingLine.Location = new System.Drawing.Point(0, 548);
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(869, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.Location = new System.Drawing.Point(169, 7);
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.Location = new System.Drawing.Point(262, 7);
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.btnApply);
            this.groupBox3.Controls.Add(this.grbApplyFor);
            this.groupBox3.Location = new System.Drawing.Point(3, -1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(863, 137);
            this.groupBox3.TabIndex = 58;
            this.groupBox3.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbTaxable);
            this.groupBox1.Controls.Add(this.txtAmount);
            this.groupBox1.Controls.Add(this.ckbForSalary);
            this.groupBox1.Controls.Add(this.txtFormulaDesc);
            this.groupBox1.Controls.Add(this.txtAllowanceName);
            this.groupBox1.Controls.Add(this.cbxAllowanceSettingList);
            this.groupBox1.Controls.Add(this.lblAmount);
            this.groupBox1.Controls.Add(this.lblFormula);
            this.groupBox1.Controls.Add(this.lblAllowancename);
            this.groupBox1.Controls.Add(this.lblAllowanceCode);
            this.groupBox1.Location = new System.Drawing.Point(441, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 93);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // ckbTaxable
            // 
            this.ckbTaxable.Location = new System.Drawing.Point(318, 65);
            this.ckbTaxable.Name = "ckbTaxable";
            this.ckbTaxable.Properties.Caption = "Married";
            this.ckbTaxable.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.ckbTaxable.Properties.NullText = "False";
            this.ckbTaxable.Properties.ReadOnly = true;
            this.ckbTaxable.Properties.ValueGrayed = false;
            this.ckbTaxable.Size = new System.Drawing.Size(92, 19);
            this.ckbTaxable.TabIndex = 10;
            // 
            // txtAmount
            // 
            this.txtAmount.EditValue = "";
            this.txtAmount.Location = new System.Drawing.Point(312, 13);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Mask.EditMask = "n0";
            this.txtAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAmount.Properties.MaxLength = 20;
            this.txtAmount.Size = new System.Drawing.Size(98, 20);
            this.txtAmount.TabIndex = 4;
            // 
            // ckbForSalary
            // 
            this.ckbForSalary.Location = new System.Drawing.Point(318, 39);
            this.ckbForSalary.Name = "ckbForSalary";
            this.ckbForSalary.Properties.Caption = "Married";
            this.ckbForSalary.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.ckbForSalary.Properties.NullText = "False";
            this.ckbForSalary.Properties.ReadOnly = true;
            this.ckbForSalary.Properties.ValueGrayed = false;
            this.ckbForSalary.Size = new System.Drawing.Size(92, 19);
            this.ckbForSalary.TabIndex = 7;
            // 
            // txtFormulaDesc
            // 
            this.txtFormulaDesc.Enabled = false;
            this.txtFormulaDesc.Location = new System.Drawing.Point(97, 64);
            this.txtFormulaDesc.Name = "txtFormulaDesc";
            this.txtFormulaDesc.Properties.MaxLength = 50;
            this.txtFormulaDesc.Size = new System.Drawing.Size(215, 20);
            this.txtFormulaDesc.TabIndex = 9;
            // 
            // txtAllowanceName
            // 
            this.txtAllowanceName.Enabled = false;
            this.txtAllowanceName.Location = new System.Drawing.Point(97, 39);
            this.txtAllowanceName.Name = "txtAllowanceName";
            this.txtAllowanceName.Properties.MaxLength = 50;
            this.txtAllowanceName.Size = new System.Drawing.Size(215, 20);
            this.txtAllowanceName.TabIndex = 6;
            // 
            // cbxAllowanceSettingList
            // 
            this.cbxAllowanceSettingList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxAllowanceSettingList.Location = new System.Drawing.Point(97, 13);
            this.cbxAllowanceSettingList.Name = "cbxAllowanceSettingList";
            this.cbxAllowanceSettingList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxAllowanceSettingList.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AllowanceCode", "Code", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AllowanceName", "Name", 120)});
            this.cbxAllowanceSettingList.Properties.DisplayMember = "AllowanceName";
            this.cbxAllowanceSettingList.Properties.NullText = " ";
            this.cbxAllowanceSettingList.Properties.ValueMember = "AllowanceID";
            this.cbxAllowanceSettingList.Size = new System.Drawing.Size(154, 20);
            this.cbxAllowanceSettingList.TabIndex = 2;
            this.cbxAllowanceSettingList.EditValueChanged += new System.EventHandler(this.cbxAllowanceSettingList_EditValueChanged);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(257, 16);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(35, 13);
            this.lblAmount.TabIndex = 3;
            this.lblAmount.Text = "label1";
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Location = new System.Drawing.Point(8, 67);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(35, 13);
            this.lblFormula.TabIndex = 8;
            this.lblFormula.Text = "label1";
            // 
            // lblAllowancename
            // 
            this.lblAllowancename.AutoSize = true;
            this.lblAllowancename.Location = new System.Drawing.Point(8, 42);
            this.lblAllowancename.Name = "lblAllowancename";
            this.lblAllowancename.Size = new System.Drawing.Size(35, 13);
            this.lblAllowancename.TabIndex = 5;
            this.lblAllowancename.Text = "label1";
            // 
            // lblAllowanceCode
            // 
            this.lblAllowanceCode.AutoSize = true;
            this.lblAllowanceCode.Location = new System.Drawing.Point(8, 16);
            this.lblAllowanceCode.Name = "lblAllowanceCode";
            this.lblAllowanceCode.Size = new System.Drawing.Size(35, 13);
            this.lblAllowanceCode.TabIndex = 1;
            this.lblAllowanceCode.Text = "label1";
            // 
            // btnApply
            // 
            this.btnApply.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnApply.Appearance.Options.UseFont = true;
            this.btnApply.Image = global::TALTETRA.Payroll.Properties.Resources.update16x16;
            this.btnApply.Location = new System.Drawing.Point(441, 104);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(97, 27);
            this.btnApply.TabIndex = 11;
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
            this.grbApplyFor.Location = new System.Drawing.Point(5, 8);
            this.grbApplyFor.Name = "grbApplyFor";
            this.grbApplyFor.Size = new System.Drawing.Size(430, 123);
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
            this.txtEmployeeID.TabIndex = 8;
            this.txtEmployeeID.DoubleClick += new System.EventHandler(this.txtEmployeeID_DoubleClick);
            this.txtEmployeeID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeID_KeyUp);
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(175, 91);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 100;
            this.txtFullName.Size = new System.Drawing.Size(249, 20);
            this.txtFullName.TabIndex = 9;
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(7, 94);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(35, 13);
            this.lblEmployeeID.TabIndex = 7;
            this.lblEmployeeID.Text = "label1";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(7, 68);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(35, 13);
            this.lblGroup.TabIndex = 5;
            this.lblGroup.Text = "label1";
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(7, 42);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(35, 13);
            this.lblSection.TabIndex = 3;
            this.lblSection.Text = "label1";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(7, 16);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(35, 13);
            this.lblDepartment.TabIndex = 1;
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
            this.cbxSection.Properties.ValueMember = "SectionID";
            this.cbxSection.Size = new System.Drawing.Size(328, 20);
            this.cbxSection.TabIndex = 4;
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
            this.cbxGroup.Size = new System.Drawing.Size(328, 20);
            this.cbxGroup.TabIndex = 6;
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
            this.cbxDepartment.Properties.ValueMember = "DepartmentID";
            this.cbxDepartment.Size = new System.Drawing.Size(328, 20);
            this.cbxDepartment.TabIndex = 2;
            this.cbxDepartment.EditValueChanged += new System.EventHandler(this.cbxDepartment_EditValueChanged);
            // 
            // grdEmployeeAllowanceList
            // 
            this.grdEmployeeAllowanceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdEmployeeAllowanceList.EmbeddedNavigator.Name = "";
            this.grdEmployeeAllowanceList.FormsUseDefaultLookAndFeel = false;
            this.grdEmployeeAllowanceList.Location = new System.Drawing.Point(3, 142);
            this.grdEmployeeAllowanceList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdEmployeeAllowanceList.MainView = this.grvAllowanceList;
            this.grdEmployeeAllowanceList.Name = "grdEmployeeAllowanceList";
            this.grdEmployeeAllowanceList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpeRecieveAmount});
            this.grdEmployeeAllowanceList.Size = new System.Drawing.Size(863, 368);
            this.grdEmployeeAllowanceList.TabIndex = 60;
            this.grdEmployeeAllowanceList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvAllowanceList});
            // 
            // grvAllowanceList
            // 
            this.grvAllowanceList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFullName,
            this.colAllowanceCode,
            this.colAllowanceName,
            this.colTaxable,
            this.colCustomize,
            this.colDefaultAmount,
            this.colReceiveAmount,
            this.colForSalary,
            this.colDescription,
            this.colFormulaExplain,
            this.colEmployeeID});
            this.grvAllowanceList.GridControl = this.grdEmployeeAllowanceList;
            this.grvAllowanceList.Name = "grvAllowanceList";
            this.grvAllowanceList.OptionsBehavior.AllowIncrementalSearch = true;
            this.grvAllowanceList.OptionsSelection.MultiSelect = true;
            this.grvAllowanceList.OptionsView.ColumnAutoWidth = false;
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
            // colAllowanceCode
            // 
            this.colAllowanceCode.Caption = "AllowanceCode";
            this.colAllowanceCode.FieldName = "AllowanceCode";
            this.colAllowanceCode.Name = "colAllowanceCode";
            this.colAllowanceCode.OptionsColumn.AllowEdit = false;
            this.colAllowanceCode.Visible = true;
            this.colAllowanceCode.VisibleIndex = 2;
            this.colAllowanceCode.Width = 123;
            // 
            // colAllowanceName
            // 
            this.colAllowanceName.Caption = "AllowanceName";
            this.colAllowanceName.FieldName = "AllowanceName";
            this.colAllowanceName.Name = "colAllowanceName";
            this.colAllowanceName.OptionsColumn.AllowEdit = false;
            this.colAllowanceName.Visible = true;
            this.colAllowanceName.VisibleIndex = 3;
            this.colAllowanceName.Width = 182;
            // 
            // colTaxable
            // 
            this.colTaxable.Caption = "Taxable";
            this.colTaxable.FieldName = "Taxable";
            this.colTaxable.Name = "colTaxable";
            this.colTaxable.OptionsColumn.AllowEdit = false;
            this.colTaxable.Visible = true;
            this.colTaxable.VisibleIndex = 5;
            // 
            // colCustomize
            // 
            this.colCustomize.Caption = "Customize";
            this.colCustomize.FieldName = "Customize";
            this.colCustomize.Name = "colCustomize";
            this.colCustomize.OptionsColumn.AllowEdit = false;
            // 
            // colDefaultAmount
            // 
            this.colDefaultAmount.Caption = "DefaultAmount";
            this.colDefaultAmount.FieldName = "DefaultAmount";
            this.colDefaultAmount.Name = "colDefaultAmount";
            // 
            // colReceiveAmount
            // 
            this.colReceiveAmount.Caption = "ReceiveAmount";
            this.colReceiveAmount.ColumnEdit = this.rpeRecieveAmount;
            this.colReceiveAmount.FieldName = "ReceiveAmount";
            this.colReceiveAmount.Name = "colReceiveAmount";
            this.colReceiveAmount.Visible = true;
            this.colReceiveAmount.VisibleIndex = 4;
            this.colReceiveAmount.Width = 91;
            // 
            // rpeRecieveAmount
            // 
            this.rpeRecieveAmount.AutoHeight = false;
            this.rpeRecieveAmount.Mask.EditMask = "n0";
            this.rpeRecieveAmount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rpeRecieveAmount.Mask.UseMaskAsDisplayFormat = true;
            this.rpeRecieveAmount.Name = "rpeRecieveAmount";
            // 
            // colForSalary
            // 
            this.colForSalary.Caption = "ForSalary";
            this.colForSalary.FieldName = "ForSalary";
            this.colForSalary.Name = "colForSalary";
            this.colForSalary.OptionsColumn.AllowEdit = false;
            this.colForSalary.Visible = true;
            this.colForSalary.VisibleIndex = 6;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 7;
            this.colDescription.Width = 263;
            // 
            // colFormulaExplain
            // 
            this.colFormulaExplain.Caption = "FormulaExplain";
            this.colFormulaExplain.FieldName = "FormulaExplain";
            this.colFormulaExplain.Name = "colFormulaExplain";
            this.colFormulaExplain.OptionsColumn.AllowEdit = false;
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
            // Allowance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 550);
            this.Controls.Add(this.grdEmployeeAllowanceList);
            this.Controls.Add(this.groupBox3);
            this.Name = "Allowance";
            this.Text = "Allowance";
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.grdEmployeeAllowanceList, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbTaxable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbForSalary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFormulaDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAllowanceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAllowanceSettingList.Properties)).EndInit();
            this.grbApplyFor.ResumeLayout(false);
            this.grbApplyFor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEmployeeAllowanceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAllowanceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeRecieveAmount)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

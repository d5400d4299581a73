/*
 * Edits recruitment requests by loading a table from HR_Recruitment_List, showing it in the grid,
 * binding the detail editors to the same table and filling the editors' lookup lists. Add, Delete
 * and typing change only the in-memory DataTable, and the table's change events set DirtyData.
 * Commit sends the rows in one transaction, deleting rows marked Deleted and saving all others,
 * then reloads the table, which rebinds the grid and editors. Reset rolls the table back to its
 * last accepted state. The table must be loaded before Add, Delete, Reset or BindingData run,
 * since they all work on dtRecruitmentList.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TALTETRA.Component;
using TALTETRA.Component.Framework.Base;
using TALTETRA.CommonForm;
using TALTETRA.Common;

namespace TALTETRA.Recruitment
{
    public partial class RecruitmentTerm : TALTETRA.Component.Framework.CCommonForm
    {
        /// <summary>
        /// Column name of the row key, used for the ID editor's binding, the new ID on Add, the
        /// primary key and Find in OnDelete, and the delete and save parameters in Commit.
        /// </summary>
        private const string RecruitmentID = "RecruitmentID";

        /// <summary>
        /// Rows being edited. Each load replaces this instance, and the grid and every editor
        /// binding are pointed at the new one. The five tables below only feed lookup editors and
        /// are never saved.
        /// </summary>
        private DataTable dtRecruitmentList;
        private DataTable dtDepartment;
        private DataTable dtPosition;
        private DataTable dtRecruitmentStatus;
        private DataTable dtSexList;
        private DataTable dtCertificate;

        public RecruitmentTerm()
        {
            InitializeComponent();
            System.Windows.Forms.Control.ControlCollection ctlCollection = this.Controls;
            // Runs after InitializeComponent because it is given the form's top-level control
            // collection, which is only filled there.
            UIMessage.LoadLableName(ref ctlCollection);
        }


        public override void SetData(object objParam)
        {
            try
            {
                // A null objParam throws on ToString; the exception is caught and shown, and the
                // title stays as the designer set it.
                this.Text = objParam.ToString();
            }
            catch (Exception ex)
            {
                Component.Helper.ShowException(ex, this.Name + ".SetData()");
            }
        }
        /// <summary>
        /// InitializeData
        /// </summary>
        /// <returns></returns>
        public override bool InitializeData()
        {
            try
            {
                // myInitializeData catches and shows its own errors, so this returns true unless
                // an exception escapes that handler.
                this.myInitializeData();
            }
            catch (Exception ex)
            {
                Component.Helper.ShowException(ex, this.Name + ".InitializeData()", "Paradise - talrirex");
                return false;
            }
            return true;
        }

        /// <summary>
        /// myInitializeData
        /// </summary>
        private void myInitializeData()
        {
            try
            {
                // The list is loaded first, so the editors are already bound to the current row
                // when the lookup sources and their starting value of 0 are assigned below; the
                // current row is then shown again.
                if (loadRecruitmentList())
                {
                    // Departments
                    dtDepartment = base.DBEngine.execReturnDataTable("Gen_Department_List", new object[] { "@LoginID", base.UserID });

                    // Departments are queried with the user's ID as @LoginID, while positions,
                    // school types, statuses and sexes are loaded with no parameters.
                    dtPosition = base.DBEngine.execReturnDataTable("Gen_Position_List");

                    //Certificate
                    dtCertificate = base.DBEngine.execReturnDataTable("MD_SchoolType_List");

                    //Recruitment STatus
                    dtRecruitmentStatus = base.DBEngine.execReturnDataTable("Gen_RecruitmentStatus_List");

                    //Sex
                    dtSexList = base.DBEngine.execReturnDataTable("Gen_RecruitmentSex_List");

                    //load Combobox Status
                    cbxStatus.Properties.DataSource = dtRecruitmentStatus;
                    cbxStatus.EditValue = 0;

                    //load Combobox Sex
                    cbxSex.Properties.DataSource = dtSexList;
                    cbxSex.EditValue = 0;
                    //load Combobox Certification
                    cbxSchoolType.Properties.DataSource = dtCertificate;
                    cbxSchoolType.EditValue = 0;



                    //load Combobox Position
                    cbxPosition.Properties.DataSource = dtPosition;
                    cbxPosition.EditValue = 0;

                    //load Combobox Department
                    cbxDepartment.Properties.DataSource = dtDepartment;
                    cbxDepartment.EditValue = 0;
                    ((CurrencyManager)this.BindingContext[dtRecruitmentList]).Refresh();
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown here and not rethrown, so InitializeData still reports
                // success and the form opens with whatever did load.
                System.Windows.Forms.MessageBox.Show(ex.Message + "/" + this.Name + ".myInitializeData()");
            }
        }

        private bool loadRecruitmentList()
        {
            try
            {
                dtRecruitmentList = base.DBEngine.execReturnDataTable("HR_Recruitment_List", new object[] { "@LoginID", base.UserID });
                // The grid and the editors follow the new table, even an empty one, so Add and
                // Delete work on the table that is shown. A null result leaves them as they were.
                if (dtRecruitmentList != null)
                {
                    grdRecruitmentList.DataSource = dtRecruitmentList;
                    BindingData();
                }
            }
            catch (Exception ex)
            {
                Component.Helper.ShowException(ex, this.Name, "loadHealthList()");
            }

            // This is the only return, so the result is true even when the query throws. The
            // lookup lists in myInitializeData therefore always load.
            return true;
        }


        /// <summary>
        /// btnFWAdd
        /// </summary>
        /// <returns></returns>
        public override bool OnAdd()
        {
            // The base form decides first whether adding is allowed. A false result stops here
            // before any row is created.
            bool blnRet = base.OnAdd();
            if (blnRet == false) return false;
            else
            {
                try
                {
                    blnRet = AddNewRecruitmentTerm();
                    if (blnRet == false) return false;
                }
                catch (Exception ex)
                {
                    Component.Helper.ShowException(ex, this.Name + ".OnAdd()");
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// btnFWSave
        /// </summary>
        /// <returns></returns>
        public override bool Commit()
        {
            // intTmp is not changed below, so after a successful Commit the save message is the
            // one that is shown.
            int intTmp = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // All deletes and saves share one transaction. If any call throws, rollback
                    // undoes the calls already sent, and the error goes on to the outer handler,
                    // which resets the cursor.
                    base.DBEngine.beginTransaction();
                    if (dtRecruitmentList != null && dtRecruitmentList.Rows.Count > 0)
                    {

                        foreach (DataRow rdrRecruitment in dtRecruitmentList.Rows)
                        {
                            if (rdrRecruitment.RowState == DataRowState.Deleted)
                            {
                                // A deleted row's current values can't be read, so its key comes
                                // from the Original version. Rows that were added and then deleted
                                // never reach here, because Delete on an Added row removes it from
                                // the table.
                                base.DBEngine.exec("HR_Recruitment_Delete", new object[] { "@RecruitmentID", rdrRecruitment[RecruitmentID, DataRowVersion.Original],
                          
                                    "@LoginID", base.UserID});
                            }
                            else
                            {
                                // Every row not marked Deleted is sent, whether it is Added,
                                // Modified or Unchanged, so the save procedure receives the whole
                                // list on each Commit.
                                base.DBEngine.exec("HR_Recruitment_save", new object[] 
                                { 
                                    "@RecruitmentID",rdrRecruitment[RecruitmentID],
                                    "@RecruitmentName", rdrRecruitment["RecruitmentName"],
                                    "@DepartmentID",rdrRecruitment["DepartmentID"],
                                    "@PositionID",rdrRecruitment["PositionID"],
                                    "@SchoolTypeID",rdrRecruitment["SchoolTypeID"],
                                    "@SkillRequirement", rdrRecruitment["SkillRequirement"],
                                    "@Salary",rdrRecruitment["Salary"],
                                    "@Allowance",rdrRecruitment["Allowance"],
                                    "@Sex",rdrRecruitment["Sex"],
                                    "@Age",rdrRecruitment["Age"],
                                    "@Quantity",rdrRecruitment["Quantity"],
                                    "@RequestDate", rdrRecruitment["RequestDate"],
                                    "@RecruitmentStatusID",rdrRecruitment["RecruitmentStatusID"],
                                    "@Note",rdrRecruitment["Note"],
                                    "@LoginID", base.UserID}
                           );
                            }
                        }
                    }
                    // With a null or empty table, the transaction is opened and committed with no
                    // calls in it.
                    base.DBEngine.commit();
                }
                catch (Exception ex)
                {
                    base.DBEngine.rollback();
                    throw ex;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                Component.Helper.ShowException(ex, this.Name + ".Commit()");
                return false;
            }
            if (intTmp == 0 || intTmp == 1)
                UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                UIMessage.ShowMessage("DELETE_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The table is not accepted here. The reload below replaces it with what the database
            // now returns, so rows marked Deleted disappear and the editors are rebound.
            DirtyData = false;
            loadRecruitmentList();
            return true;
        }

        /// <summary>
        /// AddNewRecruitmentTerm
        /// </summary>
        /// <returns></returns>
        private bool AddNewRecruitmentTerm()
        {
            try
            {
                // The new ID is the date and time down to the millisecond, zero-padded
                // (yyyyMMddHHmmssfff), so each row added starts with an ID of its own.
                CRowUtility.addNewRow(dtRecruitmentList, new Object[] { RecruitmentID, DateTime.Now.ToString("yyyyMMddHHmmssfff")});
                txtRecruitmentName.Focus();
                BindingData();
                // Moves the shared position, and with it the bound editors, to the last visible
                // row, where the new one is expected to be. With three visible rows, Count becomes
                // 4 after the add and Position is set to 3. Deleted rows are not counted, because
                // the view over the table hides them.
                this.BindingContext[dtRecruitmentList].Position = this.BindingContext[dtRecruitmentList].Count - 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }


        /// <summary>
        /// btnFWReset
        /// </summary>
        /// <returns></returns>
        public override bool OnReset()
        {
            try
            {
                // With no pending edits the reset does nothing and still returns true. Choosing
                // Cancel at the prompt does the same.
                if (DirtyData)
                {
                    if (UIMessage.ShowMessage(MessageCode.ACTION_UNDONE, MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Added rows are removed, deleted rows come back and edited values revert
                        // to the last accepted state.
                        dtRecruitmentList.RejectChanges();
                        // Any row still carrying an error is then cleared one by one.
                        DataRow[] rdrErrors = dtRecruitmentList.GetErrors();
                        
                        for (int intCnt = 0; intCnt < rdrErrors.Length; intCnt++)
                        {
                            DataRow rdrError = rdrErrors[intCnt];
                            rdrError.ClearErrors();
                        }

                        this.txtRecruitmentTermID.Focus();
                        // RejectChanges raises RowChanged with the Rollback action, and that
                        // handler sets DirtyData. The flag is therefore cleared only after the
                        // rollback.
                        DirtyData = false;
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this.Name + ".OnReset");
                return false;
            }
            return true;
        }


        /// <summary>
        /// btnFWDelete
        /// </summary>
        /// <returns></returns>
        public override bool OnDelete()
        {
            bool blnRet = base.OnDelete();
            if (blnRet == false) return false;
            else
            {
                // Pushes a value still open in the grid's editor into its row before the selection
                // is read, so a pending edit is not left open on a row that may be deleted.
                grvRecruitmentList.CloseEditor();
                grvRecruitmentList.UpdateCurrentRow();
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (dtRecruitmentList != null)
                    {
                        if (UIMessage.ShowMessage(MessageCode.CONFIRM_DELETE, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Row handles of all selected grid rows. With nothing selected, both
                            // arrays are empty, nothing is deleted and the method returns true.
                            int[] iArrSelRow = grvRecruitmentList.GetSelectedRows();
                            DataRow[] rdrItems = new DataRow[iArrSelRow.Length];
                            int intCnt = 0;
                            // The key lets Rows.Find locate the table row by the RecruitmentID
                            // value read from each selected grid row.
                            dtRecruitmentList.PrimaryKey = new DataColumn[] { dtRecruitmentList.Columns[RecruitmentID] };
                            foreach (int iRow in iArrSelRow)
                            {
                                if (grvRecruitmentList.GetDataRow(iRow)[RecruitmentID] != System.DBNull.Value)
                                    rdrItems[intCnt++] = dtRecruitmentList.Rows.Find(
                                        grvRecruitmentList.GetDataRow(iRow)[RecruitmentID]);
                            }

                            // Rows are collected first and deleted afterwards, so deleting does
                            // not shift the grid's row handles while they are still being read. A
                            // loaded row stays in the table marked Deleted until Commit sends it,
                            // while an Added row is removed at once.
                            foreach (DataRow rdrItem in rdrItems)
                            {
                                rdrItem.Delete();
                                DirtyData = true;
                            }
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    grvRecruitmentList.EndUpdate();
                    this.Cursor = Cursors.Default;
                    Component.Helper.ShowException(ex, this.Name + ".OnDelete()");
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// BindingData
        /// </summary>
        private void BindingData()
        {
            // Handlers are added again on every call, including repeated calls on the same table
            // from Add. Both handlers only set DirtyData to true, so extra subscriptions give the
            // same result.
            dtRecruitmentList.RowChanged += new DataRowChangeEventHandler(dtRecruitmentList_RowChanged);
            dtRecruitmentList.ColumnChanged += new DataColumnChangeEventHandler(dtRecruitmentList_ColumnChanged);

            // WinForms rejects a second binding to the same property, so the old bindings are
            // removed before new ones are made for a possibly new table.
            txtage.DataBindings.Clear();
            txtRecruitmentTermID.DataBindings.Clear();
            txtAllowance.DataBindings.Clear();
            txtNote.DataBindings.Clear();
            txtQuantity.DataBindings.Clear();
            txtRecruitmentName.DataBindings.Clear();
            txtSalary.DataBindings.Clear();
            txtSkill.DataBindings.Clear();
            cbxDepartment.DataBindings.Clear();
            cbxPosition.DataBindings.Clear();
            cbxSchoolType.DataBindings.Clear();
            cbxSex.DataBindings.Clear();
            cbxStatus.DataBindings.Clear();
            dtpRequestDate.DataBindings.Clear();




            // All editors bind to the same table through the form's BindingContext, so they share
            // one position and show the same row. AddNewRecruitmentTerm moves that shared position
            // to the new row.
            txtage.DataBindings.Add("EditValue", dtRecruitmentList, "Age");
            txtRecruitmentTermID.DataBindings.Add("EditValue", dtRecruitmentList, RecruitmentID);
            txtAllowance.DataBindings.Add("EditValue", dtRecruitmentList, "Allowance");
            txtNote.DataBindings.Add("EditValue", dtRecruitmentList, "Note");
            txtQuantity.DataBindings.Add("EditValue", dtRecruitmentList, "Quantity");
            txtRecruitmentName.DataBindings.Add("EditValue", dtRecruitmentList, "RecruitmentName");
            txtSalary.DataBindings.Add("EditValue", dtRecruitmentList, "Salary");
            txtSkill.DataBindings.Add("EditValue", dtRecruitmentList, "SkillRequirement");
            cbxDepartment.DataBindings.Add("EditValue", dtRecruitmentList, "DepartmentID");
            cbxPosition.DataBindings.Add("EditValue", dtRecruitmentList, "PositionID");
            cbxSchoolType.DataBindings.Add("EditValue", dtRecruitmentList, "SchoolTypeID");
            cbxSex.DataBindings.Add("EditValue", dtRecruitmentList, "Sex");
            cbxStatus.DataBindings.Add("EditValue", dtRecruitmentList, "RecruitmentStatusID");
            dtpRequestDate.DataBindings.Add("EditValue", dtRecruitmentList, "RequestDate");
        }

        /// <summary>
        /// Raised by edits made in the editors or the grid and by values set when a row is added.
        /// OnReset checks the flag it sets, and Commit clears it.
        /// </summary>
        private void dtRecruitmentList_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }

        /// <summary>
        /// Also raised by adding, deleting and rejecting rows, through their row actions.
        /// </summary>
        private void dtRecruitmentList_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }


    }
}

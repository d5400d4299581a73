/*
 * Edits the training records of one employee at a time. An employee ID, typed in or chosen from a
 * picker, drives LoadEducationInformation, which fetches that employee's rows into dtTrainingList
 * and points both the grid and the detail editors at that table through BindingTraining. Adds,
 * edits and deletes change only that in-memory table, and the table's change events or OnDelete
 * set DirtyData. Commit then walks the table inside one transaction, calling a delete or save
 * procedure per row, and reloads the list. OnReset instead rolls the table back to its last loaded
 * state.
 */
using System;
using System.Data;

using System.Windows.Forms;
using TALTETRA.Component;
using TALTETRA.Common;
using TALTETRA.CommonForm;
namespace TALTETRA.HumanResource
{
    /// <summary>
    /// Training records screen for one employee at a time. The record editors and the grid share
    /// one DataTable, and every pending change is sent in Commit.
    /// </summary>
    public class Internaltraining : TALTETRA.Component.Framework.CCommonForm
    {
        /// <summary>
        /// Column names of the training list. They are shared by the editor bindings and the stored
        /// procedure parameters, so renaming one must match the data returned by the list
        /// procedure.
        /// </summary>
        protected const string InternalTrainingID = "InternalTrainingID";
        protected const string DepartmentID = "DepartmentID";
        protected const string InternalTrainingCourseID = "InternalTrainingCourseID";
        protected const string Place = "Place";
        protected const string FromDate = "FromDate";
        protected const string ToDate = "ToDate";
        protected const string CompanyPaid = "CompanyPaid";
        /// <summary>
        /// ComAmount and EmpAmount feed the two numeric editors, whose masks show whole numbers
        /// only, and go to the save procedure as the two amount parameters.
        /// </summary>
        protected const string ComAmount = "ComAmount";
        protected const string EmpAmount = "EmpAmount";
        protected const string SubmitCertificate = "SubmitCertificate";
        /// <summary>
        /// CommitFrom and CommitTo form the second date pair that OnValidate checks, separately
        /// from FromDate and ToDate.
        /// </summary>
        protected const string CommitFrom = "CommitFrom";
        protected const string CommitTo = "CommitTo";
        protected const string Note = "Note";

        /// <summary>
        /// A load replaces this table instead of refilling it, so handlers and bindings must be
        /// attached again to each new instance through BindingTraining. It stays null until the
        /// first successful load, which is why OnDelete and Commit test it for null.
        /// </summary>
        protected DataTable dtTrainingList;
        /// <summary>
        /// Course lookup rows, loaded once during InitializeData. Both course lookups use
        /// InternalTrainingCourseID as the stored value and InternaltrainingCourseName as the shown
        /// text.
        /// </summary>
        protected DataTable dtTrainingCourse;
        protected DataTable dtGraduateLeval;
        private GroupBox groupBox1;
        private Label lblTodate;
        private DevExpress.XtraEditors.DateEdit dtpTodate;
        private DevExpress.XtraEditors.DateEdit dtpFromDate;
        private Label lblFromDate;
        private DevExpress.XtraEditors.TextEdit txtFullName;
        private DevExpress.XtraEditors.TextEdit txtPlace;
        private Label lblPlace;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraEditors.TextEdit txtEmployeeID;
        private Label lblNote;
        private Label lblEmployeeID;
        private Label lblTrainingCourse;
        /// <summary>
        /// The grid's view allows multi-select, so OnDelete can remove several selected rows in one
        /// call.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdTraining;
        private DevExpress.XtraGrid.Views.Grid.GridView grvTraining;
        /// <summary>
        /// NullText is empty, so a row with no course, such as a fresh blank row, shows an empty
        /// box instead of a placeholder.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cbxTraniningCourse;
 
        private DevExpress.XtraGrid.Columns.GridColumn colInternalTrainingCourseID;
        private DevExpress.XtraGrid.Columns.GridColumn colStudyFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colStudyTo;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyPaid;
        private DevExpress.XtraGrid.Columns.GridColumn colSubmitCertificate;
        private DevExpress.XtraGrid.Columns.GridColumn colPlace;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpeFromDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpeTodate;
        private DevExpress.XtraGrid.Columns.GridColumn colCommitFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        /// <summary>
        /// Editor for the grid's course column. It stores the course ID in the row and shows the
        /// matching course name from dtTrainingCourse.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repTrainingCourse;
        private DevExpress.XtraEditors.CheckEdit ckbSubmitCertificate;
        private DevExpress.XtraEditors.CheckEdit ckbCompanyPaid;
        private System.Windows.Forms.Label lblCommitWorkTo;
        private DevExpress.XtraEditors.DateEdit dtpCommitTo;
        private DevExpress.XtraEditors.DateEdit dtpCommitFrom;
        private System.Windows.Forms.Label lblCommitForm;
        private DevExpress.XtraGrid.Columns.GridColumn colCommitTo;
        private System.Windows.Forms.Label lblComPaid;
        private System.Windows.Forms.Label lblEmpPaid;
        private DevExpress.XtraEditors.TextEdit txtEmpAmount;
        private DevExpress.XtraEditors.TextEdit txtComAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colComAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpAmount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds designer components and is released in Dispose when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Internaltraining()
        {
            this.dtTrainingList = null;
            this.dtTrainingCourse = null;
            this.dtGraduateLeval = null;
            this.components = null;
            // The controls must exist before the label loader walks the collection below, so
            // designer setup runs first.
            this.InitializeComponent();
            Control.ControlCollection ControlList = base.Controls;
            // LoadLableName takes the collection by ref, so it is copied to a local first.
            UIMessage.LoadLableName(ref ControlList);
        }

        /// <summary>
        /// Reports failure as false instead of throwing, so the framework can stop opening the
        /// form. An exception from the course load is shown here, because LoadComboboxData does not
        /// catch its own errors.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                if (!this.initFomrsData())
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, base.Name + ".InitializeData()", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The caller's parameter becomes the window title.
        /// </summary>
        public override void  SetData(object objParam)
        {
            try
            {
                // A null objParam throws here, and the error is shown instead of being passed to
                // the caller.
                this.Text = objParam.ToString();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, base.Name + ".SetData()", null);
            }
        }

        /// <summary>
        /// Returns true on each path that completes, so a failure reaches InitializeData only as an
        /// exception.
        /// </summary>
        private bool initFomrsData()
        {
            // Courses load before the list, so the course lookups already have their names when
            // the rows are bound.
            this.LoadComboboxData();
            // The list loads only when an employee ID is already filled in. Otherwise the screen
            // waits for the ID box to set one.
            if (!(this.txtEmployeeID.Text.Trim().Equals("")))
            {
                this.LoadEducationInformation();
            }
            return true;
        }

        private void LoadEducationInformation()
        {
            // Without an employee ID nothing loads, and the current table and bindings stay as
            // they are.
            if (this.txtEmployeeID.Text.Trim().Equals(""))
            {
                return;
            }
            try
            {
                // Parameters are passed as alternating name and value pairs. The same LoginID is
                // sent with every call this form makes.
                this.dtTrainingList = this.DBEngine.execReturnDataTable("hr_person_InternalTraining_list",
                    new object[] {
						"@EmployeeID", this.txtEmployeeID.Text,
						"@LoginID", this.UserID
						});
                // An employee with no records gets one blank row, so the editors have a current
                // row to bind to. That row counts as unsaved data through the change handlers.
                if (this.dtTrainingList != null && this.dtTrainingList.Rows.Count <= 0)
                {
                    this.OnAdd();
                }
                // The grid and the editors must point at the same new table. Otherwise edits in
                // one would not show in the other.
                grdTraining.DataSource = this.dtTrainingList;
                this.BindingTraining();
            }
            catch (Exception exc)
            {
                // The error is shown and not rethrown, so callers such as Commit and the employee
                // ID handlers carry on and report normally.
                Helper.ShowException(exc, base.Name, "LoadEducationInformation()");

            }
        }

        /// <summary>
        /// Called each time the list table is replaced, so it must be safe to run more than once.
        /// </summary>
        private void BindingTraining()
        {
            // Removing each handler before adding it keeps repeated calls from stacking handlers,
            // which would raise the change events twice.
            this.dtTrainingList.ColumnChanged -= new DataColumnChangeEventHandler(this.dtEducationList_ColumnChanged);
            this.dtTrainingList.ColumnChanged += new DataColumnChangeEventHandler(this.dtEducationList_ColumnChanged);
            this.dtTrainingList.RowChanged -= new DataRowChangeEventHandler(this.dtEducationList_RowChanged);
            this.dtTrainingList.RowChanged += new DataRowChangeEventHandler(this.dtEducationList_RowChanged);
            // Existing bindings point at the previous table. Adding a second binding to the same
            // property throws, so they are cleared first.
            this.txtPlace.DataBindings.Clear();
            this.txtNote.DataBindings.Clear();
            this.cbxTraniningCourse.DataBindings.Clear();

            this.dtpFromDate.DataBindings.Clear();
            this.dtpTodate.DataBindings.Clear();

            this.ckbCompanyPaid.DataBindings.Clear();
            this.ckbSubmitCertificate.DataBindings.Clear();
            this.dtpCommitFrom.DataBindings.Clear();
            this.dtpCommitTo.DataBindings.Clear();
            this.txtComAmount.DataBindings.Clear();
            this.txtEmpAmount.DataBindings.Clear();

            // Each binding names the table as source and a column constant as member, so the
            // editor shows that column of the current row. The member must match a column in the
            // table the list procedure returns.
            this.txtPlace.DataBindings.Add("EditValue", this.dtTrainingList, Place);
            this.txtNote.DataBindings.Add("EditValue", this.dtTrainingList, Note);
            this.cbxTraniningCourse.DataBindings.Add("EditValue", this.dtTrainingList, InternalTrainingCourseID);

            this.dtpFromDate.DataBindings.Add("EditValue", this.dtTrainingList, FromDate);
            this.dtpTodate.DataBindings.Add("EditValue", this.dtTrainingList, ToDate);

            // The check editors take the column value directly as EditValue, so the bound column
            // holds whatever value type the list procedure returns.
            this.ckbCompanyPaid.DataBindings.Add("EditValue", this.dtTrainingList, CompanyPaid);
            this.ckbSubmitCertificate.DataBindings.Add("EditValue", this.dtTrainingList, SubmitCertificate);
            this.dtpCommitFrom.DataBindings.Add("EditValue", this.dtTrainingList, CommitFrom);
            this.dtpCommitTo.DataBindings.Add("EditValue", this.dtTrainingList, CommitTo);
            this.txtComAmount.DataBindings.Add("EditValue", this.dtTrainingList, ComAmount);
            this.txtEmpAmount.DataBindings.Add("EditValue", this.dtTrainingList, EmpAmount);
        }

        /// <summary>
        /// RowChanged fires after a row is added, edited, deleted or has its changes rejected, so
        /// any of these marks the form dirty.
        /// </summary>
        private void dtEducationList_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Any row or column change marks the form dirty, so reset and close can warn about
            // unsaved edits.
            this.DirtyData = true;
        }

        /// <summary>
        /// ColumnChanged fires on every value written to a cell, including values that the editor
        /// bindings push into the current row.
        /// </summary>
        private void dtEducationList_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.DirtyData = true;
        }

        public override bool OnAdd()
        {
            // The base form may refuse to add a row, and then no row is created.
            if (!base.OnAdd())
            {
                return false;
            }
            try
            {
                // AddNewEducation reports success without adding a row when no employee is chosen,
                // so true here does not prove a row was created.
                if (!this.AddNewEducation())
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, base.Name + ".OnAdd()", null);
                return false;
            }
            return true;
        }

        public override bool OnDelete()
        {
            if (!base.OnDelete())
            {
                return false;
            }
            // Pushes any open grid cell edit into the row before the selection is read, so the row
            // being edited is deleted in its edited state.
            this.grvTraining.CloseEditor();
            this.grvTraining.UpdateCurrentRow();
            try
            {
                // The wait cursor covers the confirm dialog and the deletes, and is reset on both
                // the normal and the error path.
                this.Cursor = Cursors.WaitCursor;
                if (this.dtTrainingList != null)
                {
                    // Answering No deletes nothing and leaves the dirty flag as it was, yet the
                    // method still returns true.
                    if (UIMessage.ShowMessage("DELETE_CONFIRM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Rows are collected first and deleted afterwards. Deleting while walking
                        // the grid handles would shift later handles onto other rows.
                        int[] handles = this.grvTraining.GetSelectedRows();
                        DataRow[] rows = new DataRow[handles.Length];
                        for (int i = 0; i < handles.Length; i++)
                        {
                            rows[i] = this.grvTraining.GetDataRow(handles[i]);
                        }
                        foreach (DataRow row in rows)
                        {
                            // Delete only marks saved rows as deleted, so Commit can still send
                            // their IDs. A row added since the last load is removed at once
                            // instead.
                            row.Delete();
                            // With an empty selection the loop body never runs, so the flag is not
                            // set by this method.
                            this.DirtyData = true;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.grvTraining.EndUpdate();
                this.Cursor = Cursors.Default;
                Helper.ShowException(ex, base.Name + ".OnDelete()", null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the values in the editors are compared, and the editors show the current row. Rows
        /// in the grid that are not current are not compared here.
        /// </summary>
        public override bool OnValidate()
        {
            try
            {
                // Both date pairs must run forward, or the save stops. Equal dates pass.
                if (this.dtpFromDate.DateTime > this.dtpTodate.DateTime)
                {
                    UIMessage.ShowMessage("FROMDATE_TODATE_ERR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.dtpFromDate.Focus();
                    return false;
                }

                // The commitment pair uses the same message and the same rule as the training
                // dates: a start after its end fails, and equal dates pass.
                if (this.dtpCommitFrom.DateTime > this.dtpCommitTo.DateTime)
                {
                    UIMessage.ShowMessage("FROMDATE_TODATE_ERR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.dtpCommitFrom.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, base.Name + ".OnValidate()", null);
                return false;
            }
        }

        /// <summary>
        /// Sends every row in one database transaction. New and edited rows go through the save
        /// procedure, and deleted rows go through the delete procedure.
        /// </summary>
        public override bool Commit()
        {
            // ret never changes in this method, so the message choice after the try always takes
            // the saved branch.
            int ret = 0;
            try
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Inside the transaction, either every row change is stored or none is.
                    DBEngine.beginTransaction();
                    // With a null or empty table no procedure runs, but the empty transaction
                    // still commits and the saved message is still shown.
                    if (this.dtTrainingList != null)
                    {
                        if (dtTrainingList.Rows.Count > 0)
                        {
                            // Rows marked deleted are still in Rows, which is how they reach the
                            // delete procedure. A row added and then deleted before saving is no
                            // longer in Rows, so nothing is sent for it.
                            foreach (DataRow dr in dtTrainingList.Rows)
                            {
                                // Values of a deleted row can only be read through its Original
                                // version. Reading the current version throws.
                                if (dr.RowState == DataRowState.Deleted)
                                {
                                    // Only the row ID and the login go to the delete procedure.
                                    // The other values of a deleted row are not read.
                                    DBEngine.exec("HR_Person_Training_Delete",
                                      new object[]{
									"@InternalTrainingID", dr[InternalTrainingID,DataRowVersion.Original],                    
                                    "@LoginID",this.UserID														
													});
                                }
                                else
                                {
                                    // Unchanged rows are sent to the save procedure as well.
                                    DBEngine.exec("HR_Person_Training_Save",
                                                        new object[]{
                                    "@InternalTrainingID", dr[InternalTrainingID],
                                    "@EmployeeID", dr["EmployeeID"],
                                    "@InternalTrainingCourseID",dr[InternalTrainingCourseID],
                                    "@FromDate",dr[FromDate],
                                    "@ToDate",dr[ToDate],
                                    "@CompanyPaid",dr[CompanyPaid],
                                    "@ComAmount",dr[ComAmount],
                                    "@EmpAmount",dr[EmpAmount],
                                    "@Place",dr[Place],
                                    "@CommitFrom",dr[CommitFrom],
                                    "@CommitTo",dr[CommitTo],
                                    "@Note",dr[Note],
                                    "@SubmitCertificate",dr[SubmitCertificate],                                    
                                    "@LoginID",this.UserID														
													});
                                }
                            }
                        }
                    }

                    // Reached only when every row call has returned without an exception.
                    DBEngine.commit();
                }
                catch (Exception exc)
                {
                    // The transaction is rolled back and the error is rethrown. The outer handler
                    // then shows it and returns false, so no success message appears and the form
                    // stays dirty.
                    DBEngine.rollback();
                    throw exc;
                }

                // Reset only on success. The outer catch resets the cursor on the failure path.
                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                Helper.ShowException(ex, this.Name + ".Commit()", null);
                return false;
            }

            // ret stays 0 in this method, so the saved message is the one shown.
            if (ret == 0 || ret == 1)
                UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                UIMessage.ShowMessage("DELETE_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The dirty flag is cleared before the reload. The reload then replaces the table with
            // what the server now holds, including the IDs the server assigned.
            DirtyData = false;
            // The reload also rebinds the editors. If it fails, LoadEducationInformation shows the
            // error itself and Commit still returns true.
            LoadEducationInformation();
            return true;
        }

        /// <summary>
        /// Returns false only when the rollback or the rebinding throws. Cancelling the confirm
        /// dialog returns true and leaves the edits in place.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                // With no pending edits, reset does nothing and still reports success.
                if (this.DirtyData)
                {
                    if (UIMessage.ShowMessage("CONFIRM_RESET", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // RejectChanges drops added rows and restores edited and deleted ones. The
                        // editors are then rebound so they show the restored current row.
                        this.dtTrainingList.RejectChanges();
                        // Rebinding here also removes and reattaches the change handlers on the
                        // same table, so the handler count stays at one.
                        this.BindingTraining();
                        // Row errors are not cleared by RejectChanges, so they are removed one by
                        // one.
                        DataRow[] rowsInError = this.dtTrainingList.GetErrors();
                        for (int i = 0; i < rowsInError.Length; i++)
                        {
                            rowsInError[i].ClearErrors();
                        }
                        // Focus returns to the course box, the first detail field of the restored
                        // current row.
                        this.cbxTraniningCourse.Focus();
                        this.DirtyData = false;
                    }
                }
            }
            catch (Exception)
            {
                // Unlike the other handlers, this one shows only the form and method name, not the
                // exception itself.
                MessageBox.Show(base.Name + ".OnReset");
                return false;
            }
            return true;
        }
        public override bool OnExport()
        {
            try
            {
                // The export works from the grid view, so it uses the grid's columns and rows as
                // shown.
                ExportData ex = new ExportData(grvTraining);
                // The dialog is modal. The method returns true once it closes, whatever the user
                // chose in it.
                ex.ShowDialog();


            }
            catch (Exception exc)
            {
                Helper.ShowException(exc, base.Name + ".OnExport()", null);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds one blank row for the current employee. It is called from OnAdd and, through OnAdd,
        /// when a load finds no rows.
        /// </summary>
        private bool AddNewEducation()
        {
            // Without an employee no row is added, yet the add still counts as a success.
            if (this.txtEmployeeID.Text.Trim().Equals(""))
            {
                // An empty or blank-only ID counts as empty, because the text is trimmed before
                // the comparison.
                return true;
            }
            try
            {
                // The new row carries the EmployeeID, which Commit sends to the save procedure.
                // Without it the row has no owner.
                CRowUtility.addNewRow(this.dtTrainingList, new object[] { "EmployeeID", this.txtEmployeeID.Text });
                // Focus moves to the course box so entry starts with the course of the new row.
                this.cbxTraniningCourse.Focus();
            }
            catch (Exception ex)
            {
                // The exception goes up to OnAdd, which shows it and returns false.
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Course rows are not filtered by employee, so this runs once at start-up and is not
        /// repeated when the employee changes.
        /// </summary>
        private void LoadComboboxData()
        {
            // The course procedure is called with no parameters.
            dtTrainingCourse = DBEngine.execReturnDataTable("sp_TrainingCourse");
            // The grid column editor and the course combo share one course table, so both show the
            // same name for a course ID.
            repTrainingCourse.DataSource = this.dtTrainingCourse;
            cbxTraniningCourse.Properties.DataSource = this.dtTrainingCourse;
        }

        /// <summary>
        /// Only F3 opens the picker. Other keys are ignored here, and any typed ID is handled when
        /// the box loses focus.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    object objResult;
                    EmployeeIDList f = new EmployeeIDList();
                    // The picker returns a string array of ID and full name. Closing it without a
                    // result makes the cast or index throw, and that error is caught and shown.
                    this.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objResult);
                    this.txtEmployeeID.Text = ((string[])objResult)[0];
                    this.txtFullName.Text = ((string[])objResult)[1];
                    // Setting Text in code does not move focus, so the leave handler does not run
                    // and the list is reloaded here directly.
                    this.LoadEducationInformation();
                }
                catch (Exception ex)
                {
                    Helper.ShowException(ex, base.Name, "txtEmployeeID_KeyUp");
                }

            }
        }

        private void txtEmployeeID_Leave(object sender, EventArgs e)
        {
            // An empty or blank-only ID does nothing on leave, so the full name and the list keep
            // their previous values.
            if (!(this.txtEmployeeID.Text.Trim().Equals("")))
            {
                // Leaving the ID box looks up the full name. An ID found there loads that
                // employee's records.
                DataTable dt = this.DBEngine.execReturnDataTable("sp_hr_get_fullname",
                    new object[] {
						"@EmployeeID", this.txtEmployeeID.Text,
						"@LoginID", this.UserID
						});
                // The full name is read from the first column of the first returned row. Any extra
                // rows or columns are ignored.
                if (dt != null && dt.Rows.Count > 0)
                {
                    this.txtFullName.Text = dt.Rows[0][0].ToString();
                    // A known ID reloads the list even if it is the same employee. That replaces
                    // the table and drops unsaved edits without asking.
                    this.LoadEducationInformation();
                }
                else
                {
                    // An unknown ID clears the name and sends focus back to the ID box with its
                    // text selected, so the list is not reloaded for it.
                    this.txtFullName.Text = "";
                    txtEmployeeID.SelectAll();
                    this.txtEmployeeID.Focus();
                }
            }
        }

        /// <summary>
        /// Runs when the form loads, after the framework has called InitializeData.
        /// </summary>
        private void EducationInformation_Load(object sender, EventArgs e)
        {
            // Focus starts on the employee ID, since nothing else loads until an employee is
            // chosen.
            this.txtEmployeeID.Focus();
        }

        /// <summary>
        /// Same steps as the F3 path: open the picker, copy ID and full name, then reload the list.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                object objResult;
                EmployeeIDList f = new EmployeeIDList();
                // Double-click opens the same employee picker that F3 opens in the key handler.
                this.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objResult);
                this.txtEmployeeID.Text = ((string[])objResult)[0];
                this.txtFullName.Text = ((string[])objResult)[1];
                this.LoadEducationInformation();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, base.Name, "txtEmployeeID_KeyUp");
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            // Base.Dispose then releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtComAmount = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.lblComPaid = new System.Windows.Forms.Label();
            this.lblEmpPaid = new System.Windows.Forms.Label();
            this.lblCommitWorkTo = new System.Windows.Forms.Label();
            this.dtpCommitTo = new DevExpress.XtraEditors.DateEdit();
            this.dtpCommitFrom = new DevExpress.XtraEditors.DateEdit();
            this.lblCommitForm = new System.Windows.Forms.Label();
            this.ckbSubmitCertificate = new DevExpress.XtraEditors.CheckEdit();
            this.ckbCompanyPaid = new DevExpress.XtraEditors.CheckEdit();
            this.cbxTraniningCourse = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTodate = new System.Windows.Forms.Label();
            this.dtpTodate = new DevExpress.XtraEditors.DateEdit();
            this.dtpFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.txtFullName = new DevExpress.XtraEditors.TextEdit();
            this.txtPlace = new DevExpress.XtraEditors.TextEdit();
            this.lblPlace = new System.Windows.Forms.Label();
            this.txtEmpAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.txtEmployeeID = new DevExpress.XtraEditors.TextEdit();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.lblTrainingCourse = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grdTraining = new DevExpress.XtraGrid.GridControl();
            this.grvTraining = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInternalTrainingCourseID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTrainingCourse = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colPlace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStudyFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeFromDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colStudyTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeTodate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colCompanyPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubmitCertificate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommitFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommitTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtComAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCommitTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCommitTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCommitFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCommitFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSubmitCertificate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbCompanyPaid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTraniningCourse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTodate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTodate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTraining)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTraining)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTrainingCourse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeFromDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTodate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTodate.VistaTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Size = new System.Drawing.Size(658, 38);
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
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(507, 0);
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // lblFWDecorateingLine
            // 
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(658, 2);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtComAmount);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblComPaid);
            this.groupBox1.Controls.Add(this.lblEmpPaid);
            this.groupBox1.Controls.Add(this.lblCommitWorkTo);
            this.groupBox1.Controls.Add(this.dtpCommitTo);
            this.groupBox1.Controls.Add(this.dtpCommitFrom);
            this.groupBox1.Controls.Add(this.lblCommitForm);
            this.groupBox1.Controls.Add(this.ckbSubmitCertificate);
            this.groupBox1.Controls.Add(this.ckbCompanyPaid);
            this.groupBox1.Controls.Add(this.cbxTraniningCourse);
            this.groupBox1.Controls.Add(this.lblTodate);
            this.groupBox1.Controls.Add(this.dtpTodate);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.lblFromDate);
            this.groupBox1.Controls.Add(this.txtFullName);
            this.groupBox1.Controls.Add(this.txtPlace);
            this.groupBox1.Controls.Add(this.lblPlace);
            this.groupBox1.Controls.Add(this.txtEmpAmount);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.txtEmployeeID);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.lblEmployeeID);
            this.groupBox1.Controls.Add(this.lblTrainingCourse);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(648, 150);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtComAmount
            // 
            this.txtComAmount.Location = new System.Drawing.Point(122, 75);
            this.txtComAmount.Name = "txtComAmount";
            this.txtComAmount.Properties.Mask.EditMask = "n0";
            this.txtComAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtComAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtComAmount.Properties.MaxLength = 4;
            this.txtComAmount.Size = new System.Drawing.Size(91, 20);
            this.txtComAmount.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(107, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 13);
            this.label6.TabIndex = 56;
            this.label6.Text = "(*)";
            // 
            // lblComPaid
            // 
            this.lblComPaid.AutoSize = true;
            this.lblComPaid.Location = new System.Drawing.Point(8, 77);
            this.lblComPaid.Name = "lblComPaid";
            this.lblComPaid.Size = new System.Drawing.Size(53, 13);
            this.lblComPaid.TabIndex = 11;
            this.lblComPaid.Text = "Join date:";
            // 
            // lblEmpPaid
            // 
            this.lblEmpPaid.AutoSize = true;
            this.lblEmpPaid.Location = new System.Drawing.Point(328, 77);
            this.lblEmpPaid.Name = "lblEmpPaid";
            this.lblEmpPaid.Size = new System.Drawing.Size(53, 13);
            this.lblEmpPaid.TabIndex = 14;
            this.lblEmpPaid.Text = "Join date:";
            // 
            // lblCommitWorkTo
            // 
            this.lblCommitWorkTo.AutoSize = true;
            this.lblCommitWorkTo.Location = new System.Drawing.Point(330, 125);
            this.lblCommitWorkTo.Name = "lblCommitWorkTo";
            this.lblCommitWorkTo.Size = new System.Drawing.Size(53, 13);
            this.lblCommitWorkTo.TabIndex = 25;
            this.lblCommitWorkTo.Text = "Join date:";
            // 
            // dtpCommitTo
            // 
            this.dtpCommitTo.EditValue = new System.DateTime(2009, 10, 20, 0, 0, 0, 0);
            this.dtpCommitTo.Location = new System.Drawing.Point(442, 122);
            this.dtpCommitTo.Name = "dtpCommitTo";
            this.dtpCommitTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpCommitTo.Properties.Mask.EditMask = "99/99/0000";
            this.dtpCommitTo.Properties.NullDate = new System.DateTime(1777, 12, 9, 10, 56, 36, 0);
            this.dtpCommitTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpCommitTo.Size = new System.Drawing.Size(131, 20);
            this.dtpCommitTo.TabIndex = 26;
            // 
            // dtpCommitFrom
            // 
            this.dtpCommitFrom.EditValue = new System.DateTime(2009, 10, 20, 0, 0, 0, 0);
            this.dtpCommitFrom.Location = new System.Drawing.Point(122, 122);
            this.dtpCommitFrom.Name = "dtpCommitFrom";
            this.dtpCommitFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpCommitFrom.Properties.Mask.EditMask = "99/99/0000";
            this.dtpCommitFrom.Properties.NullDate = new System.DateTime(1777, 12, 9, 10, 56, 36, 0);
            this.dtpCommitFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpCommitFrom.Size = new System.Drawing.Size(131, 20);
            this.dtpCommitFrom.TabIndex = 24;
            // 
            // lblCommitForm
            // 
            this.lblCommitForm.AutoSize = true;
            this.lblCommitForm.Location = new System.Drawing.Point(10, 125);
            this.lblCommitForm.Name = "lblCommitForm";
            this.lblCommitForm.Size = new System.Drawing.Size(53, 13);
            this.lblCommitForm.TabIndex = 23;
            this.lblCommitForm.Text = "Join date:";
            // 
            // ckbSubmitCertificate
            // 
            this.ckbSubmitCertificate.Location = new System.Drawing.Point(532, 76);
            this.ckbSubmitCertificate.Name = "ckbSubmitCertificate";
            this.ckbSubmitCertificate.Properties.Caption = "Married";
            this.ckbSubmitCertificate.Size = new System.Drawing.Size(120, 19);
            this.ckbSubmitCertificate.TabIndex = 16;
            // 
            // ckbCompanyPaid
            // 
            this.ckbCompanyPaid.Location = new System.Drawing.Point(213, 76);
            this.ckbCompanyPaid.Name = "ckbCompanyPaid";
            this.ckbCompanyPaid.Properties.Caption = "Married";
            this.ckbCompanyPaid.Size = new System.Drawing.Size(99, 19);
            this.ckbCompanyPaid.TabIndex = 13;
            // 
            // cbxTraniningCourse
            // 
            this.cbxTraniningCourse.Location = new System.Drawing.Point(122, 30);
            this.cbxTraniningCourse.Name = "cbxTraniningCourse";
            this.cbxTraniningCourse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTraniningCourse.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InternaltrainingCourseName", "lTraining Course", 80)});
            this.cbxTraniningCourse.Properties.DisplayMember = "InternaltrainingCourseName";
            this.cbxTraniningCourse.Properties.NullText = "";
            this.cbxTraniningCourse.Properties.ValueMember = "InternalTrainingCourseID";
            this.cbxTraniningCourse.Size = new System.Drawing.Size(190, 20);
            this.cbxTraniningCourse.TabIndex = 4;
            // 
            // lblTodate
            // 
            this.lblTodate.AutoSize = true;
            this.lblTodate.Location = new System.Drawing.Point(330, 55);
            this.lblTodate.Name = "lblTodate";
            this.lblTodate.Size = new System.Drawing.Size(53, 13);
            this.lblTodate.TabIndex = 9;
            this.lblTodate.Text = "Join date:";
            // 
            // dtpTodate
            // 
            this.dtpTodate.EditValue = new System.DateTime(2009, 10, 20, 0, 0, 0, 0);
            this.dtpTodate.Location = new System.Drawing.Point(442, 52);
            this.dtpTodate.Name = "dtpTodate";
            this.dtpTodate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpTodate.Properties.Mask.EditMask = "99/99/0000";
            this.dtpTodate.Properties.NullDate = new System.DateTime(1777, 12, 9, 10, 56, 36, 0);
            this.dtpTodate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpTodate.Size = new System.Drawing.Size(131, 20);
            this.dtpTodate.TabIndex = 10;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.EditValue = new System.DateTime(2009, 10, 20, 0, 0, 0, 0);
            this.dtpFromDate.Location = new System.Drawing.Point(122, 52);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpFromDate.Properties.Mask.EditMask = "99/99/0000";
            this.dtpFromDate.Properties.NullDate = new System.DateTime(1777, 12, 9, 10, 56, 36, 0);
            this.dtpFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpFromDate.Size = new System.Drawing.Size(131, 20);
            this.dtpFromDate.TabIndex = 8;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(10, 55);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(53, 13);
            this.lblFromDate.TabIndex = 7;
            this.lblFromDate.Text = "Join date:";
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(259, 7);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 100;
            this.txtFullName.Size = new System.Drawing.Size(373, 20);
            this.txtFullName.TabIndex = 2;
            // 
            // txtPlace
            // 
            this.txtPlace.Location = new System.Drawing.Point(442, 30);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Properties.MaxLength = 100;
            this.txtPlace.Size = new System.Drawing.Size(190, 20);
            this.txtPlace.TabIndex = 6;
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.Location = new System.Drawing.Point(330, 33);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(58, 13);
            this.lblPlace.TabIndex = 5;
            this.lblPlace.Text = "First name:";
            // 
            // txtEmpAmount
            // 
            this.txtEmpAmount.Location = new System.Drawing.Point(440, 75);
            this.txtEmpAmount.Name = "txtEmpAmount";
            this.txtEmpAmount.Properties.Mask.EditMask = "n0";
            this.txtEmpAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtEmpAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEmpAmount.Properties.MaxLength = 4;
            this.txtEmpAmount.Size = new System.Drawing.Size(91, 20);
            this.txtEmpAmount.TabIndex = 15;
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(122, 99);
            this.txtNote.Name = "txtNote";
            this.txtNote.Properties.MaxLength = 200;
            this.txtNote.Size = new System.Drawing.Size(510, 20);
            this.txtNote.TabIndex = 18;
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.Location = new System.Drawing.Point(122, 7);
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtEmployeeID.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmployeeID.Properties.MaxLength = 20;
            this.txtEmployeeID.Size = new System.Drawing.Size(131, 20);
            this.txtEmployeeID.TabIndex = 1;
            this.txtEmployeeID.DoubleClick += new System.EventHandler(this.txtEmployeeID_DoubleClick);
            this.txtEmployeeID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeID_KeyUp);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(10, 102);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(58, 13);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "First name:";
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(10, 10);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(58, 13);
            this.lblEmployeeID.TabIndex = 0;
            this.lblEmployeeID.Text = "First name:";
            // 
            // lblTrainingCourse
            // 
            this.lblTrainingCourse.AutoSize = true;
            this.lblTrainingCourse.Location = new System.Drawing.Point(10, 33);
            this.lblTrainingCourse.Name = "lblTrainingCourse";
            this.lblTrainingCourse.Size = new System.Drawing.Size(58, 13);
            this.lblTrainingCourse.TabIndex = 3;
            this.lblTrainingCourse.Text = "First name:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(107, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "(*)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(426, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 13);
            this.label4.TabIndex = 56;
            this.label4.Text = "(*)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(426, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "(*)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(107, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 56;
            this.label2.Text = "(*)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(107, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 56;
            this.label1.Text = "(*)";
            // 
            // grdTraining
            // 
            this.grdTraining.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTraining.EmbeddedNavigator.Name = "";
            this.grdTraining.FormsUseDefaultLookAndFeel = false;
            this.grdTraining.Location = new System.Drawing.Point(3, 153);
            this.grdTraining.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdTraining.MainView = this.grvTraining;
            this.grdTraining.Name = "grdTraining";
            this.grdTraining.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpeFromDate,
            this.rpeTodate,
            this.repTrainingCourse});
            this.grdTraining.Size = new System.Drawing.Size(648, 343);
            this.grdTraining.TabIndex = 55;
            this.grdTraining.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvTraining});
            // 
            // grvTraining
            // 
            this.grvTraining.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInternalTrainingCourseID,
            this.colPlace,
            this.colStudyFrom,
            this.colStudyTo,
            this.colCompanyPaid,
            this.colSubmitCertificate,
            this.colCommitFrom,
            this.colCommitTo,
            this.colNote,
            this.colComAmount,
            this.colEmpAmount});
            this.grvTraining.GridControl = this.grdTraining;
            this.grvTraining.Name = "grvTraining";
            this.grvTraining.OptionsSelection.MultiSelect = true;
            this.grvTraining.OptionsView.ShowGroupPanel = false;
            // 
            // colInternalTrainingCourseID
            // 
            this.colInternalTrainingCourseID.Caption = "TrainingCourse";
            this.colInternalTrainingCourseID.ColumnEdit = this.repTrainingCourse;
            this.colInternalTrainingCourseID.FieldName = "InternalTrainingCourseID";
            this.colInternalTrainingCourseID.Name = "colInternalTrainingCourseID";
            this.colInternalTrainingCourseID.Visible = true;
            this.colInternalTrainingCourseID.VisibleIndex = 0;
            // 
            // repTrainingCourse
            // 
            this.repTrainingCourse.AutoHeight = false;
            this.repTrainingCourse.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repTrainingCourse.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InternaltrainingCourseName", "TrainingCourse", 50)});
            this.repTrainingCourse.DisplayMember = "InternaltrainingCourseName";
            this.repTrainingCourse.Name = "repTrainingCourse";
            this.repTrainingCourse.NullText = "";
            this.repTrainingCourse.ValueMember = "InternalTrainingCourseID";
            // 
            // colPlace
            // 
            this.colPlace.Caption = "Place";
            this.colPlace.FieldName = "Place";
            this.colPlace.Name = "colPlace";
            this.colPlace.Visible = true;
            this.colPlace.VisibleIndex = 1;
            // 
            // colStudyFrom
            // 
            this.colStudyFrom.Caption = "From";
            this.colStudyFrom.ColumnEdit = this.rpeFromDate;
            this.colStudyFrom.FieldName = "FromDate";
            this.colStudyFrom.Name = "colStudyFrom";
            this.colStudyFrom.Visible = true;
            this.colStudyFrom.VisibleIndex = 2;
            // 
            // rpeFromDate
            // 
            this.rpeFromDate.AutoHeight = false;
            this.rpeFromDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeFromDate.Mask.EditMask = "dd/MM/yyyy";
            this.rpeFromDate.Mask.UseMaskAsDisplayFormat = true;
            this.rpeFromDate.Name = "rpeFromDate";
            this.rpeFromDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colStudyTo
            // 
            this.colStudyTo.Caption = "To";
            this.colStudyTo.ColumnEdit = this.rpeTodate;
            this.colStudyTo.FieldName = "ToDate";
            this.colStudyTo.Name = "colStudyTo";
            this.colStudyTo.Visible = true;
            this.colStudyTo.VisibleIndex = 3;
            // 
            // rpeTodate
            // 
            this.rpeTodate.AutoHeight = false;
            this.rpeTodate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeTodate.Mask.EditMask = "dd/MM/yyyy";
            this.rpeTodate.Mask.UseMaskAsDisplayFormat = true;
            this.rpeTodate.Name = "rpeTodate";
            this.rpeTodate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colCompanyPaid
            // 
            this.colCompanyPaid.Caption = "Company paid";
            this.colCompanyPaid.FieldName = "CompanyPaid";
            this.colCompanyPaid.Name = "colCompanyPaid";
            this.colCompanyPaid.Visible = true;
            this.colCompanyPaid.VisibleIndex = 4;
            // 
            // colSubmitCertificate
            // 
            this.colSubmitCertificate.Caption = "SubmitCertificate";
            this.colSubmitCertificate.FieldName = "SubmitCertificate";
            this.colSubmitCertificate.Name = "colSubmitCertificate";
            this.colSubmitCertificate.Visible = true;
            this.colSubmitCertificate.VisibleIndex = 7;
            // 
            // colCommitFrom
            // 
            this.colCommitFrom.Caption = "Commit from";
            this.colCommitFrom.FieldName = "CommitFrom";
            this.colCommitFrom.Name = "colCommitFrom";
            this.colCommitFrom.Visible = true;
            this.colCommitFrom.VisibleIndex = 8;
            // 
            // colCommitTo
            // 
            this.colCommitTo.Caption = "Commit to";
            this.colCommitTo.FieldName = "CommitTo";
            this.colCommitTo.Name = "colCommitTo";
            this.colCommitTo.Visible = true;
            this.colCommitTo.VisibleIndex = 9;
            // 
            // colNote
            // 
            this.colNote.Caption = "Note";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 10;
            // 
            // colComAmount
            // 
            this.colComAmount.Caption = "ComAmount";
            this.colComAmount.FieldName = "ComAmount";
            this.colComAmount.Name = "colComAmount";
            this.colComAmount.Visible = true;
            this.colComAmount.VisibleIndex = 5;
            // 
            // colEmpAmount
            // 
            this.colEmpAmount.Caption = "EmpAmount";
            this.colEmpAmount.FieldName = "EmpAmount";
            this.colEmpAmount.Name = "colEmpAmount";
            this.colEmpAmount.Visible = true;
            this.colEmpAmount.VisibleIndex = 6;
            // 
            // Internaltraining
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 545);
            this.Controls.Add(this.grdTraining);
            this.Controls.Add(this.groupBox1);
            this.Name = "Internaltraining";
            this.Text = "EducationInformation";
            this.Load += new System.EventHandler(this.EducationInformation_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.grdTraining, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtComAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCommitTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCommitTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCommitFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCommitFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbSubmitCertificate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbCompanyPaid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTraniningCourse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTodate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTodate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTraining)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTraining)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTrainingCourse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeFromDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTodate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeTodate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}

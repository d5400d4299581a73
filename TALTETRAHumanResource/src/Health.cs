/*
 * Employee check-up records are loaded, edited and saved through one shared DataTable. An employee
 * ID comes from typing and leaving the box, from F3 or from a double-click picker, and each of
 * these ends in loadHealthList. loadHealthList fetches the rows, adds a blank row when there are
 * none, and rebinds the grid and the form editors. Table events raise DirtyData, which the reload
 * and reset prompts check. Add appends a row and Delete marks the selected saved rows, both only
 * in memory; Commit writes the whole table in one transaction and then reloads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TALTETRA.Component;
using TALTETRA.Component.Framework;
using TALTETRA.Common;
using TALTETRA.CommonForm;

namespace TALTETRA.HumanResource
{
    /// <summary>
    /// Edits one employee's check-up records in dtHealthList, with the form editors and the grid
    /// bound to the same table so both follow the current row; nothing reaches the database until
    /// Commit.
    /// </summary>
    public class Health : CCommonForm
    {
        /// <summary>
        /// These names are used by the editor bindings, the grid column FieldNames, the lookup
        /// ValueMembers and the Commit parameter list, so each must match a column returned by
        /// HR_person_Health_List.
        /// </summary>
        protected const String HealthID = "HealthID";
        protected const String ExaminationDate = "ExaminationDate";
        protected const String HospitalName = "HospitalName";
        protected const String Height_D = "Height";
        protected const String Weight = "Weight";
        protected const String BloodID = "BloodID";
        protected const String Note = "Note";
        /// <summary>
        /// CompanyPay is the column behind the ckbCpnPaidFee check editor and the "Company pay"
        /// grid column.
        /// </summary>
        protected const String CompanyPay = "CompanyPay";

        /// <summary>
        /// Vision, ChildrenNumber and HealthStatusID are shown both in the grid and in bound
        /// editors, like the constants above.
        /// </summary>
        protected const String Vision = "Vision";
        protected const String ChildrenNumber = "ChildrenNumber";
        protected const String HealthStatusID = "HealthStatusID";

        /// <summary>
        /// Null until an employee is first loaded; every reload assigns a new table instead of
        /// refilling the old one, which is why BindingData has to rebind each time.
        /// </summary>
        protected DataTable dtHealthList;
        /// <summary>
        /// One table feeds both the grid's repository lookup and the form's lookup editor, so both
        /// show the same status names for an ID.
        /// </summary>
        protected DataTable dtHealthStatusList;
        /// <summary>
        /// Blood list, shared in the same way by rpBloodList and cbxBloodID.
        /// </summary>
        protected DataTable dtLoodList;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LookUpEdit cbxBloodID;
        private DevExpress.XtraEditors.DateEdit dtpExaminationDate;
        private DevExpress.XtraEditors.TextEdit txtFullName;
        private DevExpress.XtraEditors.TextEdit txtVision;
        private System.Windows.Forms.Label lblBlood;
        private DevExpress.XtraEditors.TextEdit txtHospitalName;
        private System.Windows.Forms.Label lblHospitalName;
        private DevExpress.XtraEditors.TextEdit txtChildrenNumber;
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraEditors.TextEdit txtHeight;
        private DevExpress.XtraEditors.TextEdit txtEmployeeID;
        private System.Windows.Forms.Label lblHealthStatus;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblChildrenNumber;
        private System.Windows.Forms.Label lblVision;
        private System.Windows.Forms.Label lblEmployeeID;
        private System.Windows.Forms.Label lblExaminationDate;
        private DevExpress.XtraEditors.LookUpEdit cbxHealthStatusID;
        private DevExpress.XtraGrid.GridControl grdHealthList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvHealthList;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpExaminationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colExaminationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colHospitalName;
        private DevExpress.XtraGrid.Columns.GridColumn colHeight;
        private DevExpress.XtraGrid.Columns.GridColumn colWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colBloodID;
        private DevExpress.XtraGrid.Columns.GridColumn colVision;
        private DevExpress.XtraGrid.Columns.GridColumn colChildrenNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colHealthStatusID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpBloodList;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpHealthStatusList;
        private System.Windows.Forms.Label lblNote;
        /// <summary>
        /// Bound to CompanyPay in BindingData, whatever caption the designer gives it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ckbCpnPaidFee;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyPay;
        /// <summary>
        /// label2 to label6 are static "(*)" marks placed beside the employee ID, examination date,
        /// note, blood and health status editors.
        /// </summary>
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        //================================================
        #region public _ Section
        public Health()
        {
            // Fields are cleared before InitializeComponent, and label captions are replaced from
            // UIMessage afterwards, so the captions set in the designer are only placeholders.
            dtHealthList = null;
            dtHealthStatusList = null;
            dtLoodList = null;
            components = null;
            InitializeComponent();
            // A property cannot be passed by ref in C#, so the collection is copied into a local
            // first.
            Control.ControlCollection ctrCol = this.Controls;
            UIMessage.LoadLableName(ref ctrCol);
        }
        /// <summary>
        /// Failures during load are shown to the user and reported as false instead of being thrown
        /// to the host.
        /// </summary>
        public override bool InitializeData()
        {
            // Only an exception that escapes myInitializeData makes this return false; the bool
            // that myInitializeData returns is not consulted.
            try
            {
                myInitializeData();
            }
            catch (Exception objEx)
            {
                TALTETRA.Component.Helper.ShowException(objEx, this.Name + ".InitializeData()", "Paradise - talrirex");
                return false;
            }
            return true;
        }
        /// <summary>
        /// The parameter given by the host becomes the window title; a null parameter throws inside
        /// the try and is reported.
        /// </summary>
        public override void SetData(Object objParam)
        {
            try
            {
                this.Text = objParam.ToString(); 
            }
            catch (Exception objEx)
            {
                TALTETRA.Component.Helper.ShowException(objEx, this.Name + ".SetData()");
            }
        }
        #endregion
        //================================================
        #region private _ Section
        private bool myInitializeData()
        {
            // This catch covers the two lookup loads, because loadHealthList shows its own errors
            // and does not throw them.
            try
            {
                // The lookup tables load only here, after the health list; because loadHealthList
                // returns true on every path, including when it catches an error, the lookups
                // always load.
                if (loadHealthList())
                {
                    // The lookup procedures take no parameters, so the lists are the same for
                    // every employee.
                    dtHealthStatusList = DBEngine.execReturnDataTable("HR_person_HealthStatus_List");
                    // The grid column needs the repository item's source and the form needs the
                    // editor's, so the same table is set on both.
                    rpHealthStatusList.DataSource = dtHealthStatusList;
                    cbxHealthStatusID.Properties.DataSource = dtHealthStatusList;

                    // The blood list is loaded the same way as the status list just above.
                    dtLoodList = DBEngine.execReturnDataTable("HR_person_Blood_List");
                    rpBloodList.DataSource = dtLoodList;
                    cbxBloodID.Properties.DataSource = dtLoodList;
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "/" + this.Name + ".myInitializeData()");
                return false;
            }
            // Reached only when loadHealthList returns false, which none of its paths do.
            return true;
        }
        /// <summary>
        /// Rebuilds dtHealthList for the ID in txtEmployeeID. It is called at initialization, after
        /// each Commit, and whenever an employee is chosen by leaving the box, by F3 or by
        /// double-click.
        /// </summary>
        private bool loadHealthList()
        {
            // With no employee chosen nothing is loaded and dtHealthList stays as it was (null on
            // first open), yet true is returned, so the caller goes on to fill the lookups.
            if (txtEmployeeID.Text.Trim().Equals(""))
                return true;
            // Unsaved edits are dropped only when the user agrees; else they stay on screen.
            if (DirtyData && UIMessage.ShowMessage(5, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return true;
            // Errors are shown here and not rethrown, so every caller gets true whatever happens
            // inside.
            try
            {
                // The check above trims the text, but the raw text is sent; an ID typed as " E01 "
                // passes the check and goes to the procedure with its spaces.
                dtHealthList = this.DBEngine.execReturnDataTable("HR_person_Health_List", new object[] { "@LoginID", UserID, "@EmployeeID", txtEmployeeID.Text });
                // An employee with no records still gets one blank row holding only EmployeeID, so
                // the bound editors have a row to write into; that row is sent to the save
                // procedure on Commit like any other.
                if (dtHealthList != null && dtHealthList.Rows.Count <= 0)
                    CRowUtility.addNewRow(dtHealthList, new object[] { "EmployeeID", txtEmployeeID.Text });

                grdHealthList.DataSource = dtHealthList;                
                BindingData();
                // Cleared last so that whatever the fetch and the binding produced counts as the
                // clean, unchanged state.
                DirtyData = false;
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name, "loadHealthList()");
            }
            return true;
        }
        /// <summary>
        /// Wires the table events and the editor bindings for the current dtHealthList, so it needs
        /// a non-null table; loadHealthList calls it right after assigning one.
        /// </summary>
        private void BindingData()
        {
            // Detaching before attaching keeps each handler attached once, because loadHealthList
            // runs again on every employee change and after each save, and a double subscription
            // would fire twice per edit.
            dtHealthList.ColumnChanged -= new DataColumnChangeEventHandler(dtHealthList_ColumnChanged);
            dtHealthList.RowChanged -= new DataRowChangeEventHandler(dtHealthList_RowChanged);
            dtHealthList.ColumnChanged += new DataColumnChangeEventHandler(dtHealthList_ColumnChanged);
            dtHealthList.RowChanged += new DataRowChangeEventHandler(dtHealthList_RowChanged);

            // Each editor allows only one binding per property, and the table is replaced on every
            // reload, so the old bindings must be cleared before new ones are added or Add throws.
            txtChildrenNumber.DataBindings.Clear();
            txtHeight.DataBindings.Clear();
            txtHospitalName.DataBindings.Clear();
            txtVision.DataBindings.Clear();
            txtWeight.DataBindings.Clear();
            txtNote.DataBindings.Clear();
            ckbCpnPaidFee.DataBindings.Clear();
            dtpExaminationDate.DataBindings.Clear();
            cbxBloodID.DataBindings.Clear();
            cbxHealthStatusID.DataBindings.Clear();

            // Binding EditValue to the table follows the table's current position, which is the
            // row focused in the grid.
            txtChildrenNumber.DataBindings.Add("EditValue", dtHealthList, ChildrenNumber);
            txtHeight.DataBindings.Add("EditValue", dtHealthList, Height_D);
            txtHospitalName.DataBindings.Add("EditValue", dtHealthList, HospitalName);
            txtVision.DataBindings.Add("EditValue", dtHealthList, Vision);
            txtWeight.DataBindings.Add("EditValue", dtHealthList, Weight);
            dtpExaminationDate.DataBindings.Add("EditValue", dtHealthList, ExaminationDate);
            cbxBloodID.DataBindings.Add("EditValue", dtHealthList, BloodID);
            cbxHealthStatusID.DataBindings.Add("EditValue", dtHealthList, HealthStatusID);
            txtNote.DataBindings.Add("EditValue", dtHealthList, Note);
            // A CheckEdit's EditValue carries the checked value, so CompanyPay is written as the
            // editor's checked value.
            ckbCpnPaidFee.DataBindings.Add("EditValue", dtHealthList, CompanyPay);
            
        }
        /// <summary>
        /// Any change to a row or column marks the form dirty, which is what OnReset checks before
        /// asking to discard.
        /// </summary>
        void dtHealthList_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }
        /// <summary>
        /// ColumnChanged fires as soon as an editor writes a value, before the row edit is ended;
        /// RowChanged covers adds and ended edits, so both handlers are needed to catch every
        /// change.
        /// </summary>
        void dtHealthList_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }
        #endregion
        //================================================
        #region override _ Section
        public override bool OnAdd()
        {
            // A false from the base class stops the add before any row is created.
            if (!base.OnAdd())
                return false;

            try
            {
                // AddNewHealth rethrows its own errors, so a failure lands in the catch below and
                // Add reports false.
                if (!AddNewHealth())
                    return false;
            }
            catch (Exception objEx)
            {
                TALTETRA.Component.Helper.ShowException(objEx, this.Name + ".OnAdd()");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends every deleted row to the delete procedure and every other row to the save
        /// procedure inside one transaction, then shows a message and reloads the table so keys and
        /// row states match the database.
        /// </summary>
        public override bool Commit()
        {
            const int FLAG_SAVE = 0;
            const int FLAG_UPDATE = 1;
            int iFlagCommit = FLAG_SAVE;

            try
            {
                // The wait cursor is reset both after the normal path and in the outer catch,
                // because an exception skips the reset that follows the commit.
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // Every delete and save for this employee runs in one transaction: any failure
                    // rolls back the whole batch, and the exception is rethrown so the outer catch
                    // can reset the cursor and report it.
                    DBEngine.beginTransaction();
                    // A null or empty table still opens and commits an empty transaction and shows
                    // the save message.
                    if (dtHealthList != null && dtHealthList.Rows.Count > 0)
                    {
                        // Rows marked by Delete stay in Rows until AcceptChanges or a reload, so
                        // this loop is what sends deletions to the database.
                        foreach (DataRow drHealthList in dtHealthList.Rows)
                        {
                            // Deleted rows allow only their Original version, so the key is read
                            // through DataRowVersion.Original; reading the current version would
                            // throw.
                            if (drHealthList.RowState == DataRowState.Deleted)
                            {
                                DBEngine.exec("HR_person_Health_Delete", new object[] {
                                    "@HealthID", drHealthList[HealthID, DataRowVersion.Original],
                                    "@LoginID", UserID
                                });
                            }
                            else
                            {
                                // Every row that is not deleted goes to the save procedure,
                                // unchanged rows included, so the procedure has to handle a repeat
                                // write and a null HealthID for rows that are new.
                                DBEngine.exec("HR_person_Health_Save", new object[] {
                                    "@HealthID"             , drHealthList[HealthID],
                                    "@EmployeeID"           , drHealthList["EmployeeID"],
                                    "@ExaminationDate"      , drHealthList[ExaminationDate],
                                    "@HospitalName"         , drHealthList[HospitalName],
                                    "@Height"               , drHealthList[Height_D],
                                    "@Weight"               , drHealthList[Weight],
                                    "@BloodID"              , drHealthList[BloodID],
                                    "@Vision"               , drHealthList[Vision],
                                    "@ChildrenNumber"       , drHealthList[ChildrenNumber],
                                    "@HealthStatusID"       , drHealthList[HealthStatusID],
                                    "@Note"                 , drHealthList[Note],
                                    "@CompanyPay"           , drHealthList[CompanyPay], 
                                    "@LoginID"              , UserID
                                });
                            }
                        }
                    }

                    DBEngine.commit();
                }
                catch (Exception ex)
                {
                    DBEngine.rollback();
                    throw ex;
                }

                this.Cursor = Cursors.Default;

            }
            catch (Exception objEx)
            {
                // The exception skipped the reset after the commit, so the cursor is restored here
                // as well.
                this.Cursor = Cursors.Default;
                Helper.ShowException(objEx, this.Name + ".Commit()");
                return false;
            }

            // iFlagCommit is never changed from FLAG_SAVE, so this branch always shows the save
            // message, even when the batch held only deletions.
            if (iFlagCommit == FLAG_SAVE || iFlagCommit == FLAG_UPDATE)
                UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                UIMessage.ShowMessage("DELETE_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // After commit the table still holds its row states, so it is reloaded from the
            // database to take new HealthIDs and drop deleted rows before the next save.
            this.DirtyData = false;
            // DirtyData was cleared just before, so loadHealthList does not ask to discard the
            // changes that were just saved.
            loadHealthList();
            return true;
        }
        /// <summary>
        /// Rolls the table back to its last load after confirmation; nothing in the database
        /// changes.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                // The table is reset only when there are unsaved changes and the user confirms;
                // otherwise nothing is touched and true is still returned.
                if (DirtyData)
                {
                    if (UIMessage.ShowMessage(5, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // RejectChanges brings back deleted rows, removes added ones and restores
                        // edited values to the last load, then row errors are cleared so the grid
                        // shows no stale marks.
                        dtHealthList.RejectChanges();
                        foreach (DataRow drError in dtHealthList.GetErrors())
                            drError.ClearErrors();
                        // Focus returns to the employee ID box, where a new employee can be
                        // picked.
                        this.txtEmployeeID.Focus();
                        // RejectChanges raises RowChanged for each row it restores, which sets
                        // DirtyData again, so the flag is cleared only after it.
                        this.DirtyData = false;
                    }
                }
            }
            catch (Exception)
            {
                // Only the form name is shown here; the exception text itself is not displayed.
                MessageBox.Show(this.Name + ".OnReset");
                return false;
            }

            return true;
        }
        public override bool OnExport()
        {
            try
            {
                // The export dialog is given the grid view, not dtHealthList, so it works from
                // what the view holds.
                ExportData excelExport = new ExportData(grvHealthList);
                excelExport.ShowDialog();
            }
            catch (Exception objEx)
            {
                Helper.ShowException(objEx, this.Name + ".OnExport()");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Marks the selected saved rows as deleted in memory only; they reach the database on
        /// Commit and come back on Reset.
        /// </summary>
        public override bool OnDelete()
        {
            if (!base.OnDelete())
                return false;
            // Closing the editor and posting the current row first pushes any pending cell edit
            // into the table before rows are picked for deletion.
            grvHealthList.CloseEditor();
            grvHealthList.UpdateCurrentRow();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (dtHealthList != null)
                {
                    // Nothing is marked unless the user answers Yes to message 3.
                    if (UIMessage.ShowMessage(3, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Selected-row handles are turned into DataRows before any Delete call,
                        // because deleting while walking handles would shift the rows they point
                        // to.
                        int[] rowIndex = grvHealthList.GetSelectedRows();
                        // The array is sized to the whole selection; for example, three selected
                        // rows with one unsaved leave two filled slots and one null slot at the
                        // end.
                        DataRow[] drows = new DataRow[rowIndex.Length];
                        int ii = 0;
                        foreach (int i in rowIndex)
                        {
                            // Rows without a HealthID have not been saved yet, so they are
                            // skipped; their slots in drows stay null and are passed over below.
                            if (grvHealthList.GetDataRow(i)[HealthID] != System.DBNull.Value)
                                drows[ii++] = grvHealthList.GetDataRow(i);
                        }
                        foreach (DataRow dr in drows)
                        {
                            if (dr == null)
                                continue;
                            // Delete changes the row state to Deleted and keeps the row in the
                            // table, where Commit finds it and reads its original HealthID.
                            dr.Delete();
                            DirtyData = true;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception objEx)
            {
                grvHealthList.EndUpdate();
                this.Cursor = Cursors.Default;
                Helper.ShowException(objEx, this.Name + ".OnDelete()");
                return false;
            }
            return true;
        }
        #endregion
        //================================================
        private bool AddNewHealth()
        {
            // With no employee chosen, Add does nothing but still reports success.
            if (txtEmployeeID.Text.Trim().Equals(""))
                return true;
            try
            {
                // The new row carries only EmployeeID; HealthID stays null until the save
                // procedure assigns one and the table is reloaded.
                CRowUtility.addNewRow(dtHealthList, new object[] { "EmployeeID", txtEmployeeID.Text });
                // Focus moves to the examination date, the first editor after the employee fields.
                dtpExaminationDate.Focus();
            }
            catch (Exception ex)
            {
                // Rethrown so that OnAdd's catch reports the error and returns false.
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// F3 in the employee box opens the same picker as a double-click.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    Object result;
                    EmployeeIDList fWorkingFor = new EmployeeIDList();
                    // The picker's result is read as a string array of ID then full name; if it is
                    // closed without a choice, the cast or index throws and the catch reports it.
                    this.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out result);
                    txtEmployeeID.Text = ((string[])result)[0];
                    txtFullName.Text = ((string[])result)[1];
                    // When focus later leaves the box, the Leave handler looks up the same ID and
                    // reloads the list a second time.
                    loadHealthList();
                }
                catch (Exception ex)
                {
                    TALTETRA.Component.Helper.ShowException(ex, this.Name, "txtEmployeeID_KeyUp");
                }
            }
        }
        /// <summary>
        /// Leaving the box looks the ID up; a known ID fills the name and reloads the list, an
        /// unknown one clears the name and keeps focus in the box until it is corrected.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, EventArgs e)
        {
            // A blank box skips the lookup, leaving the name and the list as they were.
            if (!txtEmployeeID.Text.Trim().Equals(""))
            {
                // The name is taken from the first column of the first row returned.
                System.Data.DataTable dt = this.DBEngine.execReturnDataTable("sp_hr_get_fullname"
                                        , new object[] { "@EmployeeID", txtEmployeeID.Text, "@LoginID", UserID });
                if (dt != null && dt.Rows.Count > 0)
                {
                    txtFullName.Text = dt.Rows[0][0].ToString();
                    loadHealthList();
                }
                else
                {
                    txtFullName.Text = "";
                    txtEmployeeID.SelectAll();
                    txtEmployeeID.Focus();
                }
            }
        }
        /// <summary>
        /// Focus starts in the employee box, since nothing else can be edited until an employee's
        /// rows are loaded.
        /// </summary>
        private void Health_Load(object sender, EventArgs e)
        {
            txtEmployeeID.Focus();
        }

        private void txtEmployeeID_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the same picker flow as the F3 key, and reloads the list when an employee is
        /// returned.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Object result;
                EmployeeIDList fWorkingFor = new EmployeeIDList();
                this.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out result);
                txtEmployeeID.Text = ((string[])result)[0];
                txtFullName.Text = ((string[])result)[1];
                loadHealthList();
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, this.Name, "txtEmployeeID_KeyUp");
            }
        }

        private void txtHospitalName_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components is disposed only when it was created, then the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, the grid columns and the lookup editors. Column FieldNames and lookup
        /// ValueMembers come from the name constants, the label captions are replaced by the
        /// constructor, and the view's MultiSelect option is what lets OnDelete act on several rows
        /// at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbCpnPaidFee = new DevExpress.XtraEditors.CheckEdit();
            this.cbxHealthStatusID = new DevExpress.XtraEditors.LookUpEdit();
            this.cbxBloodID = new DevExpress.XtraEditors.LookUpEdit();
            this.dtpExaminationDate = new DevExpress.XtraEditors.DateEdit();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.txtFullName = new DevExpress.XtraEditors.TextEdit();
            this.txtVision = new DevExpress.XtraEditors.TextEdit();
            this.lblBlood = new System.Windows.Forms.Label();
            this.txtHospitalName = new DevExpress.XtraEditors.TextEdit();
            this.lblHospitalName = new System.Windows.Forms.Label();
            this.txtChildrenNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtHeight = new DevExpress.XtraEditors.TextEdit();
            this.txtEmployeeID = new DevExpress.XtraEditors.TextEdit();
            this.lblHealthStatus = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblChildrenNumber = new System.Windows.Forms.Label();
            this.lblVision = new System.Windows.Forms.Label();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.lblExaminationDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grdHealthList = new DevExpress.XtraGrid.GridControl();
            this.grvHealthList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExaminationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpExaminationDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colHospitalName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBloodID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpBloodList = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colVision = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChildrenNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHealthStatusID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpHealthStatusList = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompanyPay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbCpnPaidFee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxHealthStatusID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBloodID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExaminationDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExaminationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChildrenNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHealthList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHealthList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpExaminationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpExaminationDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpBloodList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpHealthStatusList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Location = new System.Drawing.Point(0, 469);
            this.pnlFWCommand.Size = new System.Drawing.Size(657, 38);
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
            this.pnlFWClose.Location = new System.Drawing.Point(506, 0);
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
            this.lblFWDecorateingLine.Location = new System.Drawing.Point(0, 507);
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(657, 2);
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
            this.groupBox1.Controls.Add(this.ckbCpnPaidFee);
            this.groupBox1.Controls.Add(this.cbxHealthStatusID);
            this.groupBox1.Controls.Add(this.cbxBloodID);
            this.groupBox1.Controls.Add(this.dtpExaminationDate);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.txtFullName);
            this.groupBox1.Controls.Add(this.txtVision);
            this.groupBox1.Controls.Add(this.lblBlood);
            this.groupBox1.Controls.Add(this.txtHospitalName);
            this.groupBox1.Controls.Add(this.lblHospitalName);
            this.groupBox1.Controls.Add(this.txtChildrenNumber);
            this.groupBox1.Controls.Add(this.txtWeight);
            this.groupBox1.Controls.Add(this.txtHeight);
            this.groupBox1.Controls.Add(this.txtEmployeeID);
            this.groupBox1.Controls.Add(this.lblHealthStatus);
            this.groupBox1.Controls.Add(this.lblWeight);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.lblHeight);
            this.groupBox1.Controls.Add(this.lblChildrenNumber);
            this.groupBox1.Controls.Add(this.lblVision);
            this.groupBox1.Controls.Add(this.lblEmployeeID);
            this.groupBox1.Controls.Add(this.lblExaminationDate);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(3, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(648, 176);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // ckbCpnPaidFee
            // 
            this.ckbCpnPaidFee.Location = new System.Drawing.Point(440, 142);
            this.ckbCpnPaidFee.Name = "ckbCpnPaidFee";
            this.ckbCpnPaidFee.Properties.Caption = "Married";
            this.ckbCpnPaidFee.Size = new System.Drawing.Size(192, 19);
            this.ckbCpnPaidFee.TabIndex = 22;
            // 
            // cbxHealthStatusID
            // 
            this.cbxHealthStatusID.Location = new System.Drawing.Point(452, 119);
            this.cbxHealthStatusID.Name = "cbxHealthStatusID";
            this.cbxHealthStatusID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxHealthStatusID.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(HealthStatusID, "ID", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HealthStatusName", "Health Status", 120)});
            this.cbxHealthStatusID.Properties.DisplayMember = "HealthStatusName";
            this.cbxHealthStatusID.Properties.NullText = "";
            this.cbxHealthStatusID.Properties.ValueMember = HealthStatusID;
            this.cbxHealthStatusID.Size = new System.Drawing.Size(190, 20);
            this.cbxHealthStatusID.TabIndex = 17;
            // 
            // cbxBloodID
            // 
            this.cbxBloodID.Location = new System.Drawing.Point(452, 93);
            this.cbxBloodID.Name = "cbxBloodID";
            this.cbxBloodID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxBloodID.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(BloodID, "ID", 50),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BloodName", "Blood", 120)});
            this.cbxBloodID.Properties.DisplayMember = "BloodName";
            this.cbxBloodID.Properties.NullText = "";
            this.cbxBloodID.Properties.ValueMember = BloodID;
            this.cbxBloodID.Size = new System.Drawing.Size(190, 20);
            this.cbxBloodID.TabIndex = 15;
            // 
            // dtpExaminationDate
            // 
            this.dtpExaminationDate.EditValue = new System.DateTime(2009, 10, 20, 0, 0, 0, 0);
            this.dtpExaminationDate.Location = new System.Drawing.Point(122, 41);
            this.dtpExaminationDate.Name = "dtpExaminationDate";
            this.dtpExaminationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpExaminationDate.Properties.Mask.EditMask = "99/99/0000";
            this.dtpExaminationDate.Properties.NullDate = new System.DateTime(1777, 12, 9, 10, 56, 36, 0);
            this.dtpExaminationDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpExaminationDate.Size = new System.Drawing.Size(131, 20);
            this.dtpExaminationDate.TabIndex = 5;
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(122, 145);
            this.txtNote.Name = "txtNote";
            this.txtNote.Properties.MaxLength = 400;
            this.txtNote.Size = new System.Drawing.Size(312, 20);
            this.txtNote.TabIndex = 21;
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(259, 15);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 50;
            this.txtFullName.Size = new System.Drawing.Size(383, 20);
            this.txtFullName.TabIndex = 3;
            // 
            // txtVision
            // 
            this.txtVision.Location = new System.Drawing.Point(122, 93);
            this.txtVision.Name = "txtVision";
            this.txtVision.Properties.MaxLength = 20;
            this.txtVision.Size = new System.Drawing.Size(190, 20);
            this.txtVision.TabIndex = 13;
            // 
            // lblBlood
            // 
            this.lblBlood.AutoSize = true;
            this.lblBlood.Location = new System.Drawing.Point(330, 96);
            this.lblBlood.Name = "lblBlood";
            this.lblBlood.Size = new System.Drawing.Size(58, 13);
            this.lblBlood.TabIndex = 14;
            this.lblBlood.Text = "First name:";
            // 
            // txtHospitalName
            // 
            this.txtHospitalName.Location = new System.Drawing.Point(452, 41);
            this.txtHospitalName.Name = "txtHospitalName";
            this.txtHospitalName.Properties.MaxLength = 100;
            this.txtHospitalName.Size = new System.Drawing.Size(190, 20);
            this.txtHospitalName.TabIndex = 7;
            this.txtHospitalName.EditValueChanged += new System.EventHandler(this.txtHospitalName_EditValueChanged);
            // 
            // lblHospitalName
            // 
            this.lblHospitalName.AutoSize = true;
            this.lblHospitalName.Location = new System.Drawing.Point(330, 47);
            this.lblHospitalName.Name = "lblHospitalName";
            this.lblHospitalName.Size = new System.Drawing.Size(58, 13);
            this.lblHospitalName.TabIndex = 6;
            this.lblHospitalName.Text = "First name:";
            // 
            // txtChildrenNumber
            // 
            this.txtChildrenNumber.Location = new System.Drawing.Point(122, 119);
            this.txtChildrenNumber.Name = "txtChildrenNumber";
            this.txtChildrenNumber.Properties.Mask.EditMask = "###,###,##0";
            this.txtChildrenNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtChildrenNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtChildrenNumber.Properties.MaxLength = 4;
            this.txtChildrenNumber.Size = new System.Drawing.Size(190, 20);
            this.txtChildrenNumber.TabIndex = 19;
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(452, 67);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Properties.MaxLength = 50;
            this.txtWeight.Size = new System.Drawing.Size(190, 20);
            this.txtWeight.TabIndex = 11;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(122, 67);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Properties.MaxLength = 50;
            this.txtHeight.Size = new System.Drawing.Size(190, 20);
            this.txtHeight.TabIndex = 9;
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.Location = new System.Drawing.Point(122, 15);
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtEmployeeID.Properties.Appearance.Options.UseBackColor = true;
            this.txtEmployeeID.Properties.MaxLength = 20;
            this.txtEmployeeID.Size = new System.Drawing.Size(131, 20);
            this.txtEmployeeID.TabIndex = 2;
            this.txtEmployeeID.EditValueChanged += new System.EventHandler(this.txtEmployeeID_EditValueChanged);
            this.txtEmployeeID.DoubleClick += new System.EventHandler(this.txtEmployeeID_DoubleClick);
            this.txtEmployeeID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeID_KeyUp);
            // 
            // lblHealthStatus
            // 
            this.lblHealthStatus.AutoSize = true;
            this.lblHealthStatus.Location = new System.Drawing.Point(330, 122);
            this.lblHealthStatus.Name = "lblHealthStatus";
            this.lblHealthStatus.Size = new System.Drawing.Size(58, 13);
            this.lblHealthStatus.TabIndex = 16;
            this.lblHealthStatus.Text = "First name:";
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(330, 70);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(58, 13);
            this.lblWeight.TabIndex = 10;
            this.lblWeight.Text = "First name:";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(10, 148);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(58, 13);
            this.lblNote.TabIndex = 20;
            this.lblNote.Text = "First name:";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(10, 66);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(41, 13);
            this.lblHeight.TabIndex = 8;
            this.lblHeight.Text = "Formal ";
            // 
            // lblChildrenNumber
            // 
            this.lblChildrenNumber.AutoSize = true;
            this.lblChildrenNumber.Location = new System.Drawing.Point(10, 122);
            this.lblChildrenNumber.Name = "lblChildrenNumber";
            this.lblChildrenNumber.Size = new System.Drawing.Size(58, 13);
            this.lblChildrenNumber.TabIndex = 18;
            this.lblChildrenNumber.Text = "First name:";
            // 
            // lblVision
            // 
            this.lblVision.AutoSize = true;
            this.lblVision.Location = new System.Drawing.Point(10, 96);
            this.lblVision.Name = "lblVision";
            this.lblVision.Size = new System.Drawing.Size(58, 13);
            this.lblVision.TabIndex = 12;
            this.lblVision.Text = "First name:";
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(10, 18);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(58, 13);
            this.lblEmployeeID.TabIndex = 1;
            this.lblEmployeeID.Text = "First name:";
            // 
            // lblExaminationDate
            // 
            this.lblExaminationDate.AutoSize = true;
            this.lblExaminationDate.Location = new System.Drawing.Point(10, 44);
            this.lblExaminationDate.Name = "lblExaminationDate";
            this.lblExaminationDate.Size = new System.Drawing.Size(58, 13);
            this.lblExaminationDate.TabIndex = 4;
            this.lblExaminationDate.Text = "First name:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(108, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 13);
            this.label6.TabIndex = 59;
            this.label6.Text = "(*)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(437, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 13);
            this.label5.TabIndex = 59;
            this.label5.Text = "(*)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(437, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 13);
            this.label4.TabIndex = 59;
            this.label4.Text = "(*)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(108, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 59;
            this.label3.Text = "(*)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 59;
            this.label2.Text = "(*)";
            // 
            // grdHealthList
            // 
            this.grdHealthList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHealthList.EmbeddedNavigator.Name = "";
            this.grdHealthList.FormsUseDefaultLookAndFeel = false;
            this.grdHealthList.Location = new System.Drawing.Point(1, 183);
            this.grdHealthList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdHealthList.MainView = this.grvHealthList;
            this.grdHealthList.Name = "grdHealthList";
            this.grdHealthList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpExaminationDate,
            this.rpBloodList,
            this.rpHealthStatusList});
            this.grdHealthList.Size = new System.Drawing.Size(653, 280);
            this.grdHealthList.TabIndex = 58;
            this.grdHealthList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvHealthList});
            // 
            // grvHealthList
            // 
            this.grvHealthList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExaminationDate,
            this.colHospitalName,
            this.colHeight,
            this.colWeight,
            this.colBloodID,
            this.colVision,
            this.colChildrenNumber,
            this.colHealthStatusID,
            this.colNote,
            this.colCompanyPay});
            this.grvHealthList.GridControl = this.grdHealthList;
            this.grvHealthList.Name = "grvHealthList";
            this.grvHealthList.OptionsSelection.MultiSelect = true;
            this.grvHealthList.OptionsView.ColumnAutoWidth = false;
            this.grvHealthList.OptionsView.ShowGroupPanel = false;
            // 
            // colExaminationDate
            // 
            this.colExaminationDate.Caption = "Examination Date";
            this.colExaminationDate.ColumnEdit = this.rpExaminationDate;
            this.colExaminationDate.FieldName = ExaminationDate;
            this.colExaminationDate.Name = "colExaminationDate";
            this.colExaminationDate.Visible = true;
            this.colExaminationDate.VisibleIndex = 0;
            this.colExaminationDate.Width = 98;
            // 
            // rpExaminationDate
            // 
            this.rpExaminationDate.AutoHeight = false;
            this.rpExaminationDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpExaminationDate.Mask.EditMask = "dd/MM/yyyy";
            this.rpExaminationDate.Mask.UseMaskAsDisplayFormat = true;
            this.rpExaminationDate.Name = "rpExaminationDate";
            this.rpExaminationDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colHospitalName
            // 
            this.colHospitalName.Caption = "Hospital Name";
            this.colHospitalName.FieldName = HospitalName;
            this.colHospitalName.Name = "colHospitalName";
            this.colHospitalName.Visible = true;
            this.colHospitalName.VisibleIndex = 1;
            this.colHospitalName.Width = 176;
            // 
            // colHeight
            // 
            this.colHeight.Caption = Height_D;
            this.colHeight.FieldName = Height_D;
            this.colHeight.Name = "colHeight";
            this.colHeight.Visible = true;
            this.colHeight.VisibleIndex = 2;
            // 
            // colWeight
            // 
            this.colWeight.Caption = Weight;
            this.colWeight.FieldName = Weight;
            this.colWeight.Name = "colWeight";
            this.colWeight.Visible = true;
            this.colWeight.VisibleIndex = 3;
            // 
            // colBloodID
            // 
            this.colBloodID.Caption = "Blood";
            this.colBloodID.ColumnEdit = this.rpBloodList;
            this.colBloodID.FieldName = BloodID;
            this.colBloodID.Name = "colBloodID";
            this.colBloodID.Visible = true;
            this.colBloodID.VisibleIndex = 4;
            // 
            // rpBloodList
            // 
            this.rpBloodList.AutoHeight = false;
            this.rpBloodList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpBloodList.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(BloodID, "ID", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BloodName", "Blood", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpBloodList.DisplayMember = "BloodName";
            this.rpBloodList.Name = "rpBloodList";
            this.rpBloodList.NullText = "";
            this.rpBloodList.ValueMember = BloodID;
            // 
            // colVision
            // 
            this.colVision.Caption = Vision;
            this.colVision.FieldName = Vision;
            this.colVision.Name = "colVision";
            this.colVision.Visible = true;
            this.colVision.VisibleIndex = 5;
            // 
            // colChildrenNumber
            // 
            this.colChildrenNumber.Caption = "Children";
            this.colChildrenNumber.FieldName = ChildrenNumber;
            this.colChildrenNumber.Name = "colChildrenNumber";
            this.colChildrenNumber.Visible = true;
            this.colChildrenNumber.VisibleIndex = 6;
            // 
            // colHealthStatusID
            // 
            this.colHealthStatusID.Caption = "Health Status";
            this.colHealthStatusID.ColumnEdit = this.rpHealthStatusList;
            this.colHealthStatusID.FieldName = HealthStatusID;
            this.colHealthStatusID.Name = "colHealthStatusID";
            this.colHealthStatusID.Visible = true;
            this.colHealthStatusID.VisibleIndex = 7;
            this.colHealthStatusID.Width = 196;
            // 
            // rpHealthStatusList
            // 
            this.rpHealthStatusList.AutoHeight = false;
            this.rpHealthStatusList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpHealthStatusList.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(HealthStatusID, "ID", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HealthStatusName", "Health Status", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpHealthStatusList.DisplayMember = "HealthStatusName";
            this.rpHealthStatusList.Name = "rpHealthStatusList";
            this.rpHealthStatusList.NullText = "";
            this.rpHealthStatusList.ValueMember = HealthStatusID;
            // 
            // colNote
            // 
            this.colNote.Caption = Note;
            this.colNote.FieldName = Note;
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 8;
            // 
            // colCompanyPay
            // 
            this.colCompanyPay.Caption = "Company pay";
            this.colCompanyPay.FieldName = CompanyPay;
            this.colCompanyPay.Name = "colCompanyPay";
            this.colCompanyPay.Visible = true;
            this.colCompanyPay.VisibleIndex = 9;
            // 
            // Health
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 509);
            this.Controls.Add(this.grdHealthList);
            this.Controls.Add(this.groupBox1);
            this.Name = "Health";
            this.Text = "Health Status";
            this.Load += new System.EventHandler(this.Health_Load);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.grdHealthList, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbCpnPaidFee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxHealthStatusID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBloodID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExaminationDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExaminationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChildrenNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHealthList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHealthList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpExaminationDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpExaminationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpBloodList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpHealthStatusList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Edits one employee's transfer history and appointment history in two grids, each backed by a
 * DataTable filled by a stored procedure. Choosing an employee ID calls loadWorkingHistory, which
 * reloads the lookup lists and both tables and hooks change events that set DirtyData; an ID can
 * be typed and left, or picked with F3 or a double-click. Edits, additions and deletes stay in the
 * tables until Commit sends each changed row to a save or delete procedure inside one transaction
 * and reloads. OnReset discards pending changes, and the print buttons export one selected, saved
 * decision to Excel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TALTETRA.Component;
using TALTETRA.Component.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using TALTETRA.Common;
using TALTETRA.Report;
using TALTETRA.CommonForm;


namespace TALTETRA.HumanResource 
{
    /// <summary>
    /// Overrides InitializeData, SetData, Commit and OnReset of CCommonForm and uses its DBEngine,
    /// UserID, DirtyData and OpenObject members.
    /// </summary>
    public class WorkingHistory : TALTETRA.Component.Framework.CCommonForm
    {
        /// <summary>
        /// Pending transfer rows for the loaded employee. It stays null until loadWorkingHistory
        /// runs with a non-empty ID, so Commit, the delete handler and the print handler test it
        /// for null.
        /// </summary>
        protected System.Data.DataTable dtTranfer;
        /// <summary>
        /// Same role as dtTranfer, for appointment rows.
        /// </summary>
        protected System.Data.DataTable dtAppointed;

        /// <summary>
        /// Column names read from the procedure results and bound by the grid columns; DesHistoryID
        /// and PosHistoryID serve as the primary keys used by Rows.Find.
        /// </summary>
        protected const string DesHistoryID = "DesHistoryID";
        protected const string PosHistoryID = "PosHistoryID";
        protected const string DecissionNo = "DecissionNo";
        protected const string DepartmentID = "DepartmentID";
        protected const string DepartmentName = "DepartmentName";
        protected const string PositionName = "PositionName";
        protected const string ChangedDate = "ChangedDate";
        protected const string PositionID = "PositionID";
        protected const string SignedDate = "SignedDate";

        private DevExpress.XtraEditors.TextEdit txtFullName;
        private DevExpress.XtraEditors.TextEdit txtEmployeeID;
        private System.Windows.Forms.Label lblEmployeeID;
        private DevExpress.XtraGrid.GridControl grdTranfer;
        private DevExpress.XtraGrid.Views.Grid.GridView grvTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentName;
        private DevExpress.XtraGrid.Columns.GridColumn colDecissionNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDivChangedDate;
        private GroupBox grbTransfer;
        private GroupBox grbAppointed;
        private DevExpress.XtraGrid.GridControl grdAppointed;
        private DevExpress.XtraGrid.Views.Grid.GridView grvAppointed;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionName;
        private DevExpress.XtraGrid.Columns.GridColumn colChangedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDecissionNoPos;
        private DevExpress.XtraEditors.SimpleButton btnPrint2;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn colDesHistoryID;
        private DevExpress.XtraEditors.SimpleButton btnAddTransfer;
        private DevExpress.XtraEditors.SimpleButton btnAddAppointed;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionNameT;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpePosition;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colSignedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSignDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpeSignedDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpeSignDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpePositionIDApp;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentApp;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeDepartmentApp;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public WorkingHistory()
        {
            // Both tables start null so the null checks treat the form as having no employee
            // loaded.
            dtTranfer = null;
            dtAppointed = null;
            InitializeComponent();
            // Passes the form's control collection so LoadLableName can set label text from the
            // message store.
            Control.ControlCollection ctrls = this.Controls;
			TALTETRA.Component.UIMessage.LoadLableName(ref ctrls);
        }

        /// <summary>
        /// Reports failure to the caller by returning false after showing the exception, instead of
        /// letting it escape.
        /// </summary>
        public override bool InitializeData()
        {
            try 
            {
                myInitializeData();
                return true;
            }
            catch (Exception objExce) 
            {
                TALTETRA.Component.Helper.ShowException(objExce, this.Name + ".InitializeData()", "Paradise - talrirex");
                return false;
            }
        }

        /// <summary>
        /// Uses the parameter's text as the window caption. A null parameter throws inside the try,
        /// and the error is only shown, so the caption stays unchanged.
        /// </summary>
        public override void SetData(object objParam)
        {
            try 
            {
                Text = objParam.ToString();
            }
            catch(Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc,this.Name+".SetData()");
            }
        }

        /// <summary>
        /// Added and Modified rows go to the save procedures with all their fields, Deleted rows go
        /// to the delete procedures with only their key, and Unchanged rows are skipped. On failure
        /// the work is rolled back, the error is shown and false is returned with the table changes
        /// kept, so the user can correct them and save again.
        /// </summary>
        public override bool Commit()
        {
            int intResult = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    // The transaction starts before either loop, so transfer and appointment
                    // writes commit or roll back together.
                    DBEngine.beginTransaction();
                    if (dtTranfer != null)
                        if (dtTranfer.Rows.Count > 0)
                        {
                            foreach (DataRow drTranfer in dtTranfer.Rows)
                            {
                                // EmployeeID comes from the text box, not the row, so every saved
                                // row is tied to the employee currently shown.
                                if ((drTranfer.RowState == DataRowState.Modified) || (drTranfer.RowState == DataRowState.Added))
                                {
                                    DBEngine.exec("HR_DivDepSecHis_Save",
                                                  "@DesHistoryID", drTranfer[DesHistoryID],
                                                  "@EmployeeID", txtEmployeeID.Text,
                                                  "@DecissionNO", drTranfer[DecissionNo],
                                                  "@DepartmentID", drTranfer[DepartmentID],
                                                  "@ChangedDate", drTranfer[ChangedDate],
                                                  "@PositionID", drTranfer[PositionID],
                                                  "@SignedDate", drTranfer[SignedDate],
                                                  "@LoginID", this.UserID);
                                }

                                // A deleted row's current values can no longer be read, so its key
                                // is taken from the Original version. Rows added and then deleted
                                // before saving are detached by Delete and never reach this loop.
                                if (drTranfer.RowState == DataRowState.Deleted)
                                {
                                    DBEngine.exec("HR_DivDepSecHis_Delete",
                                                  "@DesHistoryID", drTranfer[DesHistoryID, DataRowVersion.Original],
                                                  "@LoginID", this.UserID);
                                }

                            }
                        }

                    if (dtAppointed != null)
                        if (dtAppointed.Rows.Count > 0)
                        {
                            foreach (DataRow drAppointed in dtAppointed.Rows)
                            {
                                if ((drAppointed.RowState == DataRowState.Modified) || (drAppointed.RowState == DataRowState.Added))
                                {
                                    DBEngine.exec("HR_PositionHis_Save",
                                                  "@PosHistoryID", drAppointed[PosHistoryID],
                                                  "@DecissionNO", drAppointed[DecissionNo],
                                                  "@PositionID", drAppointed[PositionID],
                                                  "@DepartmentID", drAppointed[DepartmentID],
                                                  "@ChangedDate", drAppointed[ChangedDate],
                                                  "@EmployeeID", txtEmployeeID.Text,
                                                  "@SignedDate", drAppointed[SignedDate],
                                                  "@LoginID", this.UserID);
                                }
                                if (drAppointed.RowState == DataRowState.Deleted)
                                {
                                    DBEngine.exec("HR_PositionHis_Delete",
                                              "@PosHistoryID", drAppointed[PosHistoryID, DataRowVersion.Original],
                                              "@LoginID", this.UserID);
                                }

                            }
                        }

                    // Row states are never accepted here. The reload after the message replaces
                    // both tables with fresh Unchanged rows.
                    DBEngine.commit();
                }
                catch (Exception objEx)
                {
                    // Rolls back before rethrowing so the outer handler can restore the cursor and
                    // report the error.
                    DBEngine.rollback();
                    throw objEx;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".Commit()");
                return false;
            }

            if (intResult == 0 || intResult == 1)
                UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                UIMessage.ShowMessage("DELETE_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // Cleared before reloading. The new tables get their handlers only after they are
            // filled, so loading does not set it again.
            DirtyData = false;
            loadWorkingHistory();
            return true;
        }

        /// <summary>
        /// Asks only when there are unsaved changes. On OK, RejectChanges restores modified and
        /// deleted rows and removes added ones. Returns true even when the user cancels, and false
        /// only if an exception occurs.
        /// </summary>
        public override bool OnReset()
        {
            try 
            {
                if (DirtyData)
                {
                    if (UIMessage.ShowMessage(UIMessage.MessageID.CONFIRM_RESET, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        dtAppointed.RejectChanges();
                        dtTranfer.RejectChanges();
                        DirtyData = false;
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

        /// <summary>
        /// Returns true on every path without an exception, including when no employee ID is
        /// entered.
        /// </summary>
        private bool myInitializeData()
        {
            try
            {
                if (loadWorkingHistory())
                    return true;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message + "/" + this.Name + ".myInitializeData()");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A blank ID box returns success without loading, so the tables keep their previous value.
        /// Otherwise each lookup source is set before its grid is bound, so position and department
        /// IDs display as names. Each call creates new tables and subscribes the four handlers to
        /// them.
        /// </summary>
        private bool loadWorkingHistory()
        {
            if (txtEmployeeID.Text.Trim().Equals(""))
                return true;

            rpePositionIDApp.DataSource = base.DBEngine.execReturnDataTable("Gen_Position_List");
            rpeDepartmentApp.DataSource = base.DBEngine.execReturnDataTable("Gen_Department_List", "@LoginID", UserID);
            
            dtAppointed = base.DBEngine.execReturnDataTable("HR_PositionHis_List", "@EmployeeID", txtEmployeeID.Text, "@LoginID", UserID);
            // The primary key lets the delete handlers locate rows with Rows.Find.
            dtAppointed.PrimaryKey = new DataColumn[] { dtAppointed.Columns[PosHistoryID] };
            grdAppointed.DataSource = dtAppointed;
            dtAppointed.ColumnChanged += new DataColumnChangeEventHandler(dtAppointed_ColumnChanged);
            dtAppointed.RowChanged += new DataRowChangeEventHandler(dtAppointed_RowChanged);

            rpeDepartment.DataSource = base.DBEngine.execReturnDataTable("Gen_Department_List", "@LoginID", UserID);
            rpePosition.DataSource = base.DBEngine.execReturnDataTable("Gen_Position_List");
            dtTranfer = base.DBEngine.execReturnDataTable("HR_DivDepSecHis_List", "@EmployeeID", txtEmployeeID.Text, "@LoginID", UserID);
            dtTranfer.PrimaryKey = new DataColumn[] { dtTranfer.Columns[DesHistoryID] };
            grdTranfer.DataSource = dtTranfer;
            dtTranfer.ColumnChanged += new DataColumnChangeEventHandler(dtTranfer_ColumnChanged);
            dtTranfer.RowChanged += new DataRowChangeEventHandler(dtTranfer_RowChanged);

            return true;
        }

        /// <summary>
        /// Any row or column change in either table marks the form dirty. That blocks printing and
        /// triggers the confirmation prompts in OnReset and txtEmployeeID_Leave.
        /// </summary>
        private void dtAppointed_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }

        private void dtTranfer_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }

        private void dtTranfer_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }

        private void dtAppointed_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DirtyData = true;
        }

        /// <summary>
        /// F3 opens the employee picker through OpenObject. The result must be a string array with
        /// the ID at index 0 and the full name at index 1. A null result, or one with fewer than
        /// two entries, throws and is shown by ShowException.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    object objResult;
                    TALTETRA.CommonForm.EmployeeIDList objEmployeeID = new EmployeeIDList();
                    this.OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objResult);
                    txtEmployeeID.Text = ((string[])objResult)[0];
                    txtFullName.Text = ((string[])objResult)[1];
                    loadWorkingHistory();
                }
                catch (Exception exc)
                {
                    TALTETRA.Component.Helper.ShowException(exc, Name, "txtEmployeeID_KeyUp");
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the ID box, and does nothing for a blank ID. A non-empty ID is
        /// checked with sp_hr_get_fullname. If rows come back, pending edits are discarded only
        /// after the user confirms, the first cell becomes the full name, and both grids reload. If
        /// nothing comes back, the name is cleared and focus returns to the ID with its text
        /// selected.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, EventArgs e)
        {
            if (!txtEmployeeID.Text.Trim().Equals(""))
            {
                DataTable ntaTable = base.DBEngine.execReturnDataTable("sp_hr_get_fullname", "@EmployeeID", txtEmployeeID.Text, "@LoginID", UserID);
                if (ntaTable != null && ntaTable.Rows.Count > 0)
                {
                    if (DirtyData && UIMessage.ShowMessage(UIMessage.MessageID.CONFIRM_RESET, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        return;
                    txtFullName.Text = ntaTable.Rows[0][0].ToString();
                    loadWorkingHistory();
                    // The reload replaced both tables, so no pending edits remain.
                    DirtyData = false;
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
        /// After confirmation, the Delete key removes every selected grid row from dtTranfer. All
        /// rows are resolved to DataRows by key before any is deleted, because each Delete drops
        /// its row from the bound view and would shift the handles still to be read. An Added row
        /// is removed outright, while a loaded row stays marked Deleted until Commit.
        /// </summary>
        private void grdTranfer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (dtTranfer != null)
                    if (UIMessage.ShowMessage(UIMessage.MessageID.CONFIRMDELETE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        int[] rowIndexes = grvTransfer.GetSelectedRows();
                        DataRow[] drDeleted = new DataRow[rowIndexes.Length];
                        int i = 0;
                        // Find requires the primary key, so it is assigned here to the same column
                        // set at load.
                        dtTranfer.PrimaryKey = new DataColumn[] { dtTranfer.Columns[DesHistoryID] };
                        foreach (int rowIndex in rowIndexes)
                            drDeleted[i++] = dtTranfer.Rows.Find(grvTransfer.GetDataRow(rowIndex)[DesHistoryID]);
                        foreach (DataRow dr in drDeleted)
                        {
                            dr.Delete();
                            DirtyData = true;
                        }
                    }

            }
        }

        /// <summary>
        /// Same steps as grdTranfer_KeyUp for the appointment grid, keyed on PosHistoryID.
        /// </summary>
        private void grdAppointed_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (dtAppointed != null)
                    if (UIMessage.ShowMessage(UIMessage.MessageID.CONFIRMDELETE , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        int[] rowIndexes = grvAppointed.GetSelectedRows();
                        DataRow[] drDeleted = new DataRow[rowIndexes.Length];
                        int i = 0;
                        dtAppointed.PrimaryKey = new DataColumn[] { dtAppointed.Columns[PosHistoryID] };
                        foreach (int rowIndex in rowIndexes)
                            drDeleted[i++] = dtAppointed.Rows.Find(grvAppointed.GetDataRow(rowIndex)[PosHistoryID]);
                        foreach (DataRow dr in drDeleted)
                        {
                            dr.Delete();
                            DirtyData = true;
                        }
                    }

            }
        }
        /// <summary>
        /// Exports the transfer decision of the first selected row. It refuses while DirtyData is
        /// set, so the export reflects saved data. The row's DesHistoryID is passed to
        /// sp_Export_TransferDecission, and only the first returned row goes to ExportToExcel with
        /// TranferDecission.xls and the chosen file name.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            if (dtTranfer != null)
                if (dtTranfer.Rows.Count > 0)
                {
                    if (DirtyData)
                    {
                        UIMessage.ShowMessage("SaveDataBefore", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    try
                    {
                        SaveFileDialog sav = new SaveFileDialog();

                        if (sav.ShowDialog() == DialogResult.OK)
                        {
                            int[] ena = grvTransfer.GetSelectedRows();
                            string desHistoryID = grvTransfer.GetDataRow(ena[0])[DesHistoryID].ToString();
                            DataTable dtExport = base.DBEngine.execReturnDataTable("sp_Export_TransferDecission", "@LoginID", UserID, "@DesHistoryID", desHistoryID);

                            if (grvTransfer.GetSelectedRows().Length > 0)
                            {
                                DataRow[] rows = new DataRow[1];
                                rows[0] = dtExport.Rows[0];
                                TALTETRA.Report.ExportReport.ExportToExcel(rows, "TranferDecission.xls", sav.FileName);
                            }

                        }
                    }
                    catch (Exception exc)
                    {
                        TALTETRA.Component.Helper.ShowException(exc, this.Name, "btnPrint_Click");
                    }
                }
        }

        /// <summary>
        /// Same as btnPrint_Click for the appointment grid, using sp_Export_AppointedDecission and
        /// AppointedDecission.xls.
        /// </summary>
        private void btnPrint2_Click(object sender, System.EventArgs e)
        {
            if (dtAppointed != null)
                if (dtAppointed.Rows.Count > 0)
                {
                    if (DirtyData)
                    {
                        UIMessage.ShowMessage("SaveDataBefore", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    try
                    {
                        SaveFileDialog sav = new SaveFileDialog();
                        if (sav.ShowDialog() == DialogResult.OK)
                        {
                            int[] ena = grvAppointed.GetSelectedRows();
                            string posHistoryID = grvAppointed.GetDataRow(ena[0])[PosHistoryID].ToString();
                            DataTable dtExport = base.DBEngine.execReturnDataTable("sp_Export_AppointedDecission", "@LoginID", UserID, "@PosHistoryID", posHistoryID);

                            if (grvAppointed.GetSelectedRows().Length > 0)
                            {
                                DataRow[] rows = new DataRow[1];
                                rows[0] = dtExport.Rows[0];
                                TALTETRA.Report.ExportReport.ExportToExcel(rows, "AppointedDecission.xls", sav.FileName);
                            }

                        }
                    }
                    catch (Exception exc)
                    {
                        TALTETRA.Component.Helper.ShowException(exc, this.Name, "btnPrint2_Click");
                    }
                }
        }

        private void btnAddTransfer_Click(object sender, System.EventArgs e)
        {
            CRowUtility.addNewRow(dtTranfer, DesHistoryID, CRowUtility.getMaxID(dtTranfer, DesHistoryID) + 1,
                                             "EmployeeID", txtEmployeeID.Text);

            // Focus the first column in the last row of the table
            grvTransfer.Focus();
            grvTransfer.FocusedColumn = grvTransfer.Columns[0];
            // The new row is taken to be the last one in the view; with 5 rows shown, handle 4
            // gets focus.
            grvTransfer.FocusedRowHandle = grvTransfer.RowCount - 1;

            return;

        }

        /// <summary>
        /// Same as btnAddTransfer_Click for dtAppointed, keyed on PosHistoryID.
        /// </summary>
        private void btnAddAppointed_Click(object sender, System.EventArgs e)
        {
            CRowUtility.addNewRow(dtAppointed, PosHistoryID, CRowUtility.getMaxID(dtAppointed, PosHistoryID) + 1,
                                               "EmployeeID", txtEmployeeID.Text);

            // Focus the first column in the last row of the table
            grvAppointed.Focus();
            grvAppointed.FocusedColumn = grvAppointed.Columns[0];
            grvAppointed.FocusedRowHandle = grvAppointed.RowCount - 1;

            return;

        }

        /// <summary>
        /// A double-click offers the same employee picker as F3 in txtEmployeeID_KeyUp, with the
        /// same result layout.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                object objResult;
                TALTETRA.CommonForm.EmployeeIDList objEmployeeID = new EmployeeIDList();
                this.OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objResult);
                txtEmployeeID.Text = ((string[])objResult)[0];
                txtFullName.Text = ((string[])objResult)[1];
                loadWorkingHistory();
            }
            catch (Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, Name, "txtEmployeeID_KeyUp");
            }

        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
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
            this.txtFullName = new DevExpress.XtraEditors.TextEdit();
            this.txtEmployeeID = new DevExpress.XtraEditors.TextEdit();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.grdTranfer = new DevExpress.XtraGrid.GridControl();
            this.grvTransfer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPositionNameT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpePosition = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDepartmentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeDepartment = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDecissionNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDivChangedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeSignedDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colDesHistoryID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSignedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grbTransfer = new System.Windows.Forms.GroupBox();
            this.grbAppointed = new System.Windows.Forms.GroupBox();
            this.grdAppointed = new DevExpress.XtraGrid.GridControl();
            this.grvAppointed = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPositionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpePositionIDApp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colChangedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeSignDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colDecissionNoPos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSignDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartmentApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeDepartmentApp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnPrint2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddAppointed = new DevExpress.XtraEditors.SimpleButton();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTranfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpePosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSignedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSignedDate.VistaTimeProperties)).BeginInit();
            this.grbTransfer.SuspendLayout();
            this.grbAppointed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAppointed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAppointed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpePositionIDApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSignDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSignDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDepartmentApp)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Location = new System.Drawing.Point(0, 493);
            this.pnlFWCommand.Size = new System.Drawing.Size(727, 38);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.Location = new System.Drawing.Point(178, 3);
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWDelete.Visible = false;
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.Location = new System.Drawing.Point(4, 6);
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWAdd
            // 
            this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.Location = new System.Drawing.Point(218, 3);
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            // 
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(576, 0);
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
            this.lblFWDecorateingLine.Location = new System.Drawing.Point(0, 531);
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(727, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.Location = new System.Drawing.Point(80, 6);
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
            this.btnExport.Visible = false;
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(263, 12);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 100;
            this.txtFullName.Size = new System.Drawing.Size(373, 20);
            this.txtFullName.TabIndex = 2;
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.Location = new System.Drawing.Point(126, 12);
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
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(14, 15);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(58, 13);
            this.lblEmployeeID.TabIndex = 0;
            this.lblEmployeeID.Text = "First name:";
            // 
            // grdTranfer
            // 
            this.grdTranfer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTranfer.EmbeddedNavigator.Name = "";
            this.grdTranfer.FormsUseDefaultLookAndFeel = false;
            this.grdTranfer.Location = new System.Drawing.Point(7, 14);
            this.grdTranfer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdTranfer.MainView = this.grvTransfer;
            this.grdTranfer.Name = "grdTranfer";
            this.grdTranfer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpePosition,
            this.rpeDepartment,
            this.rpeSignedDate});
            this.grdTranfer.Size = new System.Drawing.Size(619, 200);
            this.grdTranfer.TabIndex = 57;
            this.grdTranfer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvTransfer});
            this.grdTranfer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdTranfer_KeyUp);
            // 
            // grvTransfer
            // 
            this.grvTransfer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPositionNameT,
            this.colDepartmentName,
            this.colDecissionNo,
            this.colDivChangedDate,
            this.colDesHistoryID,
            this.colSignedDate});
            this.grvTransfer.GridControl = this.grdTranfer;
            this.grvTransfer.Name = "grvTransfer";
            this.grvTransfer.OptionsSelection.MultiSelect = true;
            this.grvTransfer.OptionsView.ShowGroupPanel = false;
            // 
            // colPositionNameT
            // 
            this.colPositionNameT.Caption = "colPositionName";
            this.colPositionNameT.ColumnEdit = this.rpePosition;
            this.colPositionNameT.FieldName = "PositionID";
            this.colPositionNameT.Name = "colPositionNameT";
            this.colPositionNameT.Visible = true;
            this.colPositionNameT.VisibleIndex = 1;
            this.colPositionNameT.Width = 260;
            // 
            // rpePosition
            // 
            this.rpePosition.AutoHeight = false;
            this.rpePosition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpePosition.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PositionName", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpePosition.DisplayMember = "PositionName";
            this.rpePosition.Name = "rpePosition";
            this.rpePosition.NullText = "";
            this.rpePosition.ValueMember = "PositionID";
            // 
            // colDepartmentName
            // 
            this.colDepartmentName.Caption = "Department Name";
            this.colDepartmentName.ColumnEdit = this.rpeDepartment;
            this.colDepartmentName.FieldName = "DepartmentID";
            this.colDepartmentName.Name = "colDepartmentName";
            this.colDepartmentName.Visible = true;
            this.colDepartmentName.VisibleIndex = 0;
            this.colDepartmentName.Width = 254;
            // 
            // rpeDepartment
            // 
            this.rpeDepartment.AutoHeight = false;
            this.rpeDepartment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeDepartment.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentName", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpeDepartment.DisplayMember = "DepartmentName";
            this.rpeDepartment.Name = "rpeDepartment";
            this.rpeDepartment.NullText = "";
            this.rpeDepartment.ValueMember = "DepartmentID";
            // 
            // colDecissionNo
            // 
            this.colDecissionNo.Caption = "Decission No";
            this.colDecissionNo.FieldName = "DecissionNo";
            this.colDecissionNo.Name = "colDecissionNo";
            this.colDecissionNo.Visible = true;
            this.colDecissionNo.VisibleIndex = 2;
            this.colDecissionNo.Width = 245;
            // 
            // colDivChangedDate
            // 
            this.colDivChangedDate.Caption = "Changed Date";
            this.colDivChangedDate.ColumnEdit = this.rpeSignedDate;
            this.colDivChangedDate.FieldName = "ChangedDate";
            this.colDivChangedDate.Name = "colDivChangedDate";
            this.colDivChangedDate.Visible = true;
            this.colDivChangedDate.VisibleIndex = 4;
            this.colDivChangedDate.Width = 194;
            // 
            // rpeSignedDate
            // 
            this.rpeSignedDate.AutoHeight = false;
            this.rpeSignedDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeSignedDate.Mask.EditMask = "dd/MM/yyyy";
            this.rpeSignedDate.Mask.UseMaskAsDisplayFormat = true;
            this.rpeSignedDate.Name = "rpeSignedDate";
            this.rpeSignedDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colDesHistoryID
            // 
            this.colDesHistoryID.Caption = "gridColumn1";
            this.colDesHistoryID.FieldName = "DesHistoryID";
            this.colDesHistoryID.Name = "colDesHistoryID";
            // 
            // colSignedDate
            // 
            this.colSignedDate.Caption = "SignedDate";
            this.colSignedDate.ColumnEdit = this.rpeSignedDate;
            this.colSignedDate.FieldName = "SignedDate";
            this.colSignedDate.Name = "colSignedDate";
            this.colSignedDate.Visible = true;
            this.colSignedDate.VisibleIndex = 3;
            this.colSignedDate.Width = 135;
            // 
            // grbTransfer
            // 
            this.grbTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbTransfer.Controls.Add(this.grdTranfer);
            this.grbTransfer.Location = new System.Drawing.Point(4, 38);
            this.grbTransfer.Name = "grbTransfer";
            this.grbTransfer.Size = new System.Drawing.Size(633, 220);
            this.grbTransfer.TabIndex = 58;
            this.grbTransfer.TabStop = false;
            this.grbTransfer.Text = "Transfer";
            // 
            // grbAppointed
            // 
            this.grbAppointed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbAppointed.Controls.Add(this.grdAppointed);
            this.grbAppointed.Location = new System.Drawing.Point(4, 264);
            this.grbAppointed.Name = "grbAppointed";
            this.grbAppointed.Size = new System.Drawing.Size(633, 220);
            this.grbAppointed.TabIndex = 58;
            this.grbAppointed.TabStop = false;
            this.grbAppointed.Text = "Appointed";
            // 
            // grdAppointed
            // 
            this.grdAppointed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAppointed.EmbeddedNavigator.Name = "";
            this.grdAppointed.FormsUseDefaultLookAndFeel = false;
            this.grdAppointed.Location = new System.Drawing.Point(7, 14);
            this.grdAppointed.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdAppointed.MainView = this.grvAppointed;
            this.grdAppointed.Name = "grdAppointed";
            this.grdAppointed.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpeSignDate,
            this.rpePositionIDApp,
            this.rpeDepartmentApp});
            this.grdAppointed.Size = new System.Drawing.Size(619, 200);
            this.grdAppointed.TabIndex = 57;
            this.grdAppointed.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvAppointed});
            this.grdAppointed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdAppointed_KeyUp);
            // 
            // grvAppointed
            // 
            this.grvAppointed.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPositionName,
            this.colChangedDate,
            this.colDecissionNoPos,
            this.colSignDate,
            this.colDepartmentApp});
            this.grvAppointed.GridControl = this.grdAppointed;
            this.grvAppointed.Name = "grvAppointed";
            this.grvAppointed.OptionsSelection.MultiSelect = true;
            this.grvAppointed.OptionsView.ShowGroupPanel = false;
            // 
            // colPositionName
            // 
            this.colPositionName.Caption = "Position Name";
            this.colPositionName.ColumnEdit = this.rpePositionIDApp;
            this.colPositionName.FieldName = "PositionID";
            this.colPositionName.Name = "colPositionName";
            this.colPositionName.Visible = true;
            this.colPositionName.VisibleIndex = 0;
            // 
            // rpePositionIDApp
            // 
            this.rpePositionIDApp.AutoHeight = false;
            this.rpePositionIDApp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpePositionIDApp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PositionName", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpePositionIDApp.DisplayMember = "PositionName";
            this.rpePositionIDApp.Name = "rpePositionIDApp";
            this.rpePositionIDApp.NullText = "";
            this.rpePositionIDApp.ValueMember = "PositionID";
            // 
            // colChangedDate
            // 
            this.colChangedDate.Caption = "Changed Date";
            this.colChangedDate.ColumnEdit = this.rpeSignDate;
            this.colChangedDate.FieldName = "ChangedDate";
            this.colChangedDate.Name = "colChangedDate";
            this.colChangedDate.Visible = true;
            this.colChangedDate.VisibleIndex = 2;
            // 
            // rpeSignDate
            // 
            this.rpeSignDate.AutoHeight = false;
            this.rpeSignDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeSignDate.Mask.EditMask = "dd/MM/yyyy";
            this.rpeSignDate.Mask.UseMaskAsDisplayFormat = true;
            this.rpeSignDate.Name = "rpeSignDate";
            this.rpeSignDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colDecissionNoPos
            // 
            this.colDecissionNoPos.Caption = "Decission No";
            this.colDecissionNoPos.FieldName = "DecissionNo";
            this.colDecissionNoPos.Name = "colDecissionNoPos";
            this.colDecissionNoPos.Visible = true;
            this.colDecissionNoPos.VisibleIndex = 3;
            // 
            // colSignDate
            // 
            this.colSignDate.Caption = "SignedDate";
            this.colSignDate.ColumnEdit = this.rpeSignDate;
            this.colSignDate.FieldName = "SignedDate";
            this.colSignDate.Name = "colSignDate";
            this.colSignDate.Visible = true;
            this.colSignDate.VisibleIndex = 4;
            // 
            // colDepartmentApp
            // 
            this.colDepartmentApp.Caption = "DepartmentName";
            this.colDepartmentApp.ColumnEdit = this.rpeDepartmentApp;
            this.colDepartmentApp.FieldName = "DepartmentID";
            this.colDepartmentApp.Name = "colDepartmentApp";
            this.colDepartmentApp.Visible = true;
            this.colDepartmentApp.VisibleIndex = 1;
            // 
            // rpeDepartmentApp
            // 
            this.rpeDepartmentApp.AutoHeight = false;
            this.rpeDepartmentApp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeDepartmentApp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DepartmentName", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpeDepartmentApp.DisplayMember = "DepartmentName";
            this.rpeDepartmentApp.Name = "rpeDepartmentApp";
            this.rpeDepartmentApp.NullText = "";
            this.rpeDepartmentApp.ValueMember = "DepartmentID";
            // 
            // btnPrint2
            // 
            this.btnPrint2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnPrint2.Appearance.Options.UseFont = true;
            this.btnPrint2.Location = new System.Drawing.Point(640, 457);
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new System.Drawing.Size(84, 27);
            this.btnPrint2.TabIndex = 6;
            this.btnPrint2.Text = "simpleButton1";
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Location = new System.Drawing.Point(640, 225);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(84, 27);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "simpleButton1";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnAddTransfer
            // 
            this.btnAddTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddTransfer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAddTransfer.Appearance.Options.UseFont = true;
            this.btnAddTransfer.Location = new System.Drawing.Point(640, 192);
            this.btnAddTransfer.Name = "btnAddTransfer";
            this.btnAddTransfer.Size = new System.Drawing.Size(84, 27);
            this.btnAddTransfer.TabIndex = 3;
            this.btnAddTransfer.Text = "simpleButton1";
            this.btnAddTransfer.Click += new System.EventHandler(this.btnAddTransfer_Click);
            // 
            // btnAddAppointed
            // 
            this.btnAddAppointed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddAppointed.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAddAppointed.Appearance.Options.UseFont = true;
            this.btnAddAppointed.Location = new System.Drawing.Point(640, 424);
            this.btnAddAppointed.Name = "btnAddAppointed";
            this.btnAddAppointed.Size = new System.Drawing.Size(84, 27);
            this.btnAddAppointed.TabIndex = 5;
            this.btnAddAppointed.Text = "simpleButton1";
            this.btnAddAppointed.Click += new System.EventHandler(this.btnAddAppointed_Click);
            // 
            // WorkingHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 533);
            this.Controls.Add(this.btnPrint2);
            this.Controls.Add(this.btnAddTransfer);
            this.Controls.Add(this.btnAddAppointed);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.grbAppointed);
            this.Controls.Add(this.grbTransfer);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.txtEmployeeID);
            this.Controls.Add(this.lblEmployeeID);
            this.Name = "WorkingHistory";
            this.Text = "WorkingHistory";
            this.Controls.SetChildIndex(this.lblEmployeeID, 0);
            this.Controls.SetChildIndex(this.txtEmployeeID, 0);
            this.Controls.SetChildIndex(this.txtFullName, 0);
            this.Controls.SetChildIndex(this.grbTransfer, 0);
            this.Controls.SetChildIndex(this.grbAppointed, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnAddAppointed, 0);
            this.Controls.SetChildIndex(this.btnAddTransfer, 0);
            this.Controls.SetChildIndex(this.btnPrint2, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTranfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpePosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSignedDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSignedDate)).EndInit();
            this.grbTransfer.ResumeLayout(false);
            this.grbAppointed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAppointed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvAppointed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpePositionIDApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSignDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeSignDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDepartmentApp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

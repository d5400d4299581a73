/*
 * Lets a user correct daily attendance rows for a date range and unit filter, then writes the
 * changed rows back through stored procedures in one transaction. InitializeData fills and binds
 * the lookup tables, hooks the grid events and sets default filters; the grid stays empty until
 * btnLoad calls loadActualList. ShowingEditor refuses cells, the leave-kind CloseUp rewrites every
 * selected row, and RowChanged on m_dtActualList splits a day into two half-day rows.
 * checkLvStatus and rowfocus carry that pending half from RowChanged to the leave-kind CloseUp.
 * OnValidate checks the changed times, and Commit saves them and reloads the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

using TALTETRA.Component;
using TALTETRA.Component.Framework;
using TALTETRA.Component.Framework.Base;
using DevExpress.XtraGrid.Views.Grid;
using TALTETRA.Common;
using TALTETRA.CommonForm;



namespace TALTETRA.TimeAttendance
{
    /// <summary>
    /// The base CCommonForm supplies DBEngine, UserID, UserRights, DirtyData and the framework
    /// buttons; this class overrides its InitializeData, SetData, OnReset, Commit, OnValidate and
    /// OnExport hooks.
    /// </summary>
    public class  ModifyTAData : TALTETRA.Component.Framework.CCommonForm
    {
        #region Field
        /// <summary>
        /// Column set to 3 when a row holds real leave or both punches; rows at 3 are read-only for
        /// users without Super rights, and their shift is locked.
        /// </summary>
        private const string TimeStatus = "TimeStatus";
        /// <summary>
        /// Approve column, read as a boolean: unchecking it blanks the row's times on screen, and
        /// in Commit an unchecked row is saved as it stands and then passed to
        /// TA_CheckTime_RejectTime.
        /// </summary>
        private const string Approve = "Approve";
        /// <summary>
        /// Leave code of the extra "Not leave" entry; picking it puts back the loaded times, sets
        /// LeaveStatus 0 and, in RowChanged, removes the second row of a split day.
        /// </summary>
        private const string ZL = "ZL";
        /// <summary>
        /// Pointer position, relative to the grid control, of the last mouse press; the
        /// double-click punch menu opens there.
        /// </summary>
        private int iX = 0;
        private int iY = 0;
        /// <summary>
        /// Half just chosen in RowChanged, 1 or 2, waiting to give the inserted row the other half;
        /// -1 when no split is pending.
        /// </summary>
        private int checkLvStatus = -1;
        /// <summary>
        /// Grid handle where RowChanged expects the inserted half-day row, or -1 when there is
        /// none; the leave-kind CloseUp compares it with each selected handle.
        /// </summary>
        private int rowfocus = -1;
        /// <summary>
        /// Empty schema copy of m_dtActualList made on each half-day split; set back to null before
        /// every reload from Commit or btnLoad.
        /// </summary>
        private DataTable tmpTable;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.DateEdit dtpToDate;
        private System.Windows.Forms.Label lblTodate;
        private DevExpress.XtraEditors.DateEdit dtpFromDate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.GroupBox grbApplyFor;
        private DevExpress.XtraEditors.TextEdit txtEmployeeID;
        private DevExpress.XtraEditors.TextEdit txtFullName;
        private System.Windows.Forms.Label lblEmployeeID;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblSection;
        private System.Windows.Forms.Label lblDepartment;
        private DevExpress.XtraEditors.LookUpEdit cbxSection;
        private DevExpress.XtraEditors.LookUpEdit cbxGroup;
        private DevExpress.XtraEditors.LookUpEdit cbxDepartment;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox ckbNormal;
        private System.Windows.Forms.CheckBox ckbWorkOnHoliday;
        private System.Windows.Forms.CheckBox ckbNoTimeInNoTimeOut;
        private System.Windows.Forms.CheckBox ckbHoliday;
        private System.Windows.Forms.CheckBox ckbHasTimeInNoTimeOut;
        private System.Windows.Forms.CheckBox ckbLeave;
        private System.Windows.Forms.CheckBox ckbNoTimeInHasTimeOut;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        private DevExpress.XtraGrid.GridControl xgcActualList;
        /// <summary>
        /// MultiSelect is on in the designer, so the leave handlers and the split in RowChanged act
        /// on every selected row, not only the focused one.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView xgvActualList;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeID;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartmentID;
        private DevExpress.XtraGrid.Columns.GridColumn colSectionID;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupID;
        private DevExpress.XtraGrid.Columns.GridColumn colShiftID;
        private DevExpress.XtraGrid.Columns.GridColumn colAttDate;
        private DevExpress.XtraGrid.Columns.GridColumn colHolidayStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colLeaveStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colLeaveCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colAttStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAttEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAttEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colApprove;
        private DevExpress.XtraGrid.Columns.GridColumn colAttStart;

        /// <summary>
        /// Attendance rows bound to the grid. loadActualList replaces the whole table, so change
        /// tracking starts fresh after each load or save. GetChanges on it feeds validation, the
        /// budget count and Commit.
        /// </summary>
        private DataTable m_dtActualList = null;
        /// <summary>
        /// Raw punch records for the same filters, shown only by the double-click menu and never
        /// saved.
        /// </summary>
        private DataTable m_dtTmpAttend = null;
        /// <summary>
        /// Department list with the added "(All)" row, bound to cbxDepartment.
        /// </summary>
        private DataTable m_dtDept = null;
        /// <summary>
        /// The same department list loaded again without the "(All)" row; m_dtSectr and m_dtGroupr
        /// do the same for sections and groups.
        /// </summary>
        private DataTable m_dtDeptr = null;
        private DataTable m_dtSect = null;
        private DataTable m_dtSectr = null;
        /// <summary>
        /// The DefaultView of m_dtSect. The lookup bound to m_dtSect lists its rows through this
        /// same view, so its RowFilter narrows cbxSection.
        /// </summary>
        private DataView m_dvSection = null;
        private DataTable m_dtGroup = null;
        private DataTable m_dtGroupr = null;
        /// <summary>
        /// DefaultView of m_dtGroup, narrowed by cbxSection_EditValueChanged in the same way.
        /// </summary>
        private DataView m_dvGroup = null;
        /// <summary>
        /// Shift list keyed by ShiftID; the leave handlers read WorkStart and WorkEnd from it to
        /// fill missing times.
        /// </summary>
        private DataTable m_dtShiftType = null;
        /// <summary>
        /// Leave kinds keyed by LeaveCode, including the ZL row; their LeaveCategory and NeedBudget
        /// columns steer the leave-kind CloseUp.
        /// </summary>
        private DataTable m_dtLeaveKind;
        /// <summary>
        /// Status choices for the TimeStatus column, keyed by StatusID.
        /// </summary>
        private DataTable m_dtStatus;
        /// <summary>
        /// Built in memory with LeaveStatus 1 to 3 and names taken from TA_LEAVE_STATUS.
        /// </summary>
        private DataTable m_dtLeaveStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rxleStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rxleShift;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rxleLeaveKind;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rxleLeaveStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpeDateFormat;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit rpeAttendStart;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit rpeAttendEnd;
        /// <summary>
        /// Employee list keyed by EmployeeID.
        /// </summary>
        private DataTable m_dtEmployee;
        /// <summary>
        /// Display names for LeaveStatus 1, 2 and 3, in that order.
        /// </summary>
        private string[] TA_LEAVE_STATUS = new string[] { "Nửa đầu", "Nửa sau", "Cả ngày" };
        /// <summary>
        /// Grid data source; MoveTargetRow bounds its handle loop by this view's Count.
        /// </summary>
        private DataView m_dvActualList;
        /// <summary>
        /// View over m_dtTmpAttend. Each double-click replaces its RowFilter with one employee and
        /// a two-day window.
        /// </summary>
        private DataView m_dvTmpAttend;
        private bool check_leave = true;
        private DevExpress.XtraGrid.Columns.GridColumn colContructionName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeContruction;
        /// <summary>
        /// Leave code being applied by m_dtActualList_ColumnChanged. It is empty between calls and
        /// set during one, so the handler's own writes return at once.
        /// </summary>
        private string LeaveCode = "";
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// InitializeComponent must run first: the label loader receives this.Controls by reference
        /// and finds the controls only after the designer code has added them.
        /// </summary>
        public ModifyTAData()
        {
            InitializeComponent();
            Control.ControlCollection ctrContainer;
            ctrContainer = this.Controls;
            UIMessage.LoadLableName(ref ctrContainer);
        }
        /// <summary>
        /// Returns false, after showing the error, if any loading step throws; no attendance rows
        /// are fetched here.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                if (!myInitFormsData())
                    return false;
            }
            catch (Exception ex)
            {

                Helper.ShowException(ex, this.Name + ".InitializeData()");
                return false;
            }
            return true;

        }
        /// <summary>
        /// The parameter becomes the window caption through ToString; a null argument throws, and
        /// the error is shown instead of a caption.
        /// </summary>
        public override void SetData(object objParam)
        {
            try
            {
                this.Text = objParam.ToString();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".SetData()");
            }
        }
        //khai báo các sự kiện
        private bool myInitFormsData()
        {
            try
            {
                this.loadDataTables();
                this.bindingData();
                this.registerEvents();
                this.initValues();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return true;

        }
        /// <summary>
        /// These handlers are attached once, at initialisation. The designer wires only the text
        /// box, combo and button events. The table's RowChanged is attached in loadActualList
        /// because each load creates a new table.
        /// </summary>
        private void registerEvents()
        {
            // RowCellStyle is raised for each cell, so the colour rules run for every visible cell
            // of each row.
            xgvActualList.RowCellStyle += new RowCellStyleEventHandler(xgvActualList_RowCellStyle);
            xgvActualList.ShowingEditor += new System.ComponentModel.CancelEventHandler(xgvActualList_ShowingEditor);
            rxleStatus.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(rxleStatus_CloseUp);
            rxleStatus.EditValueChanged += new EventHandler(rxleStatus_EditValueChanged);
            rxleLeaveKind.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(rxleLeaveKind_CloseUp);
            xgvActualList.DoubleClick += new System.EventHandler(xgvActualList_DoubleClick);
            xgvActualList.MouseDown += new System.Windows.Forms.MouseEventHandler(xgvActualList_MouseDown);
            // CellValueChanged fires after the grid has written the value into the DataRow, so the
            // handler sees the new value.
            xgvActualList.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(xgvActualList_CellValueChanged);
        }

        /// <summary>
        /// Runs after each cell edit and keeps TimeStatus, and the times under Approve, in step
        /// with the edited values.
        /// </summary>
        private void xgvActualList_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ESecurityRights enumESecurityRights;
            DataRow dtrEdit;
            try
            {
                enumESecurityRights = new ESecurityRights();
                enumESecurityRights = (ESecurityRights)Convert.ToUInt64(base.UserRights);
                // The edited row is taken to be the focused row, which holds the active editor.
                dtrEdit = this.xgvActualList.GetDataRow(this.xgvActualList.FocusedRowHandle);
                if (dtrEdit == null) return;
                // Example: LeaveCode ZL with AttStart 07:30 and AttEnd empty gives TimeStatus 1,
                // and adding AttEnd 16:30 then gives 3. Both branches return, so a time edit never
                // reaches the Approve check.
                if (e.Column.FieldName == "AttEnd" || e.Column.FieldName == "AttEndDate" || e.Column.FieldName == "AttStart" || e.Column.FieldName == "AttDate" || e.Column.FieldName == "LeaveCode")
                {

                    // A row that has a leave code other than ZL, or both an in and an out time,
                    // becomes TimeStatus 3. Anything else goes back to 1. Editing any time or the
                    // leave code recomputes it.
                    if ((dtrEdit["LeaveCode"] != DBNull.Value && dtrEdit["LeaveCode"].ToString() != ZL) || (dtrEdit["AttStart"] != DBNull.Value && dtrEdit["AttEnd"] != DBNull.Value))
                    {
                        dtrEdit[ModifyTAData.TimeStatus] = 3;
                        return;
                    }
                    else
                    {
                        dtrEdit[ModifyTAData.TimeStatus] = 1;
                        return;
                    }
                }
                // Clearing Approve blanks both times. Setting it again restores the times as
                // loaded, but only where a loaded value exists.
                if (e.Column.FieldName == Approve)
                {
                    // An empty Approve cell cannot convert to a boolean; the exception is caught
                    // below and shown.
                    if (!Convert.ToBoolean(dtrEdit[Approve]))
                    {
                        dtrEdit["AttStart"] = DBNull.Value;
                        dtrEdit["AttEnd"] = DBNull.Value;
                    }
                    else
                    {
                        // The Original version holds the values as loaded, or as accepted by the
                        // last Commit. Clearing and then setting Approve therefore brings back
                        // those values, not the last typed ones.
                        if (dtrEdit["AttStart", DataRowVersion.Original] != DBNull.Value) dtrEdit["AttStart"] = dtrEdit["AttStart", DataRowVersion.Original];
                        if (dtrEdit["AttEnd", DataRowVersion.Original] != DBNull.Value) dtrEdit["AttEnd"] = dtrEdit["AttEnd", DataRowVersion.Original];
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".xgvActualList_CellValueChanged()");
            }
        }

        /// <summary>
        /// Every press on the grid, with any button, updates the stored point.
        /// </summary>
        private void xgvActualList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            iX = e.X;
            // The 15 pixel offset opens the punch menu just below the pointer, not under it.
            iY = e.Y + 15;
        }

        private void xgvActualList_DoubleClick(object sender, EventArgs e)
        {
            // The focused row is the one whose punches are listed; a group row gives null, and
            // nothing is shown.
            DataRow dtrTmpAttends = xgvActualList.GetDataRow(xgvActualList.FocusedRowHandle);
            if (dtrTmpAttends == null) return;
            DateTime AttDate = (DateTime)dtrTmpAttends["AttDate"];
            // The employee ID goes into the filter quoted as text, and the date bounds use
            // AttDate's default string form.
            string filter = "EmployeeID = '" + dtrTmpAttends["EmployeeID"].ToString() + "' ";
            // The window starts at AttDate and covers two days, so the out punches of a shift that
            // crosses midnight are included.
            filter += "AND AttTime >= '" + AttDate.ToString() + "' AND AttTime < '" + ((DateTime)AttDate).AddDays(2).ToString() + "'";
            // Example: AttDate 05/03 00:00 gives a window from 05/03 00:00 up to, but not
            // including, 07/03 00:00.
            this.m_dvTmpAttend.RowFilter = filter;
            ContextMenu mnuContext = new ContextMenu();
            mnuContext.MenuItems.Clear();
            if (this.m_dvTmpAttend != null)
            {
                // The empty-list message names AttDate and the next day, which are the two whole
                // days the filter covers.
                if (this.m_dvTmpAttend.Count == 0)
                {
                    mnuContext.MenuItems.Add("No time from " + AttDate.ToString("dd/MM/yyyy") + " to " + AttDate.AddDays(1).ToString("dd/MM/yyyy"));
                }
                else
                {
                    foreach (DataRowView drv in this.m_dvTmpAttend)
                    {
                        string sAttState = "";
                        // AttState 1 is shown as In and 2 as Out. Any other value is shown as it
                        // stands.
                        if (drv["AttState"].ToString() == "1") sAttState = "In";
                        else if (drv["AttState"].ToString() == "2") sAttState = "Out";
                        else sAttState = drv["AttState"].ToString();
                        DateTime AttTime = (DateTime)drv["AttTime"];
                        // The items have no click handlers, so the menu only displays the punches.
                        mnuContext.MenuItems.Add(AttTime.ToString("dd/MM/yyyy HH:mm:ss") + ", MachineNo = " + drv["MachineNo"].ToString() + ", " + sAttState);
                    }
                }
            }
            // iX and iY are the point of the last mouse press on the grid, set in
            // xgvActualList_MouseDown.
            System.Drawing.Point p = new System.Drawing.Point(iX, iY);
            // The point comes from the grid view's mouse event and is used relative to the grid
            // control.
            mnuContext.Show(this.xgcActualList, p);
        }

        /// <summary>
        /// Runs when the leave-kind dropdown closes and applies the picked code to every selected
        /// row, not only the focused cell.
        /// </summary>
        private void rxleLeaveKind_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            try
            {
                // A DBNull pick leaves all rows unchanged.
                if (e.Value == DBNull.Value) return;
                // Both catch blocks are empty. An error on one row ends the loop for the remaining
                // selected rows without a message, and rows already changed keep their changes.
                try
                {
                    // drow is null when the code is not in m_dtLeaveKind, and then every selected
                    // row is skipped.
                    DataRow drow = this.m_dtLeaveKind.Rows.Find(e.Value);
                    int[] iSelectedRowHandles = this.xgvActualList.GetSelectedRows();
                    if (iSelectedRowHandles != null && iSelectedRowHandles.Length > 0)
                    {
                        // run thru each selected
                        foreach (int Handle in iSelectedRowHandles)
                        {
                            int rowHandle = Handle;
                            DataRow dtr = this.xgvActualList.GetDataRow(rowHandle);
                            // Group rows have no DataRow and are passed over.
                            if (dtr == null) continue;
                            if (drow != null)
                            {
                                // Kinds with LeaveCategory true become leave with cleared times.
                                // Kinds with false, such as the ZL row added with 0, go to the
                                // else branch.
                                if (Convert.ToBoolean(drow["LeaveCategory"]))
                                {
                                    // Leave from a leave category cannot be put on a holiday. The
                                    // code is blanked, and the row is skipped without a budget
                                    // check.
                                    if (Convert.ToInt32(dtr["HolidayStatus"] == DBNull.Value ? 0 : dtr["HolidayStatus"]) != 0)
                                    {
                                        dtr["LeaveCode"] = DBNull.Value;
                                        continue;
                                    }
                                    // kiểm tra nếu có cần ngân sách của phép không
                                    if (Convert.ToBoolean(drow["NeedBudget"] == DBNull.Value ? 0 : drow["NeedBudget"]))
                                    {
                                        // Each selected row is checked on its own. The earlier
                                        // rows' new leave is already in m_dtActualList.GetChanges,
                                        // so it counts against the remaining allowance.
                                        if (!balanceBudget(dtr, drow["LeaveCode"].ToString()))
                                        {
                                            UIMessage.Alert(dtr["EmployeeID"].ToString() + " has no budget to register. Leave registration failed.");
                                            dtr["LeaveCode"] = DBNull.Value;
                                            continue;
                                        }
                                    }
                                    // The code is written only after the budget check passes. A
                                    // failed check leaves LeaveCode null, not the refused code.
                                    dtr["LeaveCode"] = drow["LeaveCode"];
                                    // This block runs only when no half is chosen yet, that is,
                                    // when LeaveStatus is empty or 0. A row already at 1, 2 or 3
                                    // keeps its status here.
                                    if (dtr["LeaveStatus"] == DBNull.Value || (dtr["LeaveStatus"]) != null && Convert.ToInt32(dtr["LeaveStatus"]) == 0)
                                    {
                                        // With no pending split, the leave counts as a full day
                                        // (status 3).
                                        if (checkLvStatus == -1 && rowfocus == -1)
                                        {
                                            dtr["LeaveStatus"] = 3;
                                        }
                                        else
                                        {
                                            // checkLvStatus and rowfocus are set in
                                            // m_dtActualList_RowChanged. Only the row that was
                                            // inserted there gets the complementary half: 1
                                            // becomes 2, and 2 becomes 1.
                                            if (checkLvStatus == 1 && rowHandle == rowfocus)
                                            {
                                                dtr["LeaveStatus"] = 2; //Leave status = 2: lam phần đầu
                                            }
                                            else if (checkLvStatus == 2 && rowHandle == rowfocus)
                                            {
                                                dtr["LeaveStatus"] = 1; // Leave status = 1 Ngược lại..
                                            }
                                            else
                                            {
                                                // Any other selected row becomes a full day. The
                                                // pending split is consumed so that it cannot apply
                                                // to a later pick.
                                                dtr["LeaveStatus"] = 3; //Leave status = 3: nghi ca ngay
                                                rowfocus = -1;
                                                checkLvStatus = -1;
                                            }
                                        }
                                        // The times are cleared only when the leave status was
                                        // newly assigned in this block. The check that follows
                                        // also clears them for rows that were already a full day.
                                        dtr["AttStart"] = DBNull.Value;
                                        dtr["AttEnd"] = DBNull.Value;
                                    }

                                    if (Convert.ToInt32(dtr["LeaveStatus"] == DBNull.Value ? 0 : dtr["LeaveStatus"]) == 3)
                                    {
                                        dtr["AttStart"] = DBNull.Value;
                                        dtr["AttEnd"] = DBNull.Value;
                                    }
                                }
                                else
                                {
                                    // LeaveCode values outside a leave category, other than ZL,
                                    // keep the row a working day. Leave status is forced to 0, and
                                    // any missing time is filled in from the shift.
                                    if (drow["LeaveCode"].ToString() != ZL)
                                    {
                                        // nghỉ bình thường
                                        DataRow drShift = this.m_dtShiftType.Rows.Find(dtr["ShiftID"]);
                                        dtr["LeaveStatus"] = 0;
                                        if (drShift != null)
                                        {
                                            // A missing start takes the shift's WorkStart time of
                                            // day on AttDate. Example: WorkStart 07:30 and AttDate
                                            // 05/03 give 05/03 07:30.
                                            if (dtr["AttStart"] == DBNull.Value)
                                            {
                                                // Only the hour, minute and second of WorkStart are
                                                // used; its date part is dropped.
                                                DateTime dt = Convert.ToDateTime(drShift["WorkStart"]);
                                                DateTime dt1 = Convert.ToDateTime(dtr["AttDate"]);
                                                dtr["AttStart"] = new DateTime(dt1.Year, dt1.Month, dt1.Day, dt.Hour, dt.Minute, dt.Second);
                                            }

                                            // A missing end uses AttEndDate, not AttDate. A shift
                                            // that ends after midnight therefore lands on the
                                            // following day.
                                            if (dtr["AttEnd"] == DBNull.Value)
                                            {
                                                // Example: WorkEnd 06:00 with AttEndDate 06/03 gives
                                                // AttEnd 06/03 06:00.
                                                DateTime dt = Convert.ToDateTime(drShift["WorkEnd"]);
                                                DateTime dt1 = Convert.ToDateTime(dtr["AttEndDate"]);
                                                dtr["AttEnd"] = new DateTime(dt1.Year, dt1.Month, dt1.Day, dt.Hour, dt.Minute, dt.Second);
                                            }
                                        }
                                        // The leave kind's Description replaces any text in the
                                        // row's Description.
                                        dtr["LeaveCode"] = drow["LeaveCode"];
                                        dtr["LeaveStatus"] = 0;
                                        dtr["Description"] = drow["Description"];

                                    }
                                }
                                // ZL is the "Not leave" row that loadDataTables adds. It clears
                                // the leave and puts back the times as they were loaded. A null
                                // Original time is left as it stands, so a time the user typed is
                                // kept.
                                if (drow["LeaveCode"].ToString() == ZL)
                                {
                                    // The ZL row has LeaveCategory 0 and fails the != ZL test
                                    // above, so only this block changes such a row.
                                    dtr["LeaveCode"] = ZL;
                                    dtr["LeaveStatus"] = 0;
                                    if (dtr["AttStart", DataRowVersion.Original] != DBNull.Value) dtr["AttStart"] = dtr["AttStart", DataRowVersion.Original];
                                    if (dtr["AttEnd", DataRowVersion.Original] != DBNull.Value) dtr["AttEnd"] = dtr["AttEnd", DataRowVersion.Original];
                                }
                                else if (drow["LeaveCode"].ToString() != "")
                                {
                                    // Rows that hit continue above never reach here, so a refused
                                    // or holiday-blanked leave leaves TimeStatus as it was.
                                    // Example: an accepted full-day code on a normal day ends with
                                    // LeaveStatus 3, no times and TimeStatus 3.
                                    dtr[ModifyTAData.TimeStatus] = 3;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns false when registering one more day of sLeaveCode for this employee would go
        /// beyond the allowance left in the year of AttDate.
        /// </summary>
        private bool balanceBudget(DataRow dr, string sLeaveCode)
        {
            // TotalLeaveDay sums the days of this code already set on screen for this employee,
            // across every changed date, with no year filter.
            double TotalLeaveDay = 0;
            string EmployeeID = dr["EmployeeID"].ToString();
            // The budget procedure is asked about the year of this row's AttDate.
            DateTime AttDate = Convert.ToDateTime(dr["AttDate"]);
            // Only rows changed on this screen are counted. Leave that is already saved is
            // expected to be inside the @Remain figure.
            DataView dvEmpThatLeave = new DataView(this.m_dtActualList.GetChanges());
            // GetChanges includes rows added by a half-day split, so both halves of a split day
            // count if they carry this code, at 0.5 each.
            dvEmpThatLeave.RowFilter = "EmployeeID = '" + EmployeeID + "' AND LeaveCode = '" + sLeaveCode + "'";
            if (dvEmpThatLeave.Count > 0)
            {
                foreach (DataRowView drv in dvEmpThatLeave)
                {
                    // A full-day leave (status 3) counts 1 day. Every other status, including a
                    // half day, counts 0.5.
                    if (Convert.ToInt32(drv["LeaveStatus"]) == 3) TotalLeaveDay++;
                    else TotalLeaveDay += 0.5;
                }

            }
            // TotalLeaveDay bao gồm cả ngày này (có thể)

            // Lấy ngân sách đã nghỉ được tính đến ngày này, không bao gồm ngày này
            base.DBEngine.exec("TA_Employee_LeaveBudget", "@Year", AttDate.Year, "@EmployeeID", EmployeeID, "@LeaveCode", sLeaveCode);
            double Remain = Convert.ToDouble(base.DBEngine.getParamValue("@Remain"));
            // -1 means the leave kind has no yearly limit, so no check is made.
            if (Remain == -1) return true; // không giới hạn trong năm
            // One day is kept back for the day being registered. Example: with Remain 3, pending
            // changes of 2 days pass (2 > 2 is false), while 2.5 days are refused.
            if (TotalLeaveDay > (Remain - 1)) return false;
            // Pending days up to Remain - 1 pass. With Remain 1, any pending half or full day of
            // this code is refused.
            return true;
        }


        private void rxleStatus_EditValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs when a TimeStatus dropdown closes. The sender is the in-place editor built from
        /// rxleStatus, so its data source is m_dtStatus.
        /// </summary>
        private void rxleStatus_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {

            try
            {
                DevExpress.XtraEditors.LookUpEdit sLookUp = (DevExpress.XtraEditors.LookUpEdit)sender;
                // The chosen status is read from the lookup's data source so that its StatusID can
                // be checked against the user's rights.
                if (e.Value == null) return;
                // The picked key is mapped back to its m_dtStatus row; an unknown key returns
                // early.
                DataRowView drv = (DataRowView)sLookUp.Properties.GetDataSourceRowByKeyValue(e.Value);
                if (drv == null) return;
                DataRow dtr = drv.Row;
                if (dtr == null) return;
                // StatusID is the value the column stores, so 3 here is the same TimeStatus 3 that
                // ShowingEditor locks.
                int iStatus = Convert.ToInt32(dtr["StatusID"]);


                DataRow ckinbode = this.xgvActualList.GetDataRow(this.xgvActualList.FocusedRowHandle);
                if (ckinbode == null) return;
                #region Security
                ESecurityRights enumESecurityRights = new ESecurityRights();
                enumESecurityRights = (ESecurityRights)Convert.ToUInt64(base.UserRights);
                // TimeStatus 3 can be chosen only by Super rights. For anyone else the editor goes
                // back to the row's current value.
                if (iStatus == 3 && enumESecurityRights != ESecurityRights.Super)
                {
                    UIMessage.Alert(3047);
                    sLookUp.EditValue = ckinbode[ModifyTAData.TimeStatus];
                    // AcceptValue false keeps the picked value out of the cell, and the editor
                    // shows the row's current TimeStatus again.
                    e.AcceptValue = false;
                    return;
                }
                #endregion




            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + "");
            }


        }





        /// <summary>
        /// Raised before a grid cell opens its editor; setting e.Cancel to true keeps the cell
        /// read-only for this attempt.
        /// </summary>
        private void xgvActualList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The rules are read from the focused row and the focused column.
                DataRow dtrEdit = this.xgvActualList.GetDataRow(this.xgvActualList.FocusedRowHandle);
                if (dtrEdit == null) return;
                #region Security
                ESecurityRights enumESecurityRights = new ESecurityRights();
                enumESecurityRights = (ESecurityRights)Convert.ToUInt64(base.UserRights);
                // For users who are not Super, a row with TimeStatus 3 is read-only in every
                // column. The checks below can only add more refusals.
                if (Convert.ToInt32(dtrEdit[ModifyTAData.TimeStatus] == DBNull.Value ? 0 : dtrEdit[ModifyTAData.TimeStatus]) == 3 && enumESecurityRights != ESecurityRights.Super)
                {
                    e.Cancel = true;
                }
                #endregion
                // Example: a row with LeaveCode ZL cannot open LeaveStatus; after a real leave
                // code is picked, it can.
                if (this.xgvActualList.FocusedColumn.FieldName == "LeaveStatus")
                {
                    // A half or full split means nothing without a real leave. LeaveStatus is
                    // therefore closed when LeaveCode is null or ZL.
                    if (dtrEdit["LeaveCode"].ToString() == ZL || dtrEdit["LeaveCode"] == DBNull.Value)//nghỉ giữa ca
                        e.Cancel = true;
                }
                // Example: a row with LeaveStatus 3 cannot open AttStart, AttStartDate, AttEnd or
                // AttEndDate, while a half-day row at 1 or 2 can.
                if (this.xgvActualList.FocusedColumn.FieldName == "AttStart" ||
                    this.xgvActualList.FocusedColumn.FieldName == "AttStartDate" ||
                    this.xgvActualList.FocusedColumn.FieldName == "AttEnd" ||
                    this.xgvActualList.FocusedColumn.FieldName == "AttEndDate")
                {
                    // A full-day leave has no punches, so none of the four time fields can be
                    // edited.
                    if (Convert.ToInt32(dtrEdit["LeaveStatus"] == DBNull.Value ? 0 : dtrEdit["LeaveStatus"]) == 3)//nghi ca nay
                        e.Cancel = true;
                }
                // Example: LeaveStatus 2 keeps ShiftID closed even when TimeStatus is 1.
                if (this.xgvActualList.FocusedColumn.FieldName == "ShiftID")
                {
                    // The shift is fixed once any leave half is set or the row has TimeStatus 3.
                    // The filled-in times depend on the shift's WorkStart and WorkEnd.
                    if (Convert.ToInt32(dtrEdit["LeaveStatus"] == DBNull.Value ? 0 : dtrEdit["LeaveStatus"]) != 0 || //co nghi nua ngay  ||
                        Convert.ToInt32(dtrEdit[ModifyTAData.TimeStatus] == DBNull.Value ? 0 : dtrEdit[ModifyTAData.TimeStatus]) == 3)// nghi ca nay
                        e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + "");
            }
        }

        /// <summary>
        /// The focused row keeps the grid's own colours. Each check below overrides the one before
        /// it, so the order sets the priority. Holiday with no punches comes first, then work on a
        /// holiday, then leave, then missing punches. Each colour is the matching filter checkbox's
        /// BackColor, so the checkboxes double as the legend.
        /// </summary>
        private void xgvActualList_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle != this.xgvActualList.FocusedRowHandle)
                {
                    // Example: a holiday row with only AttStart first takes the has-in, no-out
                    // colour, and then the work-on-holiday colour replaces it.
                    DataRow drow = this.xgvActualList.GetDataRow(e.RowHandle);
                    if (drow == null) return;
                    // The three punch checks are exclusive. A row with both times set keeps the
                    // default colour unless a later check applies.
                    if (drow["AttStart"] == DBNull.Value && drow["AttEnd"] == DBNull.Value)
                    {
                        e.Appearance.BackColor = this.ckbNoTimeInNoTimeOut.BackColor;
                    }
                    else if (drow["AttStart"] == DBNull.Value && drow["AttEnd"] != DBNull.Value)
                    {
                        e.Appearance.BackColor = this.ckbNoTimeInHasTimeOut.BackColor;
                    }
                    else if (drow["AttStart"] != DBNull.Value && drow["AttEnd"] == DBNull.Value)
                    {
                        e.Appearance.BackColor = this.ckbHasTimeInNoTimeOut.BackColor;
                    }
                    // Any LeaveStatus other than 0 takes the leave colour over the punch colours;
                    // a holiday check below can still replace it.
                    if (drow["LeaveStatus"] != DBNull.Value && Convert.ToInt32(drow["LeaveStatus"]) != 0)
                    {
                        e.Appearance.BackColor = this.ckbLeave.BackColor;
                    }
                    if ((drow["AttStart"] != DBNull.Value || drow["AttEnd"] != DBNull.Value) &&
                        drow["HolidayStatus"] != DBNull.Value && Convert.ToInt32(drow["HolidayStatus"]) != 0)
                    {
                        e.Appearance.BackColor = this.ckbWorkOnHoliday.BackColor;
                    }
                    // The no-punch holiday check runs last, so it wins even on a row with leave
                    // set.
                    if (drow["AttStart"] == DBNull.Value && drow["AttEnd"] == DBNull.Value &&
                        drow["HolidayStatus"] != DBNull.Value && Convert.ToInt32(drow["HolidayStatus"]) != 0)
                    {
                        e.Appearance.BackColor = this.ckbHoliday.BackColor;
                    }



                }
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".xgvActualList_RowCellStyle()");
            }
        }

        //khởi tạo giá trị mặc đinh
        private void initValues()
        {
            try
            {
                // The default date range is the salary period that holds today's month and year.
                this.DBEngine.exec("Get_SalaryPeriod", "@Month", System.DateTime.Now.Month, "@Year", System.DateTime.Now.Year);
                // Get_SalaryPeriod returns the period bounds through @FromDate and @ToDate; each
                // is converted through its string form.
                this.dtpFromDate.EditValue = Convert.ToDateTime(this.DBEngine.getParamValue("@FromDate").ToString());
                this.dtpToDate.EditValue = Convert.ToDateTime(this.DBEngine.getParamValue("@ToDate").ToString());
                // Every situation checkbox starts ticked; loadActualList passes these CheckState
                // values to TA_CheckTime_List.
                this.ckbHasTimeInNoTimeOut.CheckState = CheckState.Checked;
                this.ckbHoliday.CheckState = CheckState.Checked;
                this.ckbLeave.CheckState = CheckState.Checked;
                this.ckbNormal.CheckState = CheckState.Checked;
                this.ckbNoTimeInHasTimeOut.CheckState = CheckState.Checked;
                this.ckbNoTimeInNoTimeOut.CheckState = CheckState.Checked;
                this.ckbWorkOnHoliday.CheckState = CheckState.Checked;
                // -1 selects the "(All)" row that loadDataTables adds to each unit list.
                this.cbxDepartment.EditValue = -1;
                this.cbxSection.EditValue = -1;
                this.cbxGroup.EditValue = -1;
                this.dtpFromDate.Focus();
            }
            catch (Exception ex)
            {
                // The error goes up to myInitFormsData and from there to InitializeData, which
                // shows it.
                throw ex;
            }

        }
        //gán dữ liệu sang combobox
        private void bindingData()
        {
            // Binding a DataTable lists it through its DefaultView. The sorts set in
            // loadDataTables and the m_dvSection and m_dvGroup filters therefore apply to these
            // lookups.
            this.cbxDepartment.Properties.DataSource = this.m_dtDept;
            this.cbxSection.Properties.DataSource = this.m_dtSect;
            this.cbxGroup.Properties.DataSource = this.m_dtGroup;
            //
            this.rxleStatus.DataSource = this.m_dtStatus;
            this.rxleLeaveKind.DataSource = this.m_dtLeaveKind;
            this.rxleLeaveStatus.DataSource = this.m_dtLeaveStatus;
            // The repository items feed the in-grid editors of TimeStatus, LeaveCode, LeaveStatus
            // and ShiftID.
            this.rxleShift.DataSource = this.m_dtShiftType;


        }

        /// <summary>
        /// Loads every lookup table once, at initialisation. The department, section, group, status
        /// and working-place lists are fetched for the current login.
        /// </summary>
        private void loadDataTables()
        {
            DataTable dtTemp = null;
            DataRow dr = null;
            // Empty placeholders; loadActualList replaces both with the loaded list.
            this.m_dtActualList = new DataTable();
            this.m_dvActualList = new DataView();


            //gan dữ liệu vào table phòng ban
            dtTemp = this.DBEngine.execReturnDataTable("Gen_Department_List", "@LoginID", base.UserID);
            // An "(All)" entry with ID -1 is added so that the unit filters can be left open. A
            // second copy of each list is loaded without it.
            dr = dtTemp.NewRow();
            // The ID is set as the string "-1" and stored as the column's type. initValues and the
            // filter handlers select this row by -1.
            dr["DepartmentID"] = "-1";
            dr["DepartmentName"] = "(All)";
            dtTemp.Rows.Add(dr);
            // Only the DefaultView is sorted. The "(All)" row sits at the end of the table itself.
            dtTemp.DefaultView.Sort = "[DepartmentCode] ASC";
            this.m_dtDept = dtTemp;
            dtTemp.TableName = "m_dtDept";

            //  nhân bản ra 1 table mới để sủ dụng khi ỏ chế độ chi tiết
            this.m_dtDeptr = this.DBEngine.execReturnDataTable("Gen_Department_List", "@LoginID", base.UserID);

            dtTemp = null;
            dtTemp = this.DBEngine.execReturnDataTable("Gen_Section_List", "@LoginID", base.UserID);
            dr = null;
            dr = dtTemp.NewRow();
            dr["SectionID"] = "-1";
            dr["SectionName"] = "(All)";
            dtTemp.Rows.Add(dr);
            dtTemp.DefaultView.Sort = "[SectionCode] ASC";
            this.m_dtSect = dtTemp;
            dtTemp.TableName = "m_dtSect";
            // m_dvSection and m_dvGroup are the views that the cascading filters narrow when the
            // department or section changes.
            this.m_dvSection = this.m_dtSect.DefaultView;

            //  nhân bản ra 1 table mới để sủ dụng khi ỏ chế độ chi tiết
            this.m_dtSectr = this.DBEngine.execReturnDataTable("Gen_Section_List", "@LoginID", base.UserID);


            dtTemp = null;
            // Groups follow the same pattern: an "(All)" row with ID -1, a DefaultView sorted by
            // code, and a second copy without that row.
            dtTemp = this.DBEngine.execReturnDataTable("Gen_Group_List", "@LoginID", base.UserID);
            dr = null;
            dr = dtTemp.NewRow();
            dr["GroupID"] = "-1";
            dr["GroupName"] = "(All)";
            dtTemp.Rows.Add(dr);
            dtTemp.DefaultView.Sort = "[GroupCode] ASC";
            this.m_dtGroup = dtTemp;
            dtTemp.TableName = "m_dtGroup";
            this.m_dvGroup = this.m_dtGroup.DefaultView;

            //  nhân bản ra 1 table mới để sủ dụng khi ỏ chế độ chi tiết
            this.m_dtGroupr = this.DBEngine.execReturnDataTable("Gen_Group_List", "@LoginID", base.UserID);
            DataColumn[] PkShift = new DataColumn[1];
            // The shift list is fetched without a login parameter, so it is the same for every
            // user.
            dtTemp = DBEngine.execReturnDataTable("Gen_ShiftInformation_List");
            dtTemp.DefaultView.Sort = "[ShiftName] ASC";
            dtTemp.TableName = "m_dtShiftType";
            this.m_dtShiftType = dtTemp;
            // ShiftID is the key, so Rows.Find can fetch a shift's WorkStart and WorkEnd.
            PkShift[0] = m_dtShiftType.Columns["ShiftID"];
            // Setting the key throws if a ShiftID repeats, which stops InitializeData.
            m_dtShiftType.PrimaryKey = PkShift;

            //
            m_dtStatus = new DataTable();
            // The status list is fetched for the current login and the UI language, and the status
            // names come from it.
            m_dtStatus = DBEngine.execReturnDataTable("TA_Status_List", "@LoginID", base.UserID, "@LanguageID", UIMessage.languageID);

            DataColumn[] PkLeaveKind = new DataColumn[1];
            // The leave settings carry LeaveCode, Description, LeaveCategory and NeedBudget, all
            // of which the leave handlers read.
            dtTemp = DBEngine.execReturnDataTable("MD_LeaveSetting_List");
            //thêm trường hơp k là ng xin nghỉ nữa ngày
            dr = dtTemp.NewRow();
            dr["LeaveCode"] = ModifyTAData.ZL;
            dr["Description"] = "Not leave";
            // NeedBudget is left empty on this row. The handlers read it only for LeaveCategory
            // kinds, so ZL never needs it.
            dr["LeaveCategory"] = 0;
            dtTemp.Rows.Add(dr);
            this.m_dtLeaveKind = dtTemp;
            dtTemp.TableName = "m_dtLeaveKind";
            // Leave kinds that belong to a leave category are listed first, then the rest by code.
            m_dtLeaveKind.DefaultView.Sort = "[LeaveCategory] DESC, [LeaveCode] ASC";
            // The ZL row is added before the key is set, so a ZL code already returned by the
            // procedure makes this assignment throw.
            PkLeaveKind[0] = m_dtLeaveKind.Columns["LeaveCode"];
            m_dtLeaveKind.PrimaryKey = PkLeaveKind;

            //

            m_dtLeaveStatus = new DataTable();
            // The lookup uses LeaveStatus as its value and LeaveStatusName as its display text.
            m_dtLeaveStatus.Columns.Add("LeaveStatus", Type.GetType("System.Int32"));
            m_dtLeaveStatus.Columns.Add("LeaveStatusName", Type.GetType("System.String"));

            // The leave status values 1 to 3 take their names from TA_LEAVE_STATUS at index i - 1.
            // 3 is the full day.
            for (int i = 1; i <= 3; i++)
            {
                dr = m_dtLeaveStatus.NewRow();
                dr["LeaveStatus"] = i;
                dr["LeaveStatusName"] = TA_LEAVE_STATUS[i - 1];
                m_dtLeaveStatus.Rows.Add(dr);
            }
            // AcceptChanges marks the three rows unchanged, so the table holds no pending edits.
            m_dtLeaveStatus.AcceptChanges();
            // Descending order lists 3, 2, 1, so the full day is offered first.
            m_dtLeaveStatus.DefaultView.Sort = "[LeaveStatus] DESC";

            //
            DataColumn[] pkTemp = new DataColumn[1];
            // The employee table is keyed so that a row can be found by EmployeeID.
            this.m_dtEmployee = this.DBEngine.execReturnDataTable("Employee_List_Code", "@ListType", 103);
            pkTemp[0] = this.m_dtEmployee.Columns["EmployeeID"];
            this.m_dtEmployee.PrimaryKey = pkTemp;
            DataTable dtbl = null;
            dtbl = this.DBEngine.execReturnDataTable("sp_ContructionList", "@LoginID", base.UserID);
            // The working-place list goes straight to the editor of the ContructionID column and
            // is not kept in a field.
            this.rpeContruction.DataSource = dtbl;
        }

        /// <summary>
        /// F3 opens the shared employee picker by type name. It returns a string array with the ID
        /// at index 0 and the name at index 1.
        /// </summary>
        private void txtEmployeeID_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                try
                {
                    object Param;
                    //=============================================
                    //LANGUAGE : Lookup EmployeeID and EmployeeName
                    //=============================================
                    EmployeeIDList EmployeeList = new EmployeeIDList();
                    this.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out Param);
                    // A Param that is null or not such an array makes this line throw; the error
                    // is shown, and the boxes keep their text.
                    this.txtEmployeeID.Text = ((string[])Param)[0];
                    this.txtFullName.Text = ((string[])Param)[1];
                }
                catch (Exception ex)
                {
                    Helper.ShowException(ex, this.Name, "txtEmployeeID_KeyUp");
                }
            }
        }

        /// <summary>
        /// On leaving the box, a non-blank ID is looked up for the current login, and the first
        /// column of the first row becomes the name.
        /// </summary>
        private void txtEmployeeID_Leave(object sender, EventArgs e)
        {
            if (!this.txtEmployeeID.Text.Trim().Equals(""))
            {
                DataTable dt = this.DBEngine.execReturnDataTable("sp_hr_get_fullname", "@EmployeeID", this.txtEmployeeID.Text, "@LoginID", this.UserID);
                if (dt != null && dt.Rows.Count > 0)
                {
                    this.txtFullName.Text = dt.Rows[0][0].ToString();
                }
                else
                {
                    // An unknown ID blanks the name. loadActualList then ignores the ID and asks
                    // for all employees.
                    this.txtFullName.Text = "";
                    this.txtEmployeeID.SelectAll();
                    // The ID text is selected and focused so that the user can retype it at once.
                    this.txtEmployeeID.Focus();
                }
            }
        }

        #region OnReset
        /// <summary>
        /// Without pending edits it returns true and asks nothing.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                // Dropping the edits needs confirmation. The active editor is flushed first, so
                // its value is thrown away as well.
                if (this.DirtyData == true)
                {
                    if (UIMessage.ShowMessage(5, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        CRowUtility.updateDataRow(this.xgvActualList);
                        // BeginUpdate and EndUpdate hold back grid redraws while the table
                        // reverts.
                        this.xgcActualList.BeginUpdate();
                        // RejectChanges removes rows added on screen, such as the second half of a
                        // split day, and returns every other row to its Original values. Rows
                        // removed earlier with Rows.Remove are not brought back.
                        this.m_dtActualList.RejectChanges();
                        this.xgcActualList.EndUpdate();
                        this.DirtyData = false;
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                // EndUpdate is repeated here so that the grid redraws after a failure.
                this.xgcActualList.EndUpdate();
                Helper.ShowException(ex, this.Name + ".OnReset()");
                return false;
            }
            return true;
        }
        #endregion

        #region Commit
        /// <summary>
        /// Saves the rows changed on screen inside one transaction, then reloads the list. Any date
        /// that is locked stops the whole save and throws away the edits.
        /// </summary>
        public override bool Commit()
        {
            try
            {
                // Answering No leaves the edits pending.
                if (UIMessage.ShowMessage(2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
                // The focused handle is kept so it can be restored after the save.
                int iFocusedRowHandle = xgvActualList.FocusedRowHandle;
                // With the selection cleared, the RowChanged handler, which AcceptChanges below
                // raises for each changed row, finds no selected rows to copy.
                this.xgvActualList.ClearSelection();

                this.Cursor = Cursors.WaitCursor;
                try
                {

                    // Every exec until commit or rollback runs in this one transaction, so a
                    // failure part-way through saves none of the rows.
                    this.DBEngine.beginTransaction();
                    // Pushes the value still in the active grid editor into its DataRow, so that
                    // GetChanges below includes it.
                    CRowUtility.updateDataRow(this.xgvActualList);
                    if (this.m_dtActualList != null)
                    {

                        // Loại bỏ dữ liệu ngoại trừ những dòng đã thay đổi
                        DataTable dtTemp = this.m_dtActualList.GetChanges();
                        // Rows removed with Rows.Remove are gone from the table and not in
                        // GetChanges, so no call is made for them.
                        foreach (DataRow drv in dtTemp.Rows)
                        {
                            // sp_CheckLockedDate_Data returns -1 for a locked AttDate. The first
                            // such row rolls back everything and then resets the screen.
                            this.DBEngine.exec("sp_CheckLockedDate_Data", "@Date", drv["AttDate"]);
                            // Convert.ToInt16 reads the procedure's return value; any value other
                            // than -1 lets the row through.
                            if (Convert.ToInt16(this.DBEngine.getReturnValue()) == -1)
                            {
                                UIMessage.ShowMessage("DATA_LOCKED", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.DBEngine.rollback();
                                this.Cursor = Cursors.Default;
                                // OnReset asks again before dropping the edits. If the user
                                // answers No, the edits stay on screen.
                                this.OnReset();
                                return false;
                            }

                            // An unapproved row is saved as it stands and then rejected by
                            // TA_CheckTime_RejectTime for its employee, date and shift.
                            if (!Convert.ToBoolean(drv[Approve]))
                            {
                                // No date rebuild is done here: AttStart and AttEnd go to the
                                // procedure as stored in the row.
                                this.DBEngine.exec("TA_CheckTime_Update",
                                   "@EmployeeID", drv["EmployeeID"],
                                   "@AttDate", drv["AttDate"],
                                   "@ShiftID", drv["ShiftID"],
                                   "@AttStart", drv["AttStart"],
                                   "@AttEnd", drv["AttEnd"],
                                   "@TimeStatus", drv[ModifyTAData.TimeStatus],
                                   "@Description", drv["Description"],
                                   "@LeaveCode", drv["LeaveCode"],
                                   "@LeaveStatus", drv["LeaveStatus"],
                                   "@WorkingPlaceID", drv["ContructionID"],
                                   "@LoginID", Convert.ToInt32(base.UserID));
                                // The reject call follows the update for the same employee, date
                                // and shift, inside the same transaction.
                                this.DBEngine.exec("TA_CheckTime_RejectTime",
                                   "@EmployeeID", drv["EmployeeID"],
                                   "@AttDate", drv["AttDate"],
                                   "@ShiftID", drv["ShiftID"],
                                   "@LoginID", Convert.ToInt32(base.UserID));
                            }
                            else
                            {
                                // The grid keeps the clock time and the date in separate columns,
                                // so each side is rebuilt from both. Example: AttStartDate 05/03
                                // with AttStart 22:00 gives 05/03 22:00, and AttEndDate 06/03 with
                                // AttEnd 06:00 gives 06/03 06:00.
                                if (drv["AttStart"].ToString() != "" && drv["AttEnd"].ToString() != "")
                                {
                                    DateTime dtt = Convert.ToDateTime(drv["AttStart"]);
                                    DateTime dt = Convert.ToDateTime(drv["AttStartDate"]);
                                    DateTime In = new DateTime(dt.Year, dt.Month, dt.Day, dtt.Hour, dtt.Minute, dtt.Second);
                                    DateTime dtd = Convert.ToDateTime(drv["AttEnd"]);
                                    DateTime de = Convert.ToDateTime(drv["AttEndDate"]);
                                    DateTime Out = new DateTime(de.Year, de.Month, de.Day, dtd.Hour, dtd.Minute, dtd.Second);

                                    // Both rebuilt values go to TA_CheckTime_Update; the other
                                    // parameters are copied from the row unchanged.
                                    this.DBEngine.exec("TA_CheckTime_Update",
                                       "@EmployeeID", drv["EmployeeID"],
                                       "@AttDate", drv["AttDate"],
                                       "@ShiftID", drv["ShiftID"],
                                       "@AttStart", In,
                                       "@AttEnd", Out,
                                       "@TimeStatus", drv[ModifyTAData.TimeStatus],
                                       "@Description", drv["Description"],
                                       "@LeaveCode", drv["LeaveCode"],
                                       "@LeaveStatus", drv["LeaveStatus"],
                                        "@WorkingPlaceID", drv["ContructionID"],
                                       "@LoginID", Convert.ToInt32(base.UserID));
                                }
                                else if (drv["AttStart"].ToString() != "" && drv["AttEnd"].ToString() == "")
                                {
                                    // Only the start is set: it is rebuilt from AttStartDate, and
                                    // @AttEnd is sent as null.
                                    DateTime dtt = Convert.ToDateTime(drv["AttStart"]);
                                    DateTime dt = Convert.ToDateTime(drv["AttStartDate"]);
                                    DateTime In = new DateTime(dt.Year, dt.Month, dt.Day, dtt.Hour, dtt.Minute, dtt.Second);

                                    this.DBEngine.exec("TA_CheckTime_Update",
                                       "@EmployeeID", drv["EmployeeID"],
                                       "@AttDate", drv["AttDate"],
                                       "@ShiftID", drv["ShiftID"],
                                       "@AttStart", In,
                                       "@AttEnd", null,
                                       "@TimeStatus", drv[ModifyTAData.TimeStatus],
                                       "@Description", drv["Description"],
                                       "@LeaveCode", drv["LeaveCode"],
                                       "@LeaveStatus", drv["LeaveStatus"],
                                        "@WorkingPlaceID", drv["ContructionID"],
                                       "@LoginID", Convert.ToInt32(base.UserID));
                                }
                                else if (drv["AttStart"].ToString() == "" && drv["AttEnd"].ToString() != "")
                                {
                                    // Only the end is set: it is rebuilt from AttEndDate, and
                                    // @AttStart is sent as null.
                                    DateTime dtt = Convert.ToDateTime(drv["AttEnd"]);
                                    DateTime dt = Convert.ToDateTime(drv["AttEndDate"]);
                                    DateTime Out = new DateTime(dt.Year, dt.Month, dt.Day, dtt.Hour, dtt.Minute, dtt.Second);

                                    this.DBEngine.exec("TA_CheckTime_Update",
                                       "@EmployeeID", drv["EmployeeID"],
                                       "@AttDate", drv["AttDate"],
                                       "@ShiftID", drv["ShiftID"],
                                       "@AttStart", null,
                                       "@AttEnd", Out,
                                       "@TimeStatus", drv[ModifyTAData.TimeStatus],
                                       "@Description", drv["Description"],
                                       "@LeaveCode", drv["LeaveCode"],
                                       "@LeaveStatus", drv["LeaveStatus"],
                                        "@WorkingPlaceID", drv["ContructionID"],
                                       "@LoginID", Convert.ToInt32(base.UserID));
                                }
                                else if (drv["AttStart"].ToString() == "" && drv["AttEnd"].ToString() == "")
                                {
                                    // Neither time is set, as after a full-day leave, so both are
                                    // sent as null.
                                    this.DBEngine.exec("TA_CheckTime_Update",
                                       "@EmployeeID", drv["EmployeeID"],
                                       "@AttDate", drv["AttDate"],
                                       "@ShiftID", drv["ShiftID"],
                                       "@AttStart", null,
                                       "@AttEnd", null,
                                       "@TimeStatus", drv[ModifyTAData.TimeStatus],
                                       "@Description", drv["Description"],
                                       "@LeaveCode", drv["LeaveCode"],
                                       "@LeaveStatus", drv["LeaveStatus"],
                                        "@WorkingPlaceID", drv["ContructionID"],
                                       "@LoginID", Convert.ToInt32(base.UserID));
                                }
                            }
                        }

                    }
                    // The changes are accepted before commit. If commit throws, the catch below
                    // rolls back the database while the rows already count as unchanged.
                    this.m_dtActualList.AcceptChanges();
                    this.DBEngine.commit();
                    // Groups are expanded again after the save.
                    this.xgvActualList.ExpandAllGroups();
                }
                catch (Exception ex)
                {
                    this.DBEngine.rollback();
                    throw ex;
                }
                this.Cursor = Cursors.Default;
                // The focus goes back to the handle it had before the save. The list is then
                // loaded again, so the handle may point at a different row.
                this.xgvActualList.FocusedRowHandle = iFocusedRowHandle;
                xgvActualList.SelectRow(iFocusedRowHandle);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                Helper.ShowException(ex, this.Name + ".Commit()");
                return false;
            }
            // tmpTable is cleared before the reload because the rows it was cloned from are
            // replaced.
            tmpTable = null;
            // The reload runs outside the try blocks, so an error there reaches the caller after
            // the save is already committed.
            loadActualList();
            return true;
        }
        #endregion

        /// <summary>
        /// Returns the result of CheckTimeDataValidation; an exception is shown and counts as a
        /// failed check.
        /// </summary>
        public override bool OnValidate()
        {
            try
            {
                if (!CheckTimeDataValidation()) return false;
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".OnValidate()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Focuses and selects the first grid row with the same EmployeeID and AttDate as dr, which
        /// may be a copy from GetChanges. Returns false when no row matches.
        /// </summary>
        private bool MoveTargetRow(DataRow dr)
        {
            this.xgvActualList.ClearSelection();
            try
            {				
				// Data row handles run from 0 to Count - 1 in grid order, so the loop index serves
				// as the handle.
				for(int Index=0;Index<m_dvActualList.Count;Index++){
					DataRow drTemp=this.xgvActualList.GetDataRow(Index);
					if(drTemp != null){
						// A row is identified by EmployeeID and AttDate. When a day is split in
						// two, the first of its rows is found.
						if(dr["EmployeeID"].Equals(drTemp["EmployeeID"]) && dr["AttDate"].Equals(drTemp["AttDate"])){
                            // The grid takes the keyboard focus first, so the row focused next is
                            // the active one.
                            xgcActualList.Focus();
                            this.xgvActualList.FocusedRowHandle = Index;
                            xgvActualList.SelectRow(Index);								
							return true;
						}
					}
				}		
										
				// False when no shown row matches, for example when a grid filter hides the row.
				return false;
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".MoveTargetRow()");
                return false;
            }

        }

        /// <summary>
        /// Checks the modified rows only. A time needs its date, and when both ends are set the
        /// start must not be later than the end. The first failure shows its message and moves the
        /// focus to that row.
        /// </summary>
        private bool CheckTimeDataValidation()
        {
            try
            {
                // The active editor is written into its row first, so a time still being typed is
                // checked.
                CRowUtility.updateDataRow(this.xgvActualList);
                DataTable m_dtActualLists = new DataTable();
                // Only Modified rows are checked. Rows added by a half-day split are Added and
                // pass without a check.
                m_dtActualLists = this.m_dtActualList.GetChanges(DataRowState.Modified);

                if (m_dtActualLists != null)
                {
                    foreach (DataRow drv in m_dtActualLists.Rows)
                    {
                        if (drv.RowState == DataRowState.Modified)
                        {
                            // Example: AttStart 08:00 with an empty AttStartDate stops the check
                            // with DATETIME_NULL and moves to that row.
                            if (drv["AttStartDate"] == DBNull.Value && drv["AttStart"] != DBNull.Value)
                            {
                                UIMessage.ShowMessage("DATETIME_NULL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.MoveTargetRow(drv);
                                return false;
                            }

                            // The end side needs AttEndDate in the same way.
                            if (drv["AttEndDate"] == DBNull.Value && drv["AttEnd"] != DBNull.Value)
                            {
                                UIMessage.ShowMessage("DATETIME_NULL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.MoveTargetRow(drv);
                                return false;
                            }

                            // TA0021 - Check neu ngay bat dau lon hon + ngay ket thuc khong cho cap nhat
                            if (drv["AttStart"].ToString() != "" && drv["AttEnd"].ToString() != "")
                            {
                                DateTime dtStart = Convert.ToDateTime(drv["AttStart"]);
                                DateTime dtDateStart = Convert.ToDateTime(drv["AttStartDate"]);

                                DateTime dtEnd = Convert.ToDateTime(drv["AttEnd"]);
                                DateTime dtDateEnd = Convert.ToDateTime(drv["AttEndDate"]);

                                // The date part comes from AttStartDate and the time of day from
                                // AttStart, in the same way as Commit. Example: 05/03 22:00 to
                                // 06/03 06:00 passes, while 06/03 22:00 to 06/03 06:00 fails.
                                DateTime dtCheckStart = new DateTime(dtDateStart.Year, dtDateStart.Month, dtDateStart.Day, dtStart.Hour, dtStart.Minute, dtStart.Second);

                                DateTime dtCheckEnd = new DateTime(dtDateEnd.Year, dtDateEnd.Month, dtDateEnd.Day, dtEnd.Hour, dtEnd.Minute, dtEnd.Second);

                                // Equal start and end pass; only a start strictly later than the
                                // end fails.
                                if (dtCheckStart > dtCheckEnd)
                                {
                                    UIMessage.ShowMessage(3062, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.MoveTargetRow(drv);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".CheckTimeDataValidation()");
                return false;
            }
            return true;
        }

        #region OnExport

        public override bool OnExport()
        {

            try
            {


                // The export dialog receives the grid view and is shown modally.
                ExportData xguex = new ExportData(this.xgvActualList);
                xguex.ShowDialog();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".OnExport()");
                return false;
            }
            return true;
        }

        #endregion

        #region Validation Option

        private bool validateOption()
        {
            DateTime FromDate = Convert.ToDateTime(this.dtpFromDate.EditValue);
            DateTime ToDate = Convert.ToDateTime(this.dtpToDate.EditValue);

            // Equal dates pass. An empty edit converts to DateTime.MinValue, so with an empty To
            // date any set From date is later and fails.
            if (FromDate > ToDate)
            {
                UIMessage.Alert("FROMDATE_TODATE_ERR");
                return false;
            }
            return true;

        }

        #endregion

        private void loadActualList()
        {
            // Holds the ID sent as @EmployeeID to both list procedures.
            string sEMployeeID = "";
            // -1 asks for all employees. It is used when either the ID or the name box is blank,
            // so an ID whose name lookup failed is ignored.
            if (this.txtFullName.Text.Trim() == "" || this.txtEmployeeID.Text.Trim() == "")
                sEMployeeID = "-1";
            else
                sEMployeeID = this.txtEmployeeID.Text;
            try
            {
                if (!dtpFromDate.DateTime.Equals(null) && !dtpToDate.DateTime.Equals(null))
                {
                    // A reversed range returns before the table is replaced, which leaves the
                    // current list and its edits in place.
                    if (!this.validateOption())
                        return;
                    this.Cursor = Cursors.WaitCursor;
                    // Each filter checkbox is passed as a CheckState value. initValues ticks them
                    // all, so the first load shows every situation.
                    this.m_dtActualList = this.DBEngine.execReturnDataTable("TA_CheckTime_List",
                                                                            "@p_FromDate", dtpFromDate.DateTime,
                                                                            "@p_ToDate", dtpToDate.DateTime,
                                                                            "@DepartmentID", this.cbxDepartment.EditValue,
                                                                            "@SectionID", this.cbxSection.EditValue,
                                                                            "@GroupID", this.cbxGroup.EditValue,
                                                                            "@EmployeeID", sEMployeeID,
                                                                            "@LoginID", Convert.ToInt32(base.UserID),
                                                                            "@Normal", ckbNormal.CheckState,
                                                                            "@NoIn", ckbNoTimeInHasTimeOut.CheckState,
                                                                            "@NoOut", ckbHasTimeInNoTimeOut.CheckState,
                                                                            "@NoInNoOut", ckbNoTimeInNoTimeOut.CheckState,
                                                                            "@WorkOnHoliday", ckbWorkOnHoliday.CheckState,
                                                                            "@Leave", ckbLeave.CheckState,
                                                                            "@Holiday", ckbHoliday.CheckState
                                                                           );
                }


                // The new table's DefaultView becomes the grid source, replacing the previous list
                // and its edits.
                this.m_dvActualList = this.m_dtActualList.DefaultView;
                this.xgcActualList.DataSource = this.m_dvActualList;
                #region thay đổi nghỉ, chỉ update trên form
                // The handler is attached to the table just loaded. Every cell change on it sets
                // DirtyData.
                m_dtActualList.RowChanged += m_dtActualList_RowChanged;
                #endregion
                // If the user has grouped the grid, its groups are opened after each load.
                this.xgvActualList.ExpandAllGroups();
                // TA_TmpAttend_List supplies the raw punches shown by the double-click menu. It is
                // filtered with the same period and units as the main list.
                this.m_dtTmpAttend = this.DBEngine.execReturnDataTable("TA_TmpAttend_List",
                                                                            "@FromDate", dtpFromDate.DateTime,
                                                                            "@ToDate", dtpToDate.DateTime,
                                                                            "@DepartmentID", this.cbxDepartment.EditValue,
                                                                            "@SectionID", this.cbxSection.EditValue,
                                                                            "@GroupID", this.cbxGroup.EditValue,
                                                                            "@EmployeeID", sEMployeeID,
                                                                            "@LoginID", Convert.ToInt32(base.UserID));
                // The punch view is replaced too, so the double-click menu reads the new period.
                this.m_dvTmpAttend = this.m_dtTmpAttend.DefaultView;
                this.Cursor = Cursors.Default;
                // Loading a list is not an edit, so the dirty flag is reset after the data is
                // bound.
                this.DirtyData = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Raised by the DataTable for each change to a row of m_dtActualList, including rows this
        /// handler inserts and values the leave handlers write.
        /// </summary>
        void m_dtActualList_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.DirtyData = true;
            try
            {
                #region update leave status
                string oLeaveCode = "";
                string oLeavestatus = "";
                try
                {
                    // oLeaveCode and oLeavestatus are always empty here, so this returns only when
                    // the row's LeaveCode and LeaveStatus both read as empty. Every other change
                    // goes on to the half-day or full-day handling below.
                    if (oLeaveCode == e.Row["LeaveCode"].ToString() && e.Row["LeaveStatus"].ToString() == oLeavestatus) return;
                    // A LeaveStatus of 1 or 2 means leave for one half of the shift. The day is
                    // then split into two rows for the same employee and start date. Each row
                    // holds one half, and the other half is filled in by rxleLeaveKind_CloseUp.
                    if (e.Row["LeaveStatus"].ToString() == "1" || e.Row["LeaveStatus"].ToString() == "2")//Nếu Leave satus = 1 (đầu ca) hoặc Leave status = 2 (cuối ca)
                    {
                        // Clone copies only the columns, so tmpTable holds no rows.
                        tmpTable = m_dtActualList.Clone();
                        int[] iSelectedRowHandles = this.xgvActualList.GetSelectedRows();
                        if (iSelectedRowHandles != null && iSelectedRowHandles.Length > 0)
                        {
                            // run thru each selected
                            foreach (int Handle in iSelectedRowHandles)
                            {
                                // The row shown at the selected grid handle is found in
                                // m_dtActualList, and its copy is inserted just after it.
                                DataRow drSel = this.xgvActualList.GetDataRow(Handle);
                                // The DataRow is matched by reference to find its table index, and
                                // the copy is inserted at i + 1 in the table.
                                for (int i = 0; i < m_dtActualList.Rows.Count; i++)
                                {
                                    if (m_dtActualList.Rows[i] == drSel)
                                    {

                                        DataRow dr = m_dtActualList.NewRow();
                                        dr["EmployeeID"] = m_dtActualList.Rows[i]["EmployeeID"];
                                        dr["FullName"] = m_dtActualList.Rows[i]["FullName"];
                                        dr["DepartmentID"] = m_dtActualList.Rows[i]["DepartmentID"];
                                        dr["SectionID"] = m_dtActualList.Rows[i]["SectionID"];
                                        dr["GroupID"] = m_dtActualList.Rows[i]["GroupID"];
                                        dr["ContructionID"] = m_dtActualList.Rows[i]["ContructionID"];
                                        dr["ShiftID"] = m_dtActualList.Rows[i]["ShiftID"];
                                        dr["HolidayStatus"] = m_dtActualList.Rows[i]["HolidayStatus"];
                                        // LeaveCode and LeaveStatus are not copied, so the new row
                                        // starts with no leave and can take the other half later.
                                        dr["Description"] = m_dtActualList.Rows[i]["Description"];

                                        // The date and time fields are taken from the Original
                                        // version. This keeps the added half-day row on the
                                        // punches as loaded, not on the values the user has just
                                        // cleared or edited.
                                        dr["AttDate"] = m_dtActualList.Rows[i]["AttDate", DataRowVersion.Original];
                                        dr["AttStart"] = m_dtActualList.Rows[i]["AttStart", DataRowVersion.Original];
                                        dr["AttStartDate"] = m_dtActualList.Rows[i]["AttStartDate", DataRowVersion.Original];
                                        dr["AttEnd"] = m_dtActualList.Rows[i]["AttEnd", DataRowVersion.Original];
                                        dr["AttEndDate"] = m_dtActualList.Rows[i]["AttEndDate", DataRowVersion.Original];

                                        // TimeStatus and Approve are copied from the current
                                        // values, not the Original ones.
                                        dr[ModifyTAData.TimeStatus] = m_dtActualList.Rows[i][ModifyTAData.TimeStatus];
                                        dr[ModifyTAData.Approve] = m_dtActualList.Rows[i][ModifyTAData.Approve];



                                        // dem counts the rows that already share this employee and
                                        // AttStartDate. The counter is compared as a string, so
                                        // the date must format the same way on both rows.
                                        int dem = 0;
                                        foreach (DataRow row in m_dtActualList.Rows)
                                        {
                                            if (dr["EmployeeID"].ToString() == row["EmployeeID"].ToString() && dr["AttStartDate"].ToString() == row["AttStartDate"].ToString())
                                            {
                                                dem++;
                                            }
                                        }
                                        // A second row is only added while the day has a single
                                        // row. This keeps a day at two rows at most, however often
                                        // the status is changed.
                                        if (dem < 2)
                                        {
                                            // InsertAt raises RowChanged for the new row. Its
                                            // LeaveCode and LeaveStatus are empty, so that nested
                                            // call returns at the first check.
                                            m_dtActualList.Rows.InsertAt(dr, i + 1);

                                            // checkLvStatus and rowfocus pass the half just
                                            // chosen, and the handle of the inserted row, to
                                            // rxleLeaveKind_CloseUp. That handler gives the
                                            // inserted row the opposite half. Example: status 1 on
                                            // handle 4 inserts at 5, and a later leave pick on
                                            // handle 5 sets its status to 2.
                                            checkLvStatus = int.Parse(e.Row["LeaveStatus"].ToString());
                                            rowfocus = Handle + 1;
                                        }
                                        else
                                        {
                                            // When the day already has two rows, the pending
                                            // hand-off is cleared. A later leave pick then falls
                                            // back to a full day.
                                            checkLvStatus = -1;
                                            rowfocus = -1;
                                        }
                                    }
                                }

                            }

                        }

                    }
                    else if (e.Row["LeaveStatus"].ToString() == "3")//Nếu LeaveStatus = 3 (nghỉ cả ngày)
                    {
                        // A full-day leave cancels any half-day split that is still pending.
                        checkLvStatus = -1;
                        // Example: employee E1 on 05/03 with one row at status 3 and one at status
                        // 1 keeps only the status 3 row.
                        foreach (DataRow dr in m_dtActualList.Rows)//tìm ra nhân viên nghỉ cả ngày để xóa buổi còn lại đã thêm vào
                        {
                            // Every other row for the same employee and start date that is not a
                            // full-day leave is removed. This leaves the full-day row as the only
                            // entry for that day.
                            if (e.Row["EmployeeID"].ToString() == dr["EmployeeID"].ToString()
                                && e.Row["AttStartDate"].ToString() == dr["AttStartDate"].ToString()
                                && dr["LeaveStatus"].ToString() != "3")
                            {
                                m_dtActualList.Rows.Remove(dr);
                            }
                        }
                    }
                    else if (e.Row["LeaveCode"].ToString() == ModifyTAData.ZL)//Nếu LeaveStatus ="" (Không nghỉ)
                    {
                        // Choosing ZL undoes the split. The pending hand-off is cleared before the
                        // extra row is searched for.
                        checkLvStatus = -1;
                        int dem = 0;
                        foreach (DataRow dr in m_dtActualList.Rows)//tìm ra nhân viên nghỉ cả ngày để xóa buổi còn lại đã thêm vào
                        {
                            if (e.Row["EmployeeID"].ToString() == dr["EmployeeID"].ToString()
                                && e.Row["AttStartDate"].ToString() == dr["AttStartDate"].ToString())
                            {
                                dem++;
                                // Only the second matching row is removed. The first row, in table
                                // order, is kept as the single entry for the day.
                                if (dem == 2)
                                {
                                    // On a day with a single row, dem stays at 1 and nothing is
                                    // removed.
                                    m_dtActualList.Rows.Remove(dr);
                                }
                            }
                        }


                    }
                }
                catch (Exception ex) { }
                #endregion
            }
            catch (Exception ex)
            {

            }
            this.DirtyData = true;
        }
        #region thay đổi trường leave -> update tự động
        /// <summary>
        /// Applies the same leave rules as rxleLeaveKind_CloseUp to every selected row, driven by
        /// the LeaveCode of the changed row, but makes no half-day hand-off.
        /// </summary>
        private void m_dtActualList_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                this.DirtyData = true;
                try
                {
                    // The handler writes LeaveCode on the selected rows, which raises this event
                    // again. The cached LeaveCode stops that nested call, and it is cleared at the
                    // end so the same code can be picked again later.
                    if (LeaveCode == e.Row["LeaveCode"].ToString()) return;
                    LeaveCode = e.Row["LeaveCode"].ToString();
                    // The code is looked up in m_dtLeaveKind. An unknown or empty code gives null,
                    // and no selected row changes.
                    DataRow drow = this.m_dtLeaveKind.Rows.Find(LeaveCode);
                    int[] iSelectedRowHandles = this.xgvActualList.GetSelectedRows();
                    if (iSelectedRowHandles != null && iSelectedRowHandles.Length > 0)
                    {
                        // run thru each selected
                        foreach (int Handle in iSelectedRowHandles)
                        {
                            int rowHandle = Handle;
                            DataRow dtr = this.xgvActualList.GetDataRow(rowHandle);
                            if (dtr == null) continue;
                            if (drow != null)
                            {
                                if (Convert.ToBoolean(drow["LeaveCategory"]))
                                {
                                    if (Convert.ToInt32(dtr["HolidayStatus"] == DBNull.Value ? 0 : dtr["HolidayStatus"]) != 0)
                                    {
                                        dtr["LeaveCode"] = DBNull.Value;
                                        continue;
                                    }
                                    // kiểm tra nếu có cần ngân sách của phép không
                                    if (Convert.ToBoolean(drow["NeedBudget"] == DBNull.Value ? 0 : drow["NeedBudget"]))
                                    {
                                        if (!balanceBudget(dtr, drow["LeaveCode"].ToString()))
                                        {
                                            UIMessage.Alert(dtr["EmployeeID"].ToString() + " has no budget to register. Leave registration failed.");
                                            dtr["LeaveCode"] = DBNull.Value;
                                            continue;
                                        }
                                    }
                                    // The code is written before LeaveStatus, and only after any
                                    // budget check has passed.
                                    dtr["LeaveCode"] = drow["LeaveCode"];
                                    // Here a leave-category code with no half chosen always
                                    // becomes a full day. No split is handed over.
                                    if (dtr["LeaveStatus"] == DBNull.Value || (dtr["LeaveStatus"]) != null && Convert.ToInt32(dtr["LeaveStatus"]) == 0) dtr["LeaveStatus"] = 3;
                                    if (Convert.ToInt32(dtr["LeaveStatus"] == DBNull.Value ? 0 : dtr["LeaveStatus"]) == 3)
                                    {
                                        dtr["AttStart"] = DBNull.Value;
                                        dtr["AttEnd"] = DBNull.Value;
                                    }
                                }
                                else
                                {
                                    if (drow["LeaveCode"].ToString() != ModifyTAData.ZL)
                                    {
                                        // nghỉ bình thường
                                        DataRow drShift = this.m_dtShiftType.Rows.Find(dtr["ShiftID"]);
                                        // A row whose shift is not in m_dtShiftType keeps its
                                        // missing times but still gets the leave code, status 0
                                        // and Description.
                                        if (drShift != null)
                                        {
                                            if (dtr["AttStart"] == DBNull.Value)
                                            {
                                                DateTime dt = Convert.ToDateTime(drShift["WorkStart"]);
                                                DateTime dt1 = Convert.ToDateTime(dtr["AttDate"]);
                                                dtr["AttStart"] = new DateTime(dt1.Year, dt1.Month, dt1.Day, dt.Hour, dt.Minute, dt.Second);
                                            }

                                            if (dtr["AttEnd"] == DBNull.Value)
                                            {
                                                DateTime dt = Convert.ToDateTime(drShift["WorkEnd"]);
                                                DateTime dt1 = Convert.ToDateTime(dtr["AttEndDate"]);
                                                dtr["AttEnd"] = new DateTime(dt1.Year, dt1.Month, dt1.Day, dt.Hour, dt.Minute, dt.Second);
                                            }
                                        }
                                        dtr["LeaveCode"] = drow["LeaveCode"];
                                        dtr["LeaveStatus"] = 0;
                                        dtr["Description"] = drow["Description"];
                                    }
                                }
                                // As in the CloseUp, ZL puts back the loaded times where an
                                // Original value exists and sets LeaveStatus 0.
                                if (drow["LeaveCode"].ToString() == ModifyTAData.ZL)
                                {
                                    dtr["LeaveCode"] = ModifyTAData.ZL;
                                    dtr["LeaveStatus"] = 0;
                                    if (dtr["AttStart", DataRowVersion.Original] != DBNull.Value) dtr["AttStart"] = dtr["AttStart", DataRowVersion.Original];
                                    if (dtr["AttEnd", DataRowVersion.Original] != DBNull.Value) dtr["AttEnd"] = dtr["AttEnd", DataRowVersion.Original];
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The rethrown error is caught by the empty outer catch, which skips the reset
                    // below. LeaveCode then keeps the code, and the next change with that same
                    // code returns at once.
                    throw ex;
                }
                LeaveCode = "";
            }
            catch (Exception)
            {


            }
        }
        #endregion


        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Changes that are still pending can be saved, dropped (No) or kept by cancelling the
            // reload.
            tmpTable = null;
            // DirtyData is set by RowChanged and cleared by each load and by OnReset.
            if (DirtyData)
            {
                switch (UIMessage.ShowMessage(2, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                {
                    // cancel the current process
                    case DialogResult.Cancel:
                        return;
                    // Save and continue
                    case DialogResult.Yes:
                        // The list is reloaded after OnSave whatever it returns, because its
                        // result is not checked.
                        this.OnSave();
                        break;
                }
            }
            this.loadActualList();
        }

        /// <summary>
        /// Example: department 5 gives the filter "DepartmentID = 5 or 5 = -1 or SectionID = -1",
        /// which lists that department's sections and "(All)". With -1 the middle term is true, and
        /// all sections are listed.
        /// </summary>
        private void cbxDepartment_EditValueChanged(object sender, EventArgs e)
        {
            // Only sections of the chosen department are offered, all of them for -1, and always
            // the "(All)" row. The value is formatted into the filter as it stands.
            this.m_dvSection.RowFilter = string.Format("DepartmentID = {0} or {0} = -1 or SectionID = -1", this.cbxDepartment.EditValue);
            // Setting the section to -1 raises cbxSection_EditValueChanged, which opens the group
            // list to every group; cbxGroup keeps its current value.
            this.cbxSection.EditValue = -1;
        }

        /// <summary>
        /// Example: section 12 gives "SectionID = 12 or 12 = -1 or GroupID = -1".
        /// </summary>
        private void cbxSection_EditValueChanged(object sender, EventArgs e)
        {
            // Only groups of the chosen section are offered, in the same way.
            this.m_dvGroup.RowFilter = string.Format("SectionID = {0} or {0} = -1 or GroupID = -1", this.cbxSection.EditValue);
        }

        private void btnLoad_ChangeUICues(object sender, UICuesEventArgs e)
        {

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DataRow dr = m_dtActualList.NewRow();
            // Inserts a blank row at table position 7. The table needs at least 7 rows.
            m_dtActualList.Rows.InsertAt(dr, 7);
        }

        /// <summary>
        /// Double-clicking the ID box opens the same employee picker as F3 and fills the ID and
        /// name from its result.
        /// </summary>
        private void txtEmployeeID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                object Param;
                //=============================================
                //LANGUAGE : Lookup EmployeeID and EmployeeName
                //=============================================
                EmployeeIDList EmployeeList = new EmployeeIDList();
                this.OpenObject.Invoke("TALTETRA.CommonForm", "EmployeeIDList", true, null, out Param);
                this.txtEmployeeID.Text = ((string[])Param)[0];
                this.txtFullName.Text = ((string[])Param)[1];
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name, "txtEmployeeID_KeyUp");
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components here, so it stays null and only
            // base.Dispose runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtpToDate = new DevExpress.XtraEditors.DateEdit();
            this.lblTodate = new System.Windows.Forms.Label();
            this.dtpFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ckbNormal = new System.Windows.Forms.CheckBox();
            this.ckbWorkOnHoliday = new System.Windows.Forms.CheckBox();
            this.ckbNoTimeInNoTimeOut = new System.Windows.Forms.CheckBox();
            this.ckbHoliday = new System.Windows.Forms.CheckBox();
            this.ckbHasTimeInNoTimeOut = new System.Windows.Forms.CheckBox();
            this.ckbLeave = new System.Windows.Forms.CheckBox();
            this.ckbNoTimeInHasTimeOut = new System.Windows.Forms.CheckBox();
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
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.xgcActualList = new DevExpress.XtraGrid.GridControl();
            this.xgvActualList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEmployeeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartmentID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSectionID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContructionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeContruction = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colShiftID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rxleShift = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAttDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeDateFormat = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colAttStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeAttendStart = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colHolidayStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeaveStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rxleLeaveStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colLeaveCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rxleLeaveKind = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeAttendEnd = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colTimeStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rxleStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colApprove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.grbApplyFor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgcActualList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgvActualList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeContruction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxleShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDateFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDateFormat.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeAttendStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxleLeaveStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxleLeaveKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeAttendEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxleStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Size = new System.Drawing.Size(976, 38);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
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
            this.btnFWSave.Location = new System.Drawing.Point(5, 6);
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
            this.btnFWAdd.Visible = false;
            // 
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(825, 0);
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // lblFWDecorateingLine
            // 
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(976, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.Location = new System.Drawing.Point(85, 6);
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.Location = new System.Drawing.Point(178, 6);
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.grbApplyFor);
            this.groupBox1.Controls.Add(this.btnLoad);
            this.groupBox1.Location = new System.Drawing.Point(3, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(970, 144);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtpToDate);
            this.groupBox2.Controls.Add(this.lblTodate);
            this.groupBox2.Controls.Add(this.dtpFromDate);
            this.groupBox2.Controls.Add(this.lblFromDate);
            this.groupBox2.Location = new System.Drawing.Point(4, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 41);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // dtpToDate
            // 
            this.dtpToDate.EditValue = null;
            this.dtpToDate.Location = new System.Drawing.Point(252, 13);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpToDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtpToDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpToDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpToDate.Size = new System.Drawing.Size(104, 20);
            this.dtpToDate.TabIndex = 14;
            // 
            // lblTodate
            // 
            this.lblTodate.AutoSize = true;
            this.lblTodate.Location = new System.Drawing.Point(190, 16);
            this.lblTodate.Name = "lblTodate";
            this.lblTodate.Size = new System.Drawing.Size(57, 13);
            this.lblTodate.TabIndex = 16;
            this.lblTodate.Text = "From date:";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.EditValue = null;
            this.dtpFromDate.Location = new System.Drawing.Point(78, 13);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpFromDate.Properties.LookAndFeel.SkinName = "Blue";
            this.dtpFromDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dtpFromDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtpFromDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpFromDate.Size = new System.Drawing.Size(104, 20);
            this.dtpFromDate.TabIndex = 13;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new System.Drawing.Point(4, 16);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(57, 13);
            this.lblFromDate.TabIndex = 15;
            this.lblFromDate.Text = "From date:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ckbNormal);
            this.groupBox4.Controls.Add(this.ckbWorkOnHoliday);
            this.groupBox4.Controls.Add(this.ckbNoTimeInNoTimeOut);
            this.groupBox4.Controls.Add(this.ckbHoliday);
            this.groupBox4.Controls.Add(this.ckbHasTimeInNoTimeOut);
            this.groupBox4.Controls.Add(this.ckbLeave);
            this.groupBox4.Controls.Add(this.ckbNoTimeInHasTimeOut);
            this.groupBox4.Location = new System.Drawing.Point(4, 50);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(416, 84);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            // 
            // ckbNormal
            // 
            this.ckbNormal.BackColor = System.Drawing.Color.White;
            this.ckbNormal.Location = new System.Drawing.Point(291, 58);
            this.ckbNormal.Name = "ckbNormal";
            this.ckbNormal.Size = new System.Drawing.Size(119, 17);
            this.ckbNormal.TabIndex = 57;
            this.ckbNormal.Text = "Normal";
            this.ckbNormal.UseVisualStyleBackColor = false;
            // 
            // ckbWorkOnHoliday
            // 
            this.ckbWorkOnHoliday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ckbWorkOnHoliday.Location = new System.Drawing.Point(149, 58);
            this.ckbWorkOnHoliday.Name = "ckbWorkOnHoliday";
            this.ckbWorkOnHoliday.Size = new System.Drawing.Size(136, 17);
            this.ckbWorkOnHoliday.TabIndex = 57;
            this.ckbWorkOnHoliday.Text = "Work on holiday";
            this.ckbWorkOnHoliday.UseVisualStyleBackColor = false;
            // 
            // ckbNoTimeInNoTimeOut
            // 
            this.ckbNoTimeInNoTimeOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.ckbNoTimeInNoTimeOut.Location = new System.Drawing.Point(7, 58);
            this.ckbNoTimeInNoTimeOut.Name = "ckbNoTimeInNoTimeOut";
            this.ckbNoTimeInNoTimeOut.Size = new System.Drawing.Size(136, 17);
            this.ckbNoTimeInNoTimeOut.TabIndex = 57;
            this.ckbNoTimeInNoTimeOut.Text = "No time in, no time out";
            this.ckbNoTimeInNoTimeOut.UseVisualStyleBackColor = false;
            // 
            // ckbHoliday
            // 
            this.ckbHoliday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ckbHoliday.Location = new System.Drawing.Point(149, 35);
            this.ckbHoliday.Name = "ckbHoliday";
            this.ckbHoliday.Size = new System.Drawing.Size(136, 17);
            this.ckbHoliday.TabIndex = 57;
            this.ckbHoliday.Text = "Holiday";
            this.ckbHoliday.UseVisualStyleBackColor = false;
            // 
            // ckbHasTimeInNoTimeOut
            // 
            this.ckbHasTimeInNoTimeOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ckbHasTimeInNoTimeOut.Location = new System.Drawing.Point(7, 35);
            this.ckbHasTimeInNoTimeOut.Name = "ckbHasTimeInNoTimeOut";
            this.ckbHasTimeInNoTimeOut.Size = new System.Drawing.Size(136, 17);
            this.ckbHasTimeInNoTimeOut.TabIndex = 57;
            this.ckbHasTimeInNoTimeOut.Text = "Has time in, no time out";
            this.ckbHasTimeInNoTimeOut.UseVisualStyleBackColor = false;
            // 
            // ckbLeave
            // 
            this.ckbLeave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ckbLeave.Location = new System.Drawing.Point(149, 12);
            this.ckbLeave.Name = "ckbLeave";
            this.ckbLeave.Size = new System.Drawing.Size(136, 17);
            this.ckbLeave.TabIndex = 57;
            this.ckbLeave.Text = "Leave";
            this.ckbLeave.UseVisualStyleBackColor = false;
            // 
            // ckbNoTimeInHasTimeOut
            // 
            this.ckbNoTimeInHasTimeOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ckbNoTimeInHasTimeOut.Location = new System.Drawing.Point(7, 12);
            this.ckbNoTimeInHasTimeOut.Name = "ckbNoTimeInHasTimeOut";
            this.ckbNoTimeInHasTimeOut.Size = new System.Drawing.Size(136, 17);
            this.ckbNoTimeInHasTimeOut.TabIndex = 57;
            this.ckbNoTimeInHasTimeOut.Text = "No time in, has time out";
            this.ckbNoTimeInHasTimeOut.UseVisualStyleBackColor = false;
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
            this.grbApplyFor.Location = new System.Drawing.Point(426, 11);
            this.grbApplyFor.Name = "grbApplyFor";
            this.grbApplyFor.Size = new System.Drawing.Size(406, 123);
            this.grbApplyFor.TabIndex = 3;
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
            this.txtEmployeeID.TabIndex = 5;
            this.txtEmployeeID.DoubleClick += new System.EventHandler(this.txtEmployeeID_DoubleClick);
            this.txtEmployeeID.Leave += new System.EventHandler(this.txtEmployeeID_Leave);
            this.txtEmployeeID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeID_KeyUp);
            // 
            // txtFullName
            // 
            this.txtFullName.Enabled = false;
            this.txtFullName.Location = new System.Drawing.Point(175, 91);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Properties.MaxLength = 50;
            this.txtFullName.Size = new System.Drawing.Size(217, 20);
            this.txtFullName.TabIndex = 58;
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.AutoSize = true;
            this.lblEmployeeID.Location = new System.Drawing.Point(7, 94);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(35, 13);
            this.lblEmployeeID.TabIndex = 4;
            this.lblEmployeeID.Text = "label1";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(7, 68);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(35, 13);
            this.lblGroup.TabIndex = 19;
            this.lblGroup.Text = "label1";
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(7, 42);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(35, 13);
            this.lblSection.TabIndex = 19;
            this.lblSection.Text = "label1";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(7, 16);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(35, 13);
            this.lblDepartment.TabIndex = 19;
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
            this.cbxSection.Size = new System.Drawing.Size(296, 20);
            this.cbxSection.TabIndex = 2;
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
            this.cbxGroup.Size = new System.Drawing.Size(296, 20);
            this.cbxGroup.TabIndex = 3;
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
            this.cbxDepartment.Size = new System.Drawing.Size(296, 20);
            this.cbxDepartment.TabIndex = 1;
            this.cbxDepartment.EditValueChanged += new System.EventHandler(this.cbxDepartment_EditValueChanged);
            // 
            // btnLoad
            // 
            this.btnLoad.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnLoad.Appearance.Options.UseFont = true;
            this.btnLoad.Location = new System.Drawing.Point(838, 104);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(97, 27);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "simpleButton1";
            this.btnLoad.ChangeUICues += new System.Windows.Forms.UICuesEventHandler(this.btnLoad_ChangeUICues);
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // xgcActualList
            // 
            this.xgcActualList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xgcActualList.EmbeddedNavigator.Name = "";
            this.xgcActualList.FormsUseDefaultLookAndFeel = false;
            this.xgcActualList.Location = new System.Drawing.Point(3, 148);
            this.xgcActualList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xgcActualList.MainView = this.xgvActualList;
            this.xgcActualList.Name = "xgcActualList";
            this.xgcActualList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rxleStatus,
            this.rxleShift,
            this.rxleLeaveKind,
            this.rxleLeaveStatus,
            this.rpeDateFormat,
            this.rpeAttendStart,
            this.rpeAttendEnd,
            this.rpeContruction});
            this.xgcActualList.Size = new System.Drawing.Size(970, 354);
            this.xgcActualList.TabIndex = 65;
            this.xgcActualList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.xgvActualList});
            // 
            // xgvActualList
            // 
            this.xgvActualList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmployeeID,
            this.colFullName,
            this.colDepartmentID,
            this.colSectionID,
            this.colGroupID,
            this.colContructionName,
            this.colShiftID,
            this.colAttDate,
            this.colAttStart,
            this.colHolidayStatus,
            this.colLeaveStatus,
            this.colLeaveCode,
            this.colDescription,
            this.colAttStartDate,
            this.colAttEndDate,
            this.colAttEnd,
            this.colTimeStatus,
            this.colApprove});
            this.xgvActualList.GridControl = this.xgcActualList;
            this.xgvActualList.Name = "xgvActualList";
            this.xgvActualList.OptionsBehavior.AllowIncrementalSearch = true;
            this.xgvActualList.OptionsSelection.MultiSelect = true;
            this.xgvActualList.OptionsView.ColumnAutoWidth = false;
            this.xgvActualList.OptionsView.ShowFooter = true;
            // 
            // colEmployeeID
            // 
            this.colEmployeeID.Caption = "EmployeeID";
            this.colEmployeeID.FieldName = "EmployeeID";
            this.colEmployeeID.Name = "colEmployeeID";
            this.colEmployeeID.OptionsColumn.AllowEdit = false;
            this.colEmployeeID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colEmployeeID.Visible = true;
            this.colEmployeeID.VisibleIndex = 0;
            this.colEmployeeID.Width = 70;
            // 
            // colFullName
            // 
            this.colFullName.Caption = "Full name";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 1;
            this.colFullName.Width = 186;
            // 
            // colDepartmentID
            // 
            this.colDepartmentID.Caption = "DepartmentID";
            this.colDepartmentID.FieldName = "DepartmentID";
            this.colDepartmentID.Name = "colDepartmentID";
            this.colDepartmentID.OptionsColumn.AllowEdit = false;
            // 
            // colSectionID
            // 
            this.colSectionID.Caption = "SectionID";
            this.colSectionID.FieldName = "SectionID";
            this.colSectionID.Name = "colSectionID";
            this.colSectionID.OptionsColumn.AllowEdit = false;
            // 
            // colGroupID
            // 
            this.colGroupID.Caption = "GroupID";
            this.colGroupID.FieldName = "GroupID";
            this.colGroupID.Name = "colGroupID";
            // 
            // colContructionName
            // 
            this.colContructionName.Caption = "Working place";
            this.colContructionName.ColumnEdit = this.rpeContruction;
            this.colContructionName.FieldName = "ContructionID";
            this.colContructionName.Name = "colContructionName";
            this.colContructionName.Width = 148;
            // 
            // rpeContruction
            // 
            this.rpeContruction.AutoHeight = false;
            this.rpeContruction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeContruction.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ContructionName", "Working place", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpeContruction.DisplayMember = "ContructionName";
            this.rpeContruction.Name = "rpeContruction";
            this.rpeContruction.NullText = "";
            this.rpeContruction.ValueMember = "ContructionID";
            // 
            // colShiftID
            // 
            this.colShiftID.Caption = "ShiftID";
            this.colShiftID.ColumnEdit = this.rxleShift;
            this.colShiftID.FieldName = "ShiftID";
            this.colShiftID.Name = "colShiftID";
            this.colShiftID.OptionsColumn.AllowEdit = false;
            this.colShiftID.Visible = true;
            this.colShiftID.VisibleIndex = 2;
            this.colShiftID.Width = 112;
            // 
            // rxleShift
            // 
            this.rxleShift.AutoHeight = false;
            this.rxleShift.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rxleShift.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ShiftName", "Shift", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rxleShift.DisplayMember = "ShiftName";
            this.rxleShift.Name = "rxleShift";
            this.rxleShift.NullText = "";
            this.rxleShift.ValueMember = "ShiftID";
            // 
            // colAttDate
            // 
            this.colAttDate.Caption = "AttDate";
            this.colAttDate.ColumnEdit = this.rpeDateFormat;
            this.colAttDate.FieldName = "AttDate";
            this.colAttDate.Name = "colAttDate";
            this.colAttDate.OptionsColumn.AllowEdit = false;
            this.colAttDate.Visible = true;
            this.colAttDate.VisibleIndex = 3;
            this.colAttDate.Width = 107;
            // 
            // rpeDateFormat
            // 
            this.rpeDateFormat.AutoHeight = false;
            this.rpeDateFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeDateFormat.Mask.EditMask = "dd/MM/yyyy";
            this.rpeDateFormat.Mask.UseMaskAsDisplayFormat = true;
            this.rpeDateFormat.Name = "rpeDateFormat";
            this.rpeDateFormat.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colAttStart
            // 
            this.colAttStart.Caption = "AttStart";
            this.colAttStart.ColumnEdit = this.rpeAttendStart;
            this.colAttStart.FieldName = "AttStart";
            this.colAttStart.Name = "colAttStart";
            this.colAttStart.Visible = true;
            this.colAttStart.VisibleIndex = 5;
            this.colAttStart.Width = 99;
            // 
            // rpeAttendStart
            // 
            this.rpeAttendStart.AutoHeight = false;
            this.rpeAttendStart.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpeAttendStart.Mask.EditMask = "HH:mm:ss";
            this.rpeAttendStart.Mask.UseMaskAsDisplayFormat = true;
            this.rpeAttendStart.Name = "rpeAttendStart";
            // 
            // colHolidayStatus
            // 
            this.colHolidayStatus.Caption = "HolidayStatus";
            this.colHolidayStatus.FieldName = "HolidayStatus";
            this.colHolidayStatus.Name = "colHolidayStatus";
            // 
            // colLeaveStatus
            // 
            this.colLeaveStatus.Caption = "LeaveStatus";
            this.colLeaveStatus.ColumnEdit = this.rxleLeaveStatus;
            this.colLeaveStatus.FieldName = "LeaveStatus";
            this.colLeaveStatus.Name = "colLeaveStatus";
            this.colLeaveStatus.Visible = true;
            this.colLeaveStatus.VisibleIndex = 9;
            this.colLeaveStatus.Width = 112;
            // 
            // rxleLeaveStatus
            // 
            this.rxleLeaveStatus.AutoHeight = false;
            this.rxleLeaveStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rxleLeaveStatus.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LeaveStatusName", "Status", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rxleLeaveStatus.DisplayMember = "LeaveStatusName";
            this.rxleLeaveStatus.Name = "rxleLeaveStatus";
            this.rxleLeaveStatus.NullText = "";
            this.rxleLeaveStatus.ValueMember = "LeaveStatus";
            // 
            // colLeaveCode
            // 
            this.colLeaveCode.Caption = "LeaveCode";
            this.colLeaveCode.ColumnEdit = this.rxleLeaveKind;
            this.colLeaveCode.FieldName = "LeaveCode";
            this.colLeaveCode.Name = "colLeaveCode";
            this.colLeaveCode.Visible = true;
            this.colLeaveCode.VisibleIndex = 8;
            this.colLeaveCode.Width = 141;
            // 
            // rxleLeaveKind
            // 
            this.rxleLeaveKind.AutoHeight = false;
            this.rxleLeaveKind.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rxleLeaveKind.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rxleLeaveKind.DisplayMember = "Description";
            this.rxleLeaveKind.Name = "rxleLeaveKind";
            this.rxleLeaveKind.NullText = "";
            this.rxleLeaveKind.ValueMember = "LeaveCode";
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 10;
            // 
            // colAttStartDate
            // 
            this.colAttStartDate.Caption = "AttStartDate";
            this.colAttStartDate.ColumnEdit = this.rpeDateFormat;
            this.colAttStartDate.FieldName = "AttStartDate";
            this.colAttStartDate.Name = "colAttStartDate";
            this.colAttStartDate.Visible = true;
            this.colAttStartDate.VisibleIndex = 4;
            this.colAttStartDate.Width = 96;
            // 
            // colAttEndDate
            // 
            this.colAttEndDate.Caption = "AttEndDate";
            this.colAttEndDate.ColumnEdit = this.rpeDateFormat;
            this.colAttEndDate.FieldName = "AttEndDate";
            this.colAttEndDate.Name = "colAttEndDate";
            this.colAttEndDate.Visible = true;
            this.colAttEndDate.VisibleIndex = 6;
            this.colAttEndDate.Width = 106;
            // 
            // colAttEnd
            // 
            this.colAttEnd.Caption = "AttEnd";
            this.colAttEnd.ColumnEdit = this.rpeAttendEnd;
            this.colAttEnd.FieldName = "AttEnd";
            this.colAttEnd.Name = "colAttEnd";
            this.colAttEnd.Visible = true;
            this.colAttEnd.VisibleIndex = 7;
            this.colAttEnd.Width = 97;
            // 
            // rpeAttendEnd
            // 
            this.rpeAttendEnd.AutoHeight = false;
            this.rpeAttendEnd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpeAttendEnd.Mask.EditMask = "HH:mm:ss";
            this.rpeAttendEnd.Mask.UseMaskAsDisplayFormat = true;
            this.rpeAttendEnd.Name = "rpeAttendEnd";
            // 
            // colTimeStatus
            // 
            this.colTimeStatus.Caption = "TimeStatus";
            this.colTimeStatus.ColumnEdit = this.rxleStatus;
            this.colTimeStatus.FieldName = "TimeStatus";
            this.colTimeStatus.Name = "colTimeStatus";
            this.colTimeStatus.Visible = true;
            this.colTimeStatus.VisibleIndex = 12;
            // 
            // rxleStatus
            // 
            this.rxleStatus.AutoHeight = false;
            this.rxleStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rxleStatus.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StatusName", "StatusName", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rxleStatus.DisplayMember = "StatusName";
            this.rxleStatus.Name = "rxleStatus";
            this.rxleStatus.NullText = "";
            this.rxleStatus.ValueMember = "StatusID";
            // 
            // colApprove
            // 
            this.colApprove.Caption = "Approve";
            this.colApprove.FieldName = "Approve";
            this.colApprove.Name = "colApprove";
            this.colApprove.Visible = true;
            this.colApprove.VisibleIndex = 11;
            // 
            // ModifyTAData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 545);
            this.Controls.Add(this.xgcActualList);
            this.Controls.Add(this.groupBox1);
            this.Name = "ModifyTAData";
            this.Text = "ModifyTAData";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.xgcActualList, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.grbApplyFor.ResumeLayout(false);
            this.grbApplyFor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgcActualList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xgvActualList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeContruction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxleShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDateFormat.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDateFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeAttendStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxleLeaveStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxleLeaveKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeAttendEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rxleStatus)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Loads a worksheet of daily schedule values from an Excel workbook and sends each cell to the
 * database through the Import_TAWSchedule procedure. Choosing a file or a sheet number makes
 * CollectInfo open the workbook through Excel automation and scan it for the filled block, whose
 * bounds it writes into the range spinners. The import button then runs updateDatabase. There
 * ReadExcel reads the block, starting two rows above the first data row, into the objValue array,
 * and each employee row and date column becomes one procedure call. The Excel instance is made in
 * InitializeData and quit in Dispose, so every scan and read depends on InitializeData having run
 * first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using TALTETRA.Common;
using TALTETRA.Component;

using TALTETRA.Component.Framework;
using Excel;

namespace TALTETRA.TimeAttendance
{
	public class ImportWorkingSchedule : CCommonForm
	{
        /// <summary>
        /// Sheet row where employee rows begin. The date header row lies ROW_HEADER_DISTANCE rows
        /// above it, so with these values the header is row 16 and row 17 sits between them.
        /// </summary>
        private const int ROW_START = 18;
        private const int ROW_HEADER_DISTANCE = 2;
        /// <summary>
        /// Column of the employee ID: 2 is column B both in the sheet and in objValue, because the
        /// read range always starts in column A.
        /// </summary>
        private const int COL_EMPLOYEEID = 2;

        private const int INSERT_SUCCESS = 1;
        private const int INSERT_FAILDED = 0;
        private const int INSERT_BACKUP = -1;
        private const int INSERT_NULLVALUE = -2;
        private const int INSERT_NOTOVERWRITE = -3;
        private const int INSERT_NOTEMPLOYEE = -4;
        private const int INSERT_NOBUDGET = -5;
        private const int INSERT_LOCKED = -6;

        /// <summary>
        /// Path taken from the path editor. CollectInfo receives it as a parameter, and ReadExcel
        /// opens it again at import time.
        /// </summary>
        private string m_strImportFile = "";
        // Variable Process
        private Excel.ApplicationClass excelapp;
        /// <summary>
        /// Workbook opened for a scan or a read. Both CollectInfo and ReadExcel set this back to
        /// null before they leave.
        /// </summary>
        private Excel.WorkbookClass excelwb;
        /// <summary>
        /// Bounds of the block. CollectInfo fills them through out parameters, and ReadExcel
        /// refreshes them from the spinners, except inRowStart, which ReadExcel always resets to
        /// ROW_START.
        /// </summary>
        private int inRowStart,inRowEnd,inColStart,inColEnd;
        /// <summary>
        /// 1-based array from the read range. Row 1 holds the date header row and row 3 the first
        /// employee row, so sheet row r sits at array row r - ROW_START + 3.
        /// </summary>
        private object[,] objValue;
        /// <summary>
        /// Per-import tallies. updateDatabase resets them at its start and shows them in lblInfo
        /// and lblError after each employee row.
        /// </summary>
        private int inCountError;
        private int inCountSuccess;

        #region Default Function
        /// <summary>
        /// The counters and the path are cleared before the designer builds the controls. The Excel
        /// instance is not made here but in InitializeData.
        /// </summary>
        public ImportWorkingSchedule()
        {
            m_strImportFile = "";
            inCountError = 0;
            inCountSuccess = 0;
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            System.Windows.Forms.Control.ControlCollection cltCollect = this.Controls;
            TALTETRA.Component.UIMessage.LoadLableName(ref cltCollect);
        }

        /// <summary>
        /// Set data for Form
        /// </summary>
        /// <param name="objParam"></param>
        public override void SetData(object objParam)
        {
            try
            {
                // The parameter's string form becomes the caption. A null parameter throws here,
                // and the exception is shown through Helper.ShowException instead of escaping.
                this.Text = objParam.ToString();                
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".SetData()");
            }
        }

        /// <summary>
        /// Init data for Form
        /// </summary>
        /// <returns></returns>
        public override bool InitializeData()
        {
            try
            {
                // Must run before any scan, because it creates the Excel application that
                // CollectInfo and ReadExcel open workbooks with. A failure is reported and turned
                // into a false return.
                myInit();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".InitializeData()");
                return false;
            }
            return true;
        }
        #endregion

        #region My function

        private void myInit()
        {
            excelapp = new Excel.ApplicationClass();
            // Handlers are attached only after excelapp exists, so a path or sheet change cannot
            // reach CollectInfo while there is no Excel instance.
            this.registerEvent();
        }

        private void registerEvent()
        {
            xbePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(xbePath_ButtonClick);
            xbePath.EditValueChanged += new EventHandler(xbePath_EditValueChanged);
            spinEdit1.EditValueChanged += new EventHandler(spinEdit1_ValueChanged);
            
        }

        #endregion

        /// <summary>
        /// Sheet number changed: rescans the current file for that sheet and copies the found
        /// bounds into the spinners. Errors from the conversion or the spinner updates are shown as
        /// an alert, and the cursor is restored.
        /// </summary>
        private void spinEdit1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                int inSheet = Convert.ToInt32(spinEdit1.EditValue);
                CollectInfo(m_strImportFile, inSheet, out inColStart, out inColEnd, out inRowStart, out inRowEnd);
                speStartCol.EditValue = inColStart;
                speEndCol.EditValue = inColEnd;
                speStartRow.EditValue = inRowStart;
                speEndRow.EditValue = inRowEnd;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                UIMessage.Alert(ex.Message);
            }
        }

        /// <summary>
        /// Path changed: trims and stores the path, then runs the same rescan as the sheet handler.
        /// The stored path is the one ReadExcel later imports from.
        /// </summary>
        private void xbePath_EditValueChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            m_strImportFile = xbePath.Text.Trim();
            int inSheet = Convert.ToInt32(spinEdit1.EditValue);
            CollectInfo(m_strImportFile, inSheet, out inColStart, out inColEnd, out inRowStart, out inRowEnd);
            speStartCol.EditValue = inColStart;
            speEndCol.EditValue = inColEnd;
            speStartRow.EditValue = inRowStart;
            speEndRow.EditValue = inRowEnd;           
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Scans one sheet for the filled block. Rows run from ROW_START down column B until the
        /// first empty cell. Columns run from A while row 16 or row 17 has a value, stopping at the
        /// first column where both are empty. Example: IDs in B18..B40 and headers through column
        /// AB give rows 18..40 and end column 28. A sheet number above the sheet count leaves end
        /// column 0 and end row 17.
        /// </summary>
        private void CollectInfo(string m_strImportFile, int iSheet, out int iColStart, out int iColEnd, out int iRowStart, out int iRowEnd)
        {
            try
            {
                iColStart = 1;
                // Each end value starts one below its start, so every counted row or column adds
                // one. When nothing is counted, the end stays below the start.
                iColEnd = iColStart - 1;

                iRowStart = ROW_START;

                iRowEnd = iRowStart - 1;

                this.excelwb = null;
                // Kiem tra su ton tai cua file
                if (!System.IO.File.Exists(m_strImportFile))
                {
                    // No file means no range. The range spinners are reset; the sheet number is
                    // kept for the file chosen next.
                    this.speStartCol.EditValue = 0;
                    this.speEndCol.EditValue = 0;
                    this.speStartRow.EditValue = 0;
                    this.speEndRow.EditValue = 0;
                    return;
                }

                // The workbook is opened read-only (third argument) without updating links, and it
                // is closed again before the limits are applied.
                this.excelwb = (Excel.WorkbookClass)excelapp.Workbooks.Open(m_strImportFile, false, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Kiem tra so sheet vs chi so sheet nhap vao
                if (excelwb.Sheets.Count >= iSheet)
                {
                    Excel.Worksheet excelSheet;
                    excelSheet = (Excel.Worksheet)excelwb.Sheets[iSheet];
                    // Duyet tu dong dau den khi gap o trong
                    for (int i = iRowStart; i <= excelSheet.Rows.Count; i++)
                    {
                        // Neu o trong
                        if (((Excel.Range)excelSheet.Cells[i, 2]).Value2 == null)
                        {                            
                            break;
                        }
                        else
                            if (((Excel.Range)excelSheet.Cells[i, 2]).Value2 != null)
                            iRowEnd++;
                    }

                    for (int j = iColStart; j <= excelSheet.Columns.Count; j++)
                    {
                        // Neu o trong
                        if (((Excel.Range)excelSheet.Cells[ROW_START-ROW_HEADER_DISTANCE, j]).Value2 == null)
                        {
                            // A column whose row-16 cell is empty still counts if row 17 below it
                            // has a value. When both rows are empty the scan ends, so the counted
                            // columns always run contiguously from column A.
                            if (((Excel.Range)excelSheet.Cells[ROW_START - ROW_HEADER_DISTANCE + 1, j]).Value2 == null)
                            {
                                break;
                            }
                                iColEnd++;
                        }
                        else
                            if (((Excel.Range)excelSheet.Cells[ROW_START - ROW_HEADER_DISTANCE, j]).Value2 != null)
                            iColEnd++;
                    }
                }
                // Release memory
                excelwb.Close(false, m_strImportFile, Type.Missing);
                excelwb = null;
                // The scanned block becomes the limits of the end column spinner and both row
                // spinners, so the row spinners can only pick rows inside it.
                this.speEndCol.Properties.MaxValue = iColEnd;
                this.speStartRow.Properties.MaxValue = iRowEnd;
                this.speStartRow.Properties.MinValue = iRowStart;
                this.speEndRow.Properties.MaxValue = iRowEnd;
                this.speEndRow.Properties.MinValue = iRowStart;
            }
            catch (Exception ex)
            {
                // Out parameters must be assigned on every path, so the error path reports a range
                // of zeros.
                iColStart = 0;
                iColEnd = 0;
                iRowStart = 0;
                iRowEnd = 0;
                this.excelwb = null;
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".btnImportExcel_Click()");
                return;
            }
        }

        /// <summary>
        /// Shows the file dialog and puts the chosen path into the editor, which leads to the
        /// rescan in the path editor's change handler.
        /// </summary>
        private void xbePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string strFileForExcel = "";
            CUtilityExcel.OpenDialogExcelFile("Choose Excel file to import...", out strFileForExcel);
            xbePath.Text = strFileForExcel;
            // Set focus to button submit
            btnImport.Focus();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            updateDatabase();
        }

        /// <summary>
        /// Reads the chosen block, then calls Import_TAWSchedule once for each pair of employee row
        /// and date column and tallies the status. Employee rows run from the start spinner to the
        /// end of the array; date columns start at column E. Example: start row 20 gives first
        /// array row 20 - 18 + 3 = 5, and an array 30 columns wide gives 26 calls per employee. The
        /// final message reports success when the error count stays zero.
        /// </summary>
        private void updateDatabase()
        {
            lstLog.Items.Clear();
            lstLog.Items.Add("EmployeeID\tDate\t\t\tCell\tDescription");
            inCountSuccess = 0; inCountError = 0;
            // Gia tri cua sheet hien hanh
            string strEmployeeID = "";
            // Nguoi dung chi quan tam toi hien tai la Datetime
            string strDatetime = "";
            // Keeps its value from one column to the next. It changes only when the header cell
            // converts to an integer.
            DateTime dtmDatetime = new DateTime();
            // Gia tri o cursor hien hanh
            object objCellValue = null;
            int day, month, year;
            int inInsertState;
            // Dong dau tien
            int intRowStart = Convert.ToInt32(speStartRow.EditValue);
       
            // Doc file excel
            ReadExcel();

            // Thong bao qua messagebox
            xpbProcecess.Properties.Maximum = inRowEnd - intRowStart + 1;
            xpbProcecess.Position = 0;            
            // Array row 3 is sheet row ROW_START. Adding the gap between the start spinner and
            // ROW_START skips the rows the user left out.
            for (int intRow = 3+intRowStart-inRowStart; intRow <= objValue.GetUpperBound(0); intRow++)
            {
                // Gan gia tri cho employeeid
                strEmployeeID = objValue[intRow, COL_EMPLOYEEID].ToString();
                lblEmpID.Text = "EmployeeID: " + objValue[intRow, COL_EMPLOYEEID].ToString();
                // Lets the form repaint the employee label during the long loop.
                System.Windows.Forms.Application.DoEvents();
                // Columns A to D are skipped. Each date column from E onward is paired with its
                // header cell in array row 1.
                for (int intCol = 5; intCol <= objValue.GetUpperBound(1); intCol++)
                {

                    // Lay gia tri strDatetime ==> lay datetime co definition la nam-thang-ngay.
                    strDatetime = Convert.ToString(objValue[1, intCol]);

                    // A header that converts to an integer is read as an Excel serial date. It
                    // becomes a DateTime for the call and a month/day/year text for the log; for
                    // example, 61 gives 3/01/1900.
                    if (CNumeric.canConvertToInt32(strDatetime))
                    {
                        // Neu kieu du lieu ngay la number 
                        int inDate = Convert.ToInt32(strDatetime);
                        ExcelSerialDateToDMY(inDate, out day, out month, out year);
                        strDatetime = day.ToString();
                        if (strDatetime.Length == 1) strDatetime = "0" + strDatetime;
                        strDatetime = month.ToString() + "/" + strDatetime + "/" + year.ToString();
                        dtmDatetime = new DateTime(year, month, day);
                    }

                    // Check value
                    objCellValue = this.objValue[intRow, intCol];
                    // An empty cell is sent as DBNull, so the parameter carries a database null
                    // rather than a .NET null.
                    if (objCellValue == null)
                        objCellValue = DBNull.Value;
                    // Run import function
                    inInsertState = 1;
                    // @InsertStatus is not in the argument list; its value is read back from
                    // DBEngine after the call.
                    base.DBEngine.exec("Import_TAWSchedule",
                        new object[] { "@EmployeeID", strEmployeeID,
                            "@Date", dtmDatetime,
                            "@Value", objCellValue,
                            "@Overwrite", chkOverwrite.Checked,
                            "@LoginID", Convert.ToInt32(base.UserID)
                        });
                    // Any status not listed in the switch is counted neither as a success nor
                    // as an error.
                    inInsertState = Convert.ToInt32(base.DBEngine.getParamValue("@InsertStatus"));
                    switch (inInsertState)
                    {
                        case INSERT_SUCCESS:
                            inCountSuccess++;
                            break;
                        case INSERT_FAILDED:
                            lstLog.Items.Add(strEmployeeID + "\t\t" + strDatetime + "\t\t" + objCellValue.ToString() + "\tCan not insert data");
                            lstLog.SelectedIndex = lstLog.Items.Count - 1;
                            lstLog.Update();
                            inCountError++;
                            break;
                        case INSERT_BACKUP:
                            lstLog.Items.Add(strEmployeeID + "\t\t" + strDatetime + "\t\t" + objCellValue.ToString() + "\tCant not insert data which was backup");
                            lstLog.SelectedIndex = lstLog.Items.Count - 1;
                            lstLog.Update();
                            inCountError++;
                            break;
                        case INSERT_NULLVALUE:
                            lstLog.Items.Add(strEmployeeID + "\t\t" + strDatetime + "\t\t" + objCellValue.ToString() + "\tValue in excel file is null");
                            lstLog.SelectedIndex = lstLog.Items.Count - 1;
                            lstLog.Update();
                            inCountError++;
                            break;
                        case INSERT_NOTOVERWRITE:                            
                            lstLog.Items.Add(strEmployeeID + "\t\t" + strDatetime + "\t\t" + objCellValue.ToString() + "\tDont overwrite data");
                            lstLog.SelectedIndex = lstLog.Items.Count - 1;
                            lstLog.Update();
                            inCountError++;
                            break;
                        case INSERT_NOTEMPLOYEE:
                            lstLog.Items.Add(strEmployeeID + "\t\t" + strDatetime + "\t\t" + objCellValue.ToString() + "\tEmployee does not Exist");
                            lstLog.SelectedIndex = lstLog.Items.Count - 1;
                            lstLog.Update();
                            inCountError++;
                            break;
                        case INSERT_NOBUDGET:
                            lstLog.Items.Add(strEmployeeID + "\t\t" + strDatetime + "\t\t" + objCellValue.ToString() + "\tEmployee does not have leave budget");
                            lstLog.SelectedIndex = lstLog.Items.Count - 1;
                            lstLog.Update();
                            inCountError++;
                            break;
                        case INSERT_LOCKED:
                            lstLog.Items.Add(strEmployeeID + "\t\t" + strDatetime + "\t\t" + objCellValue.ToString() + "\tWorking shift is locked");
                            lstLog.SelectedIndex = lstLog.Items.Count - 1;
                            lstLog.Update();
                            inCountError++;
                            break;
                    }
                }
                // Tang thanh process bar
                xpbProcecess.Increment(1);
                xpbProcecess.Update();
                // Hien thi so lan insert thanh cong va so lan insert co loi
                lblInfo.Text = "Success: " + inCountSuccess.ToString() + " records updated.";
                lblInfo.Refresh();
                lblError.Text = "Error: " + inCountError.ToString() + " records.";
                lblError.Refresh();
            }
            // Hien thi thong bao nhap khong du cac gia tri
            if (inCountError > 0)
                TALTETRA.Component.UIMessage.ShowMessage("IMPORTDATA_ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            // Hien thi thanh cong
            else if (inCountError == 0)
                    TALTETRA.Component.UIMessage.ShowMessage("IMPORTDATA_SUCCESS", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information); 
            lblEmpID.Text = "";
        }

        /// <summary>
        /// Converts an Excel serial day number into day, month and year with integer arithmetic
        /// only; the result depends on no culture or DateTime parsing.
        /// </summary>
        private void ExcelSerialDateToDMY(int nSerialDate, out int nDay, out int nMonth, out int nYear)
        {
            // Serial 60 is Excel's 29 Feb 1900, a day the Gregorian calendar lacks, so 28 Feb
            // is returned directly. The formula below cannot produce it.
            if (nSerialDate == 60) // Bug Excel 1900 is leap year
            {
                nDay = 28;
                nMonth = 2;
                nYear = 1900;
            }
            else
            {
                // Serials below 60 fall before Excel's phantom 29 Feb, so one day is added to line
                // them up with the real calendar the formula uses. For example, 1 becomes 2, which
                // the formula turns into 1 Jan 1900.
                if (nSerialDate < 60) // Because of bug in Excel
                {
                    nSerialDate = nSerialDate + 1;	// 1st serial day is 1 (not 0)
                }

                // Adding 2415019 turns the serial into a Julian day number, which the integer
                // steps below split into century, year, month and day. Trace for 61: n = 68, l
                // drops to 0, i = 0, l = 31, j = 1, day = 31 - 30 = 1, month = 1 + 2 = 3, year =
                // 100 * 19 = 1900, which gives 1 Mar 1900.
                int l = nSerialDate + 68569 + 2415019;
                int n = (int)((4 * l) / 146097);
                l = l - (int)((146097 * n + 3) / 4);
                int i = (int)((4000 * (l + 1)) / 1461001);
                l = l - (int)((1461 * i) / 4) + 31;
                int j = (int)((80 * l) / 2447);
                nDay = l - (int)((2447 * j) / 80);
                l = (int)(j / 11);
                nMonth = (int)(j + 2 - 12 * l);
                nYear = (int)(100 * (n - 49) + i + l);
            }
        }

        /// <summary>
        /// Opens the workbook again and reads, in one Value2 call, the rectangle from column A two
        /// rows above ROW_START to the end column and end row spinners. That call yields a 1-based
        /// object[,]. The sheet index comes from spinEdit1. On failure the workbook is closed and
        /// the exception passes to updateDatabase.
        /// </summary>
        private void ReadExcel()
        {
            try
            {
                this.inRowStart = ROW_START;
                this.inRowEnd = Convert.ToInt32(speEndRow.EditValue);
                this.inColStart = Convert.ToInt32(speStartCol.EditValue);
                this.inColEnd = Convert.ToInt32(speEndCol.EditValue);

                this.excelwb = (Excel.WorkbookClass)excelapp.Workbooks.Open(m_strImportFile, false, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel.Worksheet excelSheet;
                excelSheet = (Excel.Worksheet)excelwb.Sheets[Convert.ToInt32(spinEdit1.EditValue)];
                //Import dong cuoi cua header va dong cuoi 
                object startCell = null;
                object endCell = null;
                getRange(ref startCell, ref endCell, inRowStart, inRowEnd, inColStart, inColEnd);
                Excel.Range rangeData = excelSheet.get_Range(startCell, endCell);
                object objValue = new object();
                objValue = rangeData.Value2;
                this.objValue = new object[inRowEnd - inRowStart + 1 + ROW_HEADER_DISTANCE, inColEnd - inColStart + 1];
                this.objValue = (object[,])objValue;
                // Release memory
                excelwb.Close(false, m_strImportFile, Type.Missing);
                excelwb = null;
            }
            catch (Exception ex)
            {
                if (excelwb != null)
                    excelwb.Close(false, m_strImportFile, Type.Missing);
                excelwb = null;
                //release memory
                throw (ex);
            }
        }

        private void getRange(ref object objStartCell, ref object objEndCell,int iRowStart,int iRowEnd,int iColStart,int iColEnd)
        {
            // The range always starts in column A, whatever the start column, so the array keeps
            // sheet column numbers and includes the date header row.
            string strStartCell = "A" + Convert.ToString(iRowStart - ROW_HEADER_DISTANCE);
            string strEndCell = "";
            // Converts a column number to letters: up to 26 gives one letter (1 is A, 26 is Z),
            // and beyond that two letters. For multiples of 26 the first letter is lowered by one,
            // so 52 gives AZ rather than B@, and 28 gives AB. With end row 40 the end cell is
            // AB40. Two letters reach column 702, ZZ.
            if (iColEnd <= 26)
            {
                strEndCell = Convert.ToChar(iColEnd + 64).ToString();// A==65
            }
            else
            {
                if (iColEnd % 26 == 0)
                {
                    strEndCell = Convert.ToChar(iColEnd / 26 - 1 + 64).ToString() + 'Z';
                }
                else
                {
                    strEndCell = Convert.ToChar(iColEnd / 26 + 64).ToString() + Convert.ToChar(iColEnd % 26 + 64).ToString();
                }
            }
            strEndCell += iRowEnd.ToString();
            objStartCell = strStartCell;
            objEndCell = strEndCell;
        }

        private void xbePath_EditValueChanged_1(object sender, EventArgs e)
        {

        }

        private void lblEndRow_Click(object sender, EventArgs e)
        {

        }

        #region Control Factory
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Quits the Excel instance made in InitializeData, whether or not disposing is true.
            if (excelapp != null)
            {
                excelapp.Quit();
                excelapp = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lblFile;
        private DevExpress.XtraEditors.ButtonEdit xbePath;
        private System.Windows.Forms.GroupBox grbOption;
        /// <summary>
        /// Sheet index, 1-based, limited to 1 to 100 in the designer; both the scan and the read
        /// use it.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.SpinEdit speEndRow;
        /// <summary>
        /// The start and end column spinners are disabled in the designer, so only the scan sets
        /// their values.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit speEndCol;
        private DevExpress.XtraEditors.SpinEdit speStartRow;
        private System.Windows.Forms.Label lblSheet;
        private System.Windows.Forms.CheckBox chkOverwrite;
        private System.Windows.Forms.Label lblStartCol;
        private System.Windows.Forms.Label lblEndCol;
        private System.Windows.Forms.Label lblEndRow;
        private System.Windows.Forms.Label lblStartRow;
        private DevExpress.XtraEditors.SpinEdit speStartCol;
        private DevExpress.XtraEditors.ProgressBarControl xpbProcecess;
        private System.Windows.Forms.Label lblInfo;
        /// <summary>
        /// Log of each failed cell: one tab-separated line with the ID, the date text, the cell
        /// value and the reason.
        /// </summary>
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblEmpID;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFile = new System.Windows.Forms.Label();
            this.xbePath = new DevExpress.XtraEditors.ButtonEdit();
            this.grbOption = new System.Windows.Forms.GroupBox();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.speEndRow = new DevExpress.XtraEditors.SpinEdit();
            this.speEndCol = new DevExpress.XtraEditors.SpinEdit();
            this.speStartRow = new DevExpress.XtraEditors.SpinEdit();
            this.lblSheet = new System.Windows.Forms.Label();
            this.chkOverwrite = new System.Windows.Forms.CheckBox();
            this.lblStartCol = new System.Windows.Forms.Label();
            this.lblEndCol = new System.Windows.Forms.Label();
            this.lblEndRow = new System.Windows.Forms.Label();
            this.lblStartRow = new System.Windows.Forms.Label();
            this.speStartCol = new DevExpress.XtraEditors.SpinEdit();
            this.xpbProcecess = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.lblError = new System.Windows.Forms.Label();
            this.lblEmpID = new System.Windows.Forms.Label();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xbePath.Properties)).BeginInit();
            this.grbOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speEndRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speEndCol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speStartRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speStartCol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpbProcecess.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Controls.Add(this.btnImport);
            this.pnlFWCommand.Location = new System.Drawing.Point(0, 330);
            this.pnlFWCommand.Size = new System.Drawing.Size(492, 38);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWAdd, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWSave, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWDelete, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.pnlFWClose, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWReset, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnExport, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnImport, 0);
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
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWSave.Visible = false;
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
            this.pnlFWClose.Location = new System.Drawing.Point(341, 0);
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
            this.lblFWDecorateingLine.Location = new System.Drawing.Point(0, 368);
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(492, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWReset.Visible = false;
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
            // lblFile
            // 
            this.lblFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFile.Location = new System.Drawing.Point(4, 3);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(72, 18);
            this.lblFile.TabIndex = 1;
            this.lblFile.Text = "File Path:";
            // 
            // xbePath
            // 
            this.xbePath.Location = new System.Drawing.Point(100, 1);
            this.xbePath.Name = "xbePath";
            this.xbePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.xbePath.Size = new System.Drawing.Size(389, 20);
            this.xbePath.TabIndex = 2;
            this.xbePath.EditValueChanged += new System.EventHandler(this.xbePath_EditValueChanged_1);
            // 
            // grbOption
            // 
            this.grbOption.Controls.Add(this.spinEdit1);
            this.grbOption.Controls.Add(this.speEndRow);
            this.grbOption.Controls.Add(this.speEndCol);
            this.grbOption.Controls.Add(this.speStartRow);
            this.grbOption.Controls.Add(this.lblSheet);
            this.grbOption.Controls.Add(this.chkOverwrite);
            this.grbOption.Controls.Add(this.lblStartCol);
            this.grbOption.Controls.Add(this.lblEndCol);
            this.grbOption.Controls.Add(this.lblEndRow);
            this.grbOption.Controls.Add(this.lblStartRow);
            this.grbOption.Controls.Add(this.speStartCol);
            this.grbOption.Location = new System.Drawing.Point(100, 27);
            this.grbOption.Name = "grbOption";
            this.grbOption.Size = new System.Drawing.Size(389, 84);
            this.grbOption.TabIndex = 3;
            this.grbOption.TabStop = false;
            this.grbOption.Text = "Options";
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(56, 16);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.IsFloatValue = false;
            this.spinEdit1.Properties.Mask.EditMask = "N00";
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit1.Size = new System.Drawing.Size(40, 20);
            this.spinEdit1.TabIndex = 2;
            // 
            // speEndRow
            // 
            this.speEndRow.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speEndRow.Location = new System.Drawing.Point(312, 48);
            this.speEndRow.Name = "speEndRow";
            this.speEndRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speEndRow.Properties.IsFloatValue = false;
            this.speEndRow.Properties.Mask.EditMask = "N00";
            this.speEndRow.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speEndRow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speEndRow.Size = new System.Drawing.Size(64, 20);
            this.speEndRow.TabIndex = 10;
            // 
            // speEndCol
            // 
            this.speEndCol.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speEndCol.Enabled = false;
            this.speEndCol.Location = new System.Drawing.Point(312, 16);
            this.speEndCol.Name = "speEndCol";
            this.speEndCol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speEndCol.Properties.IsFloatValue = false;
            this.speEndCol.Properties.Mask.EditMask = "N00";
            this.speEndCol.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speEndCol.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speEndCol.Size = new System.Drawing.Size(64, 20);
            this.speEndCol.TabIndex = 6;
            // 
            // speStartRow
            // 
            this.speStartRow.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speStartRow.Location = new System.Drawing.Point(176, 48);
            this.speStartRow.Name = "speStartRow";
            this.speStartRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speStartRow.Properties.IsFloatValue = false;
            this.speStartRow.Properties.Mask.EditMask = "N00";
            this.speStartRow.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speStartRow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speStartRow.Size = new System.Drawing.Size(64, 20);
            this.speStartRow.TabIndex = 8;
            // 
            // lblSheet
            // 
            this.lblSheet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSheet.Location = new System.Drawing.Point(12, 18);
            this.lblSheet.Name = "lblSheet";
            this.lblSheet.Size = new System.Drawing.Size(39, 15);
            this.lblSheet.TabIndex = 1;
            this.lblSheet.Text = "Sheet:";
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOverwrite.Checked = true;
            this.chkOverwrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOverwrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkOverwrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkOverwrite.Location = new System.Drawing.Point(12, 56);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkOverwrite.Size = new System.Drawing.Size(84, 24);
            this.chkOverwrite.TabIndex = 11;
            this.chkOverwrite.Text = "Overwrite";
            this.chkOverwrite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStartCol
            // 
            this.lblStartCol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartCol.Location = new System.Drawing.Point(104, 18);
            this.lblStartCol.Name = "lblStartCol";
            this.lblStartCol.Size = new System.Drawing.Size(64, 15);
            this.lblStartCol.TabIndex = 3;
            this.lblStartCol.Text = "Start col:";
            this.lblStartCol.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEndCol
            // 
            this.lblEndCol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndCol.Location = new System.Drawing.Point(256, 18);
            this.lblEndCol.Name = "lblEndCol";
            this.lblEndCol.Size = new System.Drawing.Size(48, 15);
            this.lblEndCol.TabIndex = 5;
            this.lblEndCol.Text = "End col:";
            this.lblEndCol.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEndRow
            // 
            this.lblEndRow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndRow.Location = new System.Drawing.Point(248, 51);
            this.lblEndRow.Name = "lblEndRow";
            this.lblEndRow.Size = new System.Drawing.Size(56, 15);
            this.lblEndRow.TabIndex = 9;
            this.lblEndRow.Text = "End row:";
            this.lblEndRow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblEndRow.Click += new System.EventHandler(this.lblEndRow_Click);
            // 
            // lblStartRow
            // 
            this.lblStartRow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartRow.Location = new System.Drawing.Point(104, 51);
            this.lblStartRow.Name = "lblStartRow";
            this.lblStartRow.Size = new System.Drawing.Size(64, 15);
            this.lblStartRow.TabIndex = 7;
            this.lblStartRow.Text = "Start row:";
            this.lblStartRow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // speStartCol
            // 
            this.speStartCol.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speStartCol.Enabled = false;
            this.speStartCol.Location = new System.Drawing.Point(176, 16);
            this.speStartCol.Name = "speStartCol";
            this.speStartCol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speStartCol.Properties.IsFloatValue = false;
            this.speStartCol.Properties.Mask.EditMask = "N00";
            this.speStartCol.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speStartCol.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speStartCol.Size = new System.Drawing.Size(64, 20);
            this.speStartCol.TabIndex = 4;
            // 
            // xpbProcecess
            // 
            this.xpbProcecess.Location = new System.Drawing.Point(7, 133);
            this.xpbProcecess.Name = "xpbProcecess";
            this.xpbProcecess.Size = new System.Drawing.Size(485, 22);
            this.xpbProcecess.TabIndex = 193;
            // 
            // lblInfo
            // 
            this.lblInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfo.Location = new System.Drawing.Point(7, 158);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(195, 15);
            this.lblInfo.TabIndex = 196;
            this.lblInfo.Text = "Success:";
            // 
            // lstLog
            // 
            this.lstLog.HorizontalScrollbar = true;
            this.lstLog.Location = new System.Drawing.Point(7, 176);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(480, 147);
            this.lstLog.TabIndex = 194;
            // 
            // lblError
            // 
            this.lblError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblError.Location = new System.Drawing.Point(292, 158);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(195, 15);
            this.lblError.TabIndex = 195;
            this.lblError.Text = "Error:    ";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEmpID
            // 
            this.lblEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEmpID.Location = new System.Drawing.Point(10, 115);
            this.lblEmpID.Name = "lblEmpID";
            this.lblEmpID.Size = new System.Drawing.Size(150, 15);
            this.lblEmpID.TabIndex = 197;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(7, 6);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 27);
            this.btnImport.TabIndex = 198;
            this.btnImport.Text = "simpleButton1";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // ImportWorkingSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 370);
            this.Controls.Add(this.lblEmpID);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.xpbProcecess);
            this.Controls.Add(this.grbOption);
            this.Controls.Add(this.xbePath);
            this.Controls.Add(this.lblFile);
            this.Name = "ImportWorkingSchedule";
            this.Text = "ImportWorkingSchedule";
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.lblFile, 0);
            this.Controls.SetChildIndex(this.xbePath, 0);
            this.Controls.SetChildIndex(this.grbOption, 0);
            this.Controls.SetChildIndex(this.xpbProcecess, 0);
            this.Controls.SetChildIndex(this.lblError, 0);
            this.Controls.SetChildIndex(this.lstLog, 0);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.lblEmpID, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xbePath.Properties)).EndInit();
            this.grbOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speEndRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speEndCol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speStartRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speStartCol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpbProcecess.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}

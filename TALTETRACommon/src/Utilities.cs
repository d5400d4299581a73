using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using Framework = TALTETRA.Component.Framework.Base;

using TALTETRA.Component;

using TALTETRA.Common;
using System.Reflection;
using System.IO;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;


namespace TALTETRA.Common
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public partial class Utilities
	{
        /// <summary>
        /// Rows per worksheet. It stays below the 65,536-row limit of the .xls format used by the
        /// templates.
        /// </summary>
        public const int i_MaxRow = 64000;
		/// <summary>
		/// Returns false only when the template is missing and the user cancels the file dialog.
		/// Otherwise strFileNameOut holds the path that was found or chosen.
		/// </summary>
		public static bool checkAndGetTemplateFileName(string strFileNameInit,out string strFileNameOut, string strMsgFileNotExist)
		{
			strFileNameOut = "";
			try
			{
				string strFName = strFileNameInit;
				
				// A missing template is reported first, and the user may then pick a substitute
				// file.
				if (!System.IO.File.Exists(strFName))
				{
					MessageBox.Show(  strMsgFileNotExist );
					
					OpenFileDialog dlg = new OpenFileDialog();
					dlg.Title = "Choose excel template file...";
					dlg.Multiselect = false;
					dlg.Filter = "Excel file (*.xls)|*.xls|All files (*.*)|*.*";
					                      
					if (dlg.ShowDialog() == DialogResult.OK)
						strFName = dlg.FileName;
					else 
						return false;
				}
               
				strFileNameOut = strFName;
				return true;
			}
			catch(System.Exception ex)
			{
				throw(ex);
			}
								
		}
		/// <summary>
		/// Copies a template by opening it as a new workbook and using SaveCopyAs. The template
		/// itself is closed without saving. Any error is shown to the user and false is returned.
		/// </summary>
		public static bool createResultFile(string strSourceFile, string strDestinationFile)
		{
            try
            {
                Excel.Application excelApp = new Excel.ApplicationClass();
                Excel.Workbooks wbs = excelApp.Workbooks;
                Excel._Workbook wb = wbs.Add(strSourceFile);
                wb.SaveCopyAs(strDestinationFile);
                wb.Close(false, Type.Missing, Type.Missing);
                // This quits and releases the Excel instance used only for the copy, so that no
                // hidden Excel process remains.
                freeApplication(ref excelApp);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ExcelUtilities.createResultFile: " + ex.Message);
                return false;
            }

            return true;
		}
		
		/// <summary>
		/// Open an Excel file to perform the exporting
		/// </summary>
		/// <param name="strSourceFile"></param>
		/// <param name="app"></param>
		/// <param name="wb"></param>
		/// <param name="ws"></param>
		/// <returns></returns>
		public static bool openExcelFile(string strSourceFile, Excel.Application app,
					out Excel._Workbook wb, out Excel._Worksheet ws)
		{
			// All overloads forward to the five-argument version. Sheet 1 is the default.
			return(openExcelFile(strSourceFile, app, out wb, out ws, 1));			
		}
		/// <summary>
		/// Open an Excel file to perform the exporting
		/// </summary>
		/// <param name="strSourceFile"></param>
		/// <param name="app"></param>
		/// <param name="wb"></param>
		/// <param name="ws"></param>
		/// <returns></returns>
		public static bool openExcelFile(string strSourceFile, Excel.Application app,
			out Excel._Workbook wb)
		{
			Excel._Worksheet ws;			
			return(openExcelFile(strSourceFile, app, out wb, out ws, 1));
		}
		/// <summary>
		/// Open an Excel file to perform the exporting
		/// </summary>
		/// <param name="strSourceFile"></param>
		/// <param name="app"></param>
		/// <param name="wb"></param>
		/// <param name="ws"></param>
		/// <returns></returns>
		public static bool openExcelFile(string strSourceFile, Excel.Application app,
			out Excel._Worksheet ws, int SheetNo)		
		{
			Excel._Workbook wb;
			
			return(openExcelFile(strSourceFile, app, out wb, out ws, SheetNo));
		}
		/// <summary>
		/// Open an Excel file to perform the exporting
		/// </summary>
		/// <param name="strSourceFile"></param>
		/// <param name="app"></param>
		/// <param name="wb"></param>
		/// <param name="ws"></param>
		/// <returns></returns>
		public static bool openExcelFile(string strSourceFile, Excel.Application app,
			out Excel._Worksheet ws)		
		{
			Excel._Workbook wb;
			
			return(openExcelFile(strSourceFile, app, out wb, out ws, 1));
		}

        /// <summary>
        /// Export to an array which will be export to Excel file later so that the
        /// performance will be improved significantly
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="objArray"></param>
        /// <param name="objArray"></param>
        /// <returns></returns>
        public static bool exportToTemporaryArray(DataTable dt, out object[,] objArray, int Issue, int RowsNo)
        // change to improve performance when handling large data amount
        {
            // Issue -1 copies the whole table. Otherwise block Issue (0-based) of RowsNo rows is
            // copied: Issue 2 with RowsNo 1000 takes rows 2000 to 2999. The caller must make sure
            // that block lies inside the table.
            if (Issue == -1)
            {
                objArray = new object[dt.Rows.Count, dt.Columns.Count];
                for (int i=0; i<dt.Rows.Count; i++)
                {
                    for (int j=0; j<dt.Columns.Count; j++)
                    {
                        objArray[i, j] = dt.Rows[i][j];
                    }
                }
            }
            else
            {
                objArray = new object[RowsNo, dt.Columns.Count];
                for (int i=0; i<RowsNo; i++)
                {
                    for (int j=0; j<dt.Columns.Count; j++)
                    {
                        objArray[i, j] = dt.Rows[RowsNo*Issue+i][j];
                    }
                }
            }
            return true;

        }
		
		/// <summary>
		/// Export data to Excel
		/// </summary>
		/// <param name="ExcelApp"></param>
        /// <param name="ExcelRg"></param>
        /// <param name="objArray"></param>
        /// <returns></returns>
        public static bool exportToExcelFile(Excel.Application ExcelApp, ref Excel.Range ExcelRg, object[,] objArray)
        {
            try
            {
                // One bulk Value2 assignment makes a single COM call instead of one per cell. The
                // array dimensions must match the range.
                ExcelRg.Value2 = objArray;
                // Excel is shown after the write, which leaves the instance open for the user.
                ExcelApp.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("exportToExcel: " + ex.Message);
                return false;
            }
            return true;
	}
        
        public static bool freeApplication(ref Excel.Application excelapp)
        {
            try
            {
                if (excelapp != null)
                {   
                    // Quit comes before ReleaseComObject. Releasing alone would leave the process
                    // running.
                    excelapp.Quit();
                    try
                    {
                        Marshal.ReleaseComObject(excelapp);
                    }
                    catch (InvalidComObjectException)
                    {
                    }
                    catch (COMException)
                    {
                    }
                    excelapp = null;
                    // Collection drops any remaining runtime-callable wrappers so that Excel can
                    // exit.
                    GC.Collect();
                }
                return true;
            }
            catch (Exception)
            {
                excelapp = null;
                return false;
            }
        }
        #region From TALTETRA to Excel

        /// <summary>
        /// Export data to Excel
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="objFillCell">An array of object, each element consists of CellIndex (range)-CellValue
        /// EX. array[0] = "D2", array[1] = "Processing");</param>
        /// <param name="strSourceFile">EX. "D:\\Template\\StaffSHI.xls"</param>
        /// <param name="strDestinationFile">EX. "D:\\Template\\"+strMonth+"\\StaffSHI.xls"</param>
        /// <param name="objStartCell">Where is the data starting</param>
        /// <param name="sEndCellCol">How many columns will export</param>
        /// <returns></returns>
        public static bool flushToExcel( System.Data.DataTable dt, object[] objFillCell, string strSourceFile, string strDestinationFile, object objStartCell, string sEndCellCol )
        {
            // The template is copied to the destination first, and the copy is then opened as a
            // new workbook, so the template file itself is never modified.
            if (!(createResultFile(strSourceFile,strDestinationFile)))
                return(false);
            // khai bao bien
            Excel.Application exApp = new Excel.ApplicationClass();
            Excel.Workbooks exWbs =  exApp.Workbooks;
            Excel._Workbook exBook=  exWbs.Add(strDestinationFile);
            Excel.Sheets exWksheets = exBook.Worksheets;            
            int SheetNo = 0;
            // This duplicates the first sheet once per i_MaxRow block. SheetNo comes back as the
            // sheet count and is always at least 1.
            gen_Worksheet(ref exWksheets, dt, objStartCell, ref SheetNo);
            Excel._Worksheet ws;
            Excel.Range rg;
            for (int i=0; i< SheetNo ; i++)
            {
                ws = (Excel._Worksheet) exWksheets[i+1];
                ws.Select(i+1);
                if (objFillCell.Length > 0)
                {
                    fillCell(ws, objFillCell);
                }
                int rowNo = 0;
                int startPos=0;
                string colID="";
                extract_CellID(objStartCell.ToString(), ref colID, ref startPos);
                // The data range starts at the row number of objStartCell; colID is collected but
                // only startPos is used below.
                if (i==SheetNo-1)
                    rowNo = dt.Rows.Count - i*i_MaxRow;
                else
                    rowNo = i_MaxRow;
                int maxpos =0;
                // the case if only one row is exported
                if (rowNo > 2)
                    maxpos = rowNo -2 + startPos;
                else
                {
                    string strCol="";
                    // With two or fewer rows, maxpos becomes the row just under the start cell, so
                    // exactly one row is inserted.
                    extract_CellID(gen_CellID(objStartCell,1,0).ToString(), ref strCol, ref maxpos);
                }
                // sEndCellCol must be a bare column letter such as "K"; the row number is appended
                // to it to form the range end.
                string strMaxpos = sEndCellCol + maxpos.ToString();
                rg = ws.get_Range(gen_CellID(objStartCell,1,0),strMaxpos);
                // The rows are inserted, not overwritten, so any footer in the template moves down
                // and formatting is copied from the row above.
                rg.Insert(Excel.XlDirection.xlDown);
                // This recomputes maxpos for the full data block. Example: start A5 with 100 rows
                // ends at row 104.
                maxpos = rowNo -1 + startPos;
                strMaxpos = sEndCellCol + maxpos.ToString();
                rg = ws.get_Range(objStartCell, strMaxpos);
                rg.Select();
                // gen_DataArray takes a 1-based page number, so sheet index i maps to page i+1.
                rg.Value2 = gen_DataArray(dt,i+1);
            }
            try
            {
                exBook.SaveCopyAs(strDestinationFile);
            }
            catch{}
            
            exApp.Visible = true;
            return true;

        }
        public static bool flushToExcel(System.Data.DataTable dt, string strSourceFile, string strDestinationFile, object objStartCell, string sEndCellCol)
        {
            object[] objFillCell = new object[]{};
            return(flushToExcel(dt, objFillCell, strSourceFile, strDestinationFile, objStartCell, sEndCellCol));
        }

        public static bool fillCell(Excel._Worksheet ws, object[] objCell)
        {
            // Elements come in triples of row, column and value, as passed to ws.Cells.
            if (objCell.Length % 3 !=0)
            {
                MessageBox.Show("fillCell: The number of inputed element is not correct!");
                return false;
            }
            try
            {
                for (int i=0; i<objCell.Length;i+=3)
                {
                    // Each element is used directly as the Cells indexer, so the row and column
                    // may be numbers or a column letter.
                    ws.Cells[objCell[i],objCell[i+1]] = objCell[i+2];
                }
            }
            catch(Exception ex)
            {
            	MessageBox.Show("fillCell error: " + ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Lay mang du lieu de xuat tu mot tap du lieu lon ra, do gioi han so luong dong tren 
        /// sheet cua excel
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="iPageNo">thu tu cua Sheet tren excel</param>
        /// <returns></returns>
        public static object[,] gen_DataArray(System.Data.DataTable dt, int iPageNo)
        {
            int rowNo = 0;
            // A page past the last full block gets the remainder. Example: 130,000 rows gives
            // pages 1 and 2 with 64,000 rows each and page 3 with 2,000 rows.
            if (iPageNo > dt.Rows.Count/i_MaxRow)
                rowNo = dt.Rows.Count%i_MaxRow;
            else
                rowNo = i_MaxRow;
            object[,] objArray = new object[rowNo, dt.Columns.Count];
            for (int i=0; i<rowNo; i++)
            {
                for (int j=0; j<dt.Columns.Count; j++)
                {
                    // iPageNo is 1-based, so the rows of page p start at (p-1)*i_MaxRow.
                    objArray[i,j] = dt.Rows[(iPageNo-1)*i_MaxRow+i][j];
                }
            }
            return objArray;
        }
        /// <summary>
        /// Tu dong tao cac Sheet de xuat du lieu dua tren so luong toi da cho phep, dua vao kich
        /// thuoc cua table
        /// </summary>
        /// <param name="exWorksheets"></param>
        /// <param name="dt"></param>
        /// <param name="objStartCell"></param>
        /// <param name="SheetNo">tra ve: so luong Sheet can phai dung de tach du lieu</param>
        /// <returns></returns>
        public static bool gen_Worksheet( ref Excel.Sheets exWorksheets, System.Data.DataTable dt, object objStartCell, ref int SheetNo)
        {
            // Ceiling division: 64,001 rows gives 2 sheets and 128,000 gives 2.
            if (dt.Rows.Count%i_MaxRow == 0)
                SheetNo = (dt.Rows.Count/i_MaxRow);
            else
                SheetNo = (dt.Rows.Count/i_MaxRow+1);
            // An empty table still uses one sheet, so the template is kept.
            if (SheetNo == 0) SheetNo = 1;
            Excel._Worksheet ws = (Excel._Worksheet)exWorksheets[1];
            for (int i=1; i<SheetNo; i++)
            {
                // Each copy is placed after the first sheet and carries its template layout.
                ws.Copy(Type.Missing, ws);
            }
            exWorksheets.Select(1);
            return true;
        }

        /// <summary>
        /// Tach tu chuoi dia chi cua o tren excel, tu tach ra chi so cua cot, so cua hang rieng biet
        /// </summary>
        /// <param name="strCellID"></param>
        /// <param name="strColID"></param>
        /// <param name="iRowID"></param>
        /// <returns></returns>
        public static bool extract_CellID(string strCellID, ref string strColID, ref int iRowID)
        {            
            // count the characters in strCellID appears before any number to get the index number
            int index = 0;
            bool isCharBeforeNum = true;
            while (isCharBeforeNum)
            {
                // Any character from code 65 ('A') upward counts as a column letter, so only
                // uppercase references split correctly. A reference with no digits runs past the
                // end of the string and throws.
                if (strCellID[index] >= 65)
                {
                    strColID += strCellID[index];
                    index++;
                }
                else
                    isCharBeforeNum = false;
            }
            // Everything after the letters must parse as an integer row number, for example "AB12"
            // gives AB and 12.
            iRowID = Convert.ToInt32(strCellID.Substring(index));
            return true;
        }
        /// <summary>
        /// Tao dia chi o tren excel, dua vao toi da la 2 ky tu
        /// </summary>
        /// <param name="objStartCell"></param>
        /// <param name="iRowNo"></param>
        /// <param name="iColNo"></param>
        /// <returns></returns>
        public static object gen_CellID(object objStartCell, int iRowNo, int iColNo)
        {
            int iRowID = 0;
            string strColID="";
            object objCellID;
            extract_CellID(objStartCell.ToString(), ref strColID, ref iRowID);
            iRowID += iRowNo;
            int iColVal=0;
            if (strColID.Length ==1)
                iColVal = strColID[0] - 64; // =1 la index cua "A"
            else
                iColVal = (strColID[0] - 64)*26 + (strColID[1] - 64);
            iColVal += iColNo;
            if (iColVal > 26)
            {
                // Multiples of 26 end in Z: 52 gives "AZ", not "B" followed by the character after
                // Z.
                if (iColVal%26 == 0)
                {
                    strColID = Convert.ToChar(iColVal/26-1 + 64).ToString() + 
                        "Z";
                }
                else
                {
                    // Example: 28 gives 'A' (28/26=1) and 'B' (28%26=2), which is "AB".
                    strColID = Convert.ToChar(iColVal/26 + 64).ToString() + 
                        Convert.ToChar(iColVal%26 + 64).ToString();
                }
            }
            else
                strColID = Convert.ToChar(iColVal + 64).ToString();
            string strCell = strColID+iRowID.ToString();
            objCellID = strCell;
            return objCellID;
        }

        /// <summary>
        /// Tao mang cac gia tri cua phan header columns (date-header in this case)
        /// </summary>
        /// <param name="dtFromDate"></param>
        /// <param name="dtToDate"></param>
        /// <returns></returns>
        public static object[] gen_ColumnHeader(DateTime dtFromDate, DateTime dtToDate)
        {
            try
            {
                TimeSpan deltaTime = new TimeSpan();
                deltaTime = dtToDate - dtFromDate;
                // The range is inclusive, so 1 to 3 March gives 3 headers "1/3", "2/3" and "3/3".
                // A reversed range gives a negative size and fails, and null is returned.
                int iDeltaDate = deltaTime.Days + 1;
                object[] objDate = new object[iDeltaDate];
                int ipos = 0;
                while (dtFromDate <= dtToDate)
                {
                    objDate[ipos] = dtFromDate.Day.ToString() + "/" + dtFromDate.Month.ToString();
                    dtFromDate = dtFromDate.AddDays(1);
                    ipos++;
                }
                return objDate;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Export cross-tab query into an Excel file using standard template
        /// </summary>
        /// <param name="SourceFile"></param>
        /// <param name="DestinationFile"></param>
        /// <param name="RowHeaderNo"></param>
        /// <param name="dtFromDate"></param>
        /// <param name="dtToDate"></param>
        /// <param name="dt"></param>
        /// <param name="sKeyField"></param>
        /// <param name="sDateField"></param>
        /// <param name="objStaticFields"></param>
        /// <param name="objCrossTabFields"></param>
        /// <param name="objFillCell"></param>
        /// <param name="objConstantColumns"></param>
        /// <returns></returns>

        public static bool flush( String SourceFile, string DestinationFile, object StartCell, int RowHeaderNo,
            DateTime dtFromDate, DateTime dtToDate, System.Data.DataTable dt, string sKeyField,
            string sDateField, object[] objStaticFields, object[,] objCrossTabFields, object[] objFillCell, object[,] objConstantColumns)
		{
			if (!(createResultFile(SourceFile,DestinationFile)))
				return(false);
			ArrayList KeyFieldList = new ArrayList();
			// This returns null for an empty table, which has nothing to export.
			KeyFieldList = GetKeyFiledArray(dt, sKeyField);
			if (KeyFieldList == null)
				return(false);
            // Example: 10 keys with a 2x3 field grid gives 20 rows. Over 1 to 31 March with 4
            // static fields this gives 4 + 3*31 = 97 columns.
            int dt_RowsNo = KeyFieldList.Count*(objCrossTabFields.GetUpperBound(0) + 1) ;

			TimeSpan deltaTime = new TimeSpan();
			deltaTime = dtToDate - dtFromDate;
			int dt_ColNo = objStaticFields.Length + (objCrossTabFields.GetUpperBound(1)+1)*(deltaTime.Days+1) ;
			object[,] CrossTabData = new object[ dt_RowsNo, dt_ColNo ];
			prepareCrossTabData(dt, sKeyField, KeyFieldList, dtFromDate, dtToDate, sDateField, objStaticFields, objCrossTabFields, ref CrossTabData);
			
			Excel.Application exApp = new Excel.ApplicationClass();
			Excel.Workbooks exWbs =  exApp.Workbooks;
			Excel._Workbook exBook=  exWbs.Add(DestinationFile);
			Excel.Sheets exWksheets = exBook.Worksheets;
            Excel._Worksheet ws = (Excel._Worksheet)exWksheets[1];
            // The template must already hold formatting for two row blocks and for the first,
            // second and last day column groups. prepareTemplate stretches these to the real sizes
            // before data is written.
            prepareTemplate(DestinationFile, StartCell, objStaticFields.Length, RowHeaderNo,
                    KeyFieldList.Count-1, objCrossTabFields.GetUpperBound(0) + 1, deltaTime.Days + 1, objCrossTabFields.GetUpperBound(1) + 1,ref ws); 
            Excel.Range rg;
			// The range is sized from the array bounds so it exactly matches CrossTabData.
			rg = ws.get_Range(StartCell, gen_CellID(StartCell, CrossTabData.GetUpperBound(0), CrossTabData.GetUpperBound(1)));
			rg.Value2 = CrossTabData;
			fillCell(ws,objFillCell);
			exApp.Visible =true;
			// Constant columns are filled after the data, since the data write covers the same
			// area.
			fillConstantColumns(ws, objConstantColumns, CrossTabData.GetUpperBound(0)+1 );
			object[] objColumnHeaders = gen_ColumnHeader(dtFromDate, dtToDate);
			for (int i=0;i<objColumnHeaders.Length;i++)
			{
				// Date headers go one row per cross-tab sub-row above the start cell, at the first
				// column of each day group.
				fillCell(ws, gen_CellID(StartCell, -(objCrossTabFields.GetUpperBound(0) + 1), objStaticFields.Length + i*(objCrossTabFields.GetUpperBound(1) + 1)), objColumnHeaders[i]);
			}
			
			exApp.Visible =true;
			return true;
		}
	/// <summary>
	/// Export a static query (multi-headers with two different groups)
	/// </summary>
	/// <param name="SourceFile"></param>
	/// <param name="DestinationFile"></param>
	/// <param name="RowHeaderNo"></param>
	/// <param name="dtFromDate"></param>
	/// <param name="dtToDate"></param>
	/// <param name="dt"></param>
	/// <param name="sKeyField"></param>
	/// <param name="sDateField"></param>
	/// <param name="objStaticFields"></param>
	/// <param name="objCrossTabFields"></param>
	/// <param name="objFillCell"></param>
	/// <param name="objConstantColumns"></param>
	/// <returns></returns>
	public static bool flush( String SourceFile, string DestinationFile, object StartCell, int RowHeaderNo,
            DateTime dtFromDate, DateTime dtToDate, System.Data.DataSet ds, 
            object[] objStaticFields, object[,] objCrossTabFields, object[] objFillCell, object[,] objConstantColumns)
    {
        if (!(createResultFile(SourceFile, DestinationFile)))
            return (false);
        // Here the row count comes from ds.Tables[1] and the data from ds.Tables[0], which must
        // carry RowNo and ColNo columns.
        int dt_RowsNo = ds.Tables[1].Rows.Count * (objCrossTabFields.GetUpperBound(0) + 1);
        TimeSpan deltaTime = new TimeSpan();
        deltaTime = dtToDate - dtFromDate;
        int dt_ColNo = objStaticFields.Length + (objCrossTabFields.GetUpperBound(1) + 1) * (deltaTime.Days + 1);
        object[,] CrossTabData = new object[dt_RowsNo, dt_ColNo];
        prepareCrossTabData(ds.Tables[0], objStaticFields, objCrossTabFields, objConstantColumns, ref CrossTabData);

        Excel.Application exApp = new Excel.ApplicationClass();
        Excel.Workbooks exWbs = exApp.Workbooks;
        Excel._Workbook exBook = exWbs.Add(DestinationFile);
        Excel.Sheets exWksheets = exBook.Worksheets;
        Excel._Worksheet ws = (Excel._Worksheet)exWksheets[1];
        prepareTemplate(DestinationFile, StartCell, objStaticFields.Length, RowHeaderNo,
                ds.Tables[1].Rows.Count - 1, objCrossTabFields.GetUpperBound(0) + 1, deltaTime.Days + 1, objCrossTabFields.GetUpperBound(1) + 1, ref ws);

        Excel.Range rg;
        rg = ws.get_Range(StartCell, gen_CellID(StartCell, CrossTabData.GetUpperBound(0), CrossTabData.GetUpperBound(1)));
        rg.Value2 = CrossTabData;
        fillCell(ws, objFillCell);
        
        exApp.Visible = true;
        // Constant columns are filled only when there is more than one row block.
        if (CrossTabData.GetUpperBound(0) > objCrossTabFields.GetUpperBound(0))
        {
            fillConstantColumns(ws, objConstantColumns, CrossTabData.GetUpperBound(0) + 1);
        }
        object[] objColumnHeaders = gen_ColumnHeader(dtFromDate, dtToDate);
        for (int i = 0; i < objColumnHeaders.Length; i++)
        {
            // This overload places the headers RowHeaderNo rows above the start cell, unlike the
            // one above, which uses the sub-row count.
            fillCell(ws, gen_CellID(StartCell, -RowHeaderNo, objStaticFields.Length + i * (objCrossTabFields.GetUpperBound(1) + 1)), objColumnHeaders[i]);
        }

        exApp.Visible = true;
        return true;
	}

	/// <summary>
	/// Sap xep lai mot table de sau khi lay tu SQL sang se co dung format de do ra file dat theo quy dinh
	/// </summary>
	/// <param name="dt"></param>
	/// <param name="sKeyField"></param>
	/// <param name="KeyFieldList"></param>
	/// <param name="FromDate"></param>
	/// <param name="ToDate"></param>
	/// <param name="DateField"></param>
	/// <param name="StaticFieldList"></param>
	/// <param name="DynamicFieldList"></param>
	/// <param name="CrossTabData"></param>
	/// <returns></returns>
	public static bool prepareCrossTabData(System.Data.DataTable dt, string sKeyField, ArrayList KeyFieldList, DateTime FromDate, 
		DateTime ToDate,string DateField, object[] StaticFieldList, object[,] DynamicFieldList,
		ref object[,] CrossTabData)
		{
			DataView dv = new DataView();
			dv = dt.DefaultView;			
			for(int i=0; i< KeyFieldList.Count;i++)
			{
				// The filter is built by plain concatenation, so keys are compared unquoted. This
				// works for numeric keys.
				dv.RowFilter = sKeyField   + " = " + KeyFieldList[i].ToString();//Dataview row filter
				for (int j=0;j<StaticFieldList.Length;j++)
				{
					try
					{
						string sStaticField = StaticFieldList[j].ToString();
						// Static values go on the first row of each key's block. Missing columns
						// or an empty view are silently skipped.
						CrossTabData[i*(DynamicFieldList.GetUpperBound(0)+1),j] 
							= dv[0][sStaticField];
					}
					catch{}
				}

				// Column 0 is overwritten with a 1-based sequence number for each key.
				CrossTabData[i*(DynamicFieldList.GetUpperBound(0)+1),0] 
					= i+1;
				
				TimeSpan time = new TimeSpan();
				int pos =0;
				for (int j=0;j<dv.Count;j++)
				{
					
					time = Convert.ToDateTime(dv[j][DateField]) - FromDate;
					// The day offset from FromDate selects the column group: day 3 with 3
					// sub-columns and 4 static fields starts at 4 + 3*3 = 13.
					pos = StaticFieldList.Length + time.Days*(DynamicFieldList.GetUpperBound(1)+1);
					try
					{
						for(int k=0; k<=DynamicFieldList.GetUpperBound(0);k++)
							for (int l=0; l<=DynamicFieldList.GetUpperBound(1);l++)
							{
								string sDynamicField = DynamicFieldList[k,l].ToString();
								CrossTabData[i*(DynamicFieldList.GetUpperBound(0)+1)+k,pos+l] 
									= dv[j][sDynamicField];
							}
					}
					catch{}
				}
			}
			return true;
		}
        /// <summary>
        /// Conflict when StaticFieldList contains items that negative to ConstantFieldList
        /// example: sTableID in StaticFieldList, whereas Section in ConstantFieldList
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="StaticFieldList"></param>
        /// <param name="DynamicFieldList"></param>
        /// <param name="ConstantFieldList"></param>
        /// <param name="CrossTabData"></param>
        /// <returns></returns>
        public static bool prepareCrossTabData(System.Data.DataTable dt, object[] StaticFieldList,
            object[,] DynamicFieldList, object[,] ConstantFieldList, ref object[,] CrossTabData)
        {
            try
            {
                for(int i=0; i<dt.Rows.Count;i++)
                {
                    // RowNo and ColNo are 1-based positions precomputed in the table.
                    int iRowNo = Convert.ToInt32(dt.Rows[i]["RowNo"])-1;
                    int iColNo = Convert.ToInt32(dt.Rows[i]["ColNo"])-1;;
                    // The trailing static fields are left for fillConstantColumns, one per column
                    // of ConstantFieldList.
                    for( int j=0; j<StaticFieldList.Length - ConstantFieldList.GetUpperBound(1)-1;j++)
                    {
                        CrossTabData[iRowNo*(DynamicFieldList.GetUpperBound(0)+1), j] 
                            = dt.Rows[i][StaticFieldList[j].ToString()];
                    }
                    iColNo = StaticFieldList.Length + iColNo*(DynamicFieldList.GetUpperBound(1) + 1);
                    for (int j=0;j<DynamicFieldList.GetUpperBound(0)+1;j++)
                    {
                        for (int k=0;k<DynamicFieldList.GetUpperBound(1)+1;k++)
                        {
                            // truyen vao kieu object, tu objeciect chuyen sang string truc tiep
                            // rae hon chuyen het sang string roi moi truyen vao object void can taont
                            // them bien tam](sStatisField) la object se bi bao error
                            string sStatisField = DynamicFieldList[j,k].ToString();
                            CrossTabData[iRowNo*(DynamicFieldList.GetUpperBound(0)+1)+j,
                                iColNo+k] = dt.Rows[i][sStatisField];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UIMessage.ShowMessage("Exception in prepareCrossTabData (new): " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prepare template handling in this case
        /// The numbers of Fixed columns
        /// The number of header rows
        /// The number of record rows
        /// The number of rows preparing for one record
        /// The number of cols displaying unit data
        /// The number of cols preparing for one record
        /// </summary>
        /// <returns></returns>
        public static bool prepareTemplate( string strFileName,object StartCell,int FixedColNo, int HeaderRowNo,
                                            int RowNo, int SubRowNo, int ColNo, int SubColNo,
                                               ref Excel._Worksheet ws)
		{
			try
			{
				// lap full trang theo cot
				int EndCol = FixedColNo + ColNo*SubColNo -1;
				Excel.Range rg;
				// Column widening: the second day group is moved to the last position, then the
				// first group is copied across the gap. The template's own last-group formatting
				// ends up at the end.
				if (ColNo >2 && SubColNo >= 1)
				{
					rg = ws.get_Range(gen_CellID(StartCell,-HeaderRowNo, FixedColNo+SubColNo),gen_CellID(StartCell,SubRowNo*2-1, FixedColNo+SubColNo*2-1));
					rg.Cut(ws.get_Range(gen_CellID(StartCell,-HeaderRowNo, FixedColNo + (ColNo-1)*SubColNo),gen_CellID(StartCell,SubRowNo*2-1, FixedColNo+ColNo*SubColNo -1)));
					rg = ws.get_Range(gen_CellID(StartCell,-HeaderRowNo, FixedColNo),gen_CellID(StartCell,SubRowNo*2-1, FixedColNo+SubColNo-1));
					rg.Copy(ws.get_Range(gen_CellID(StartCell,-HeaderRowNo, FixedColNo+SubColNo),gen_CellID(StartCell,SubRowNo*2-1, FixedColNo+(ColNo-1)*SubColNo-1)));
				}
				
				// Row widening: the second record block moves to the end, then the first block is
				// copied over the middle. RowNo here is the record count minus one.
				if (RowNo >= 2 && SubRowNo >= 2)
				{
					rg = ws.get_Range(gen_CellID(StartCell,SubRowNo, 0),gen_CellID(StartCell,SubRowNo*2-1, EndCol));
					rg.Cut(ws.get_Range(gen_CellID(StartCell,RowNo*SubRowNo, 0),gen_CellID(StartCell,RowNo*SubRowNo+SubRowNo-1, EndCol)));
					rg = ws.get_Range(gen_CellID(StartCell,0, 0),gen_CellID(StartCell,SubRowNo-1, EndCol));
					rg.Copy(ws.get_Range(gen_CellID(StartCell,SubRowNo, 0),gen_CellID(StartCell,(RowNo-1)*SubRowNo +SubRowNo-1, EndCol)));
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Exception handled in prepareTemplate: " + ex.Message);
				return false;
			}
			return true;
		}
	
		
		/// <summary>
		/// Distinct values of the column in first-seen order. An empty table gives null, not an
		/// empty list. This is a linear search, so the cost is quadratic in rows.
		/// </summary>
		public static ArrayList GetKeyFiledArray(DataTable dt, string ColumnName)
		{
			ArrayList alFinalValues = new ArrayList();

			if (dt.Rows.Count == 0)
				return(null);
			for (int i=0; i<dt.Rows.Count; i++)
			{
				if (findListItem(alFinalValues, dt.Rows[i][ColumnName]) == false)
				{
					alFinalValues.Add(dt.Rows[i][ColumnName]);
				}
			}
			return(alFinalValues);
		}
		public static bool findListItem(ArrayList ar, object item)
		{
			for (int i=0; i<ar.Count; i++)
				if (ar[i].Equals(item)) return true;

			return false;
		}

        public static bool fillCell(Excel._Worksheet ws, CellFilling[] cf)
        {
            try
            {
                string columnName = "";
                int rowIndex = 0;
                for (int i = 0; i < cf.Length; i++)
                {
                    columnName = "";
                    extract_CellID(cf[i].CellID.ToString(), ref columnName, ref rowIndex);
                    // The column is passed as a letter string, which the Cells indexer accepts.
                    ws.Cells[rowIndex, columnName] = cf[i].Value;
                }
            }
            catch (Exception ex)
            {
                UIMessage.ShowMessage("Exception in ExcelUtilities.fillCell: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        /// <summary>
        /// This is the duplicated version of fillCell(Excel._Worksheet ws, CellFilling[] cf)
        /// </summary>
        /// <param name="ws"></param>
        /// <param name="cf"></param>
        /// <returns></returns>
        public static bool fillCell(Excel._Worksheet ws, CellFilling cf)
        {
            try
            {
                string columnName = "";
                int rowIndex = 0;
                extract_CellID(cf.CellID.ToString(), ref columnName, ref rowIndex);
                ws.Cells[rowIndex, columnName] = cf.Value;
            }
            catch (Exception ex)
            {
                UIMessage.ShowMessage("Exception in ExcelUtilities.fillCell: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        public static bool fillCell(Excel._Worksheet ws, object CellID, object Value)
        {
            try
            {
                string columnName = "";
                int rowIndex = 0;
                extract_CellID(CellID.ToString(), ref columnName, ref rowIndex);
                ws.Cells[rowIndex, columnName] = Value;
            }
            catch (Exception ex)
            {
                UIMessage.ShowMessage("Exception in ExcelUtilities.fillCell: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Row 0 of args holds each column's start cell and rows 1 to n its values. The values are
        /// written at the top and again at the bottom of ActualRowNo rows, and the top block is
        /// copied down over the middle.
        /// </summary>
        public static bool fillConstantColumns(Excel._Worksheet ws, object[,] args, int ActualRowNo)
        {
	        try
	        {
		        string columnName ="";    
		        int rowIndex =0;    
		        for(int i =0; i <= args.GetUpperBound(1);i++)
		        {
			        columnName = "";
			        extract_CellID(args[0,i].ToString() , ref columnName, ref rowIndex );    
			        for (int j = 1;  j <=  args.GetUpperBound(0);j++)
			        {
				        ws.Cells[rowIndex+j-1, columnName] = args[j, i];		
			        }    
			        for (int j =1; j <= args.GetUpperBound(0); j++)    
			        {
				        // Example: 3 values and 20 actual rows place the second copy at offsets 17
				        // to 19.
				        ws.Cells[rowIndex + ActualRowNo - args.GetUpperBound(0) + j -1, columnName] = args[j, i];   
			        }    
			        Excel.Range rg;    
			        rg = ws.get_Range(args[0,i],gen_CellID(args[0,i], args.GetUpperBound(0)-1,0));    
			        rg.Copy(ws.get_Range(gen_CellID(args[0,i], args.GetUpperBound(0),0),gen_CellID(args[0,i], ActualRowNo - args.GetUpperBound(0) - 1,0))); 
		        }
	        }
	        catch(Exception ex) 
	        {
                UIMessage.ShowMessage("fillConstantColumns's exception: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		        return false;
	        }
	        return true;
        }

        /// <summary>
        /// A target cell such as "D2" with the value to write there.
        /// </summary>
        public struct CellFilling
        {
            public object CellID;
            public object Value;
        }
        #endregion
	}

}

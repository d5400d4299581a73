using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace TALTETRA.Report
{
    /// <summary>
    /// Fills a copy of an Excel template of the Templates folder with rows. The first row of the
    /// template's first sheet names the columns: each row's values go below it, one sheet row per
    /// data row, under the header cell that names their column (names matched without case). When
    /// no header cell names a column of the rows, the rows' own column names become the header.
    /// </summary>
    public static class ExportReport
    {
        public static void ExportToExcel(DataRow[] rows, string templateFile, string outputPath)
        {
            string strTemplate = Path.Combine(Path.Combine(Application.StartupPath, "Templates"), templateFile);
            IWorkbook objBook;
            using (FileStream stream = new FileStream(strTemplate, FileMode.Open, FileAccess.Read))
                objBook = new HSSFWorkbook(stream);

            if (rows != null && rows.Length > 0)
                fill(objBook.GetSheetAt(0), rows);

            using (FileStream stream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
                objBook.Write(stream);
        }

        private static void fill(ISheet objSheet, DataRow[] rows)
        {
            DataTable dtTable = rows[0].Table;
            IRow objHeader = objSheet.GetRow(0) ?? objSheet.CreateRow(0);
            Dictionary<int, DataColumn> dicColumns = new Dictionary<int, DataColumn>();
            for (int c = 0; c < objHeader.LastCellNum; c++)
            {
                ICell objCell = objHeader.GetCell(c);
                string strName = objCell == null ? "" : objCell.ToString().Trim();
                if (strName != "" && dtTable.Columns.Contains(strName)) dicColumns[c] = dtTable.Columns[strName];
            }
            if (dicColumns.Count == 0)
                for (int c = 0; c < dtTable.Columns.Count; c++)
                {
                    (objHeader.GetCell(c) ?? objHeader.CreateCell(c)).SetCellValue(dtTable.Columns[c].ColumnName);
                    dicColumns[c] = dtTable.Columns[c];
                }

            ICellStyle objDateStyle = objSheet.Workbook.CreateCellStyle();
            objDateStyle.DataFormat = objSheet.Workbook.CreateDataFormat().GetFormat("dd/mm/yyyy");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow objRow = objSheet.GetRow(r + 1) ?? objSheet.CreateRow(r + 1);
                foreach (KeyValuePair<int, DataColumn> pair in dicColumns)
                    setValue(objRow.GetCell(pair.Key) ?? objRow.CreateCell(pair.Key), rows[r][pair.Value], objDateStyle);
            }
        }

        private static void setValue(ICell objCell, object objValue, ICellStyle objDateStyle)
        {
            if (objValue == null || objValue == DBNull.Value)
                objCell.SetBlank();
            else if (objValue is DateTime)
            {
                objCell.SetCellValue((DateTime)objValue);
                if (!DateUtil.IsCellDateFormatted(objCell)) objCell.CellStyle = objDateStyle;
            }
            else if (objValue is bool)
                objCell.SetCellValue((bool)objValue);
            else if (objValue is byte || objValue is short || objValue is int || objValue is long ||
                     objValue is decimal || objValue is double || objValue is float)
                objCell.SetCellValue(Convert.ToDouble(objValue));
            else
                objCell.SetCellValue(objValue.ToString());
        }
    }
}

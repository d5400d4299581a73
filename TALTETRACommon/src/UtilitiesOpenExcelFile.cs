using System;
using System.Windows.Forms;

namespace TALTETRA.Common
{
    public partial class Utilities
    {
        /// <summary>
        /// Opens an Excel file to perform the exporting: the workbook, and its sheet SheetNo
        /// (1-based). The other openExcelFile overloads forward here. Errors are shown and give false.
        /// </summary>
        public static bool openExcelFile(string strSourceFile, Excel.Application app,
            out Excel._Workbook wb, out Excel._Worksheet ws, int SheetNo)
        {
            wb = null;
            ws = null;
            try
            {
                wb = app.Workbooks.Open(strSourceFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ws = (Excel._Worksheet)wb.Worksheets[SheetNo];
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("openExcelFile: " + ex.Message);
                return false;
            }
        }
    }
}

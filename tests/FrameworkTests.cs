/*
 * Checks two shared pieces against a live MySQL database and the file system: the employee picker,
 * opened by name through the object manager, and the Excel export that fills an .xls template. The
 * picker test inserts its rows directly, then works the picker's search box and grid through its
 * private fields. The export test reads the written workbook back with NPOI and matches cells to
 * the template's header row by name.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySqlConnector;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TALTETRA.Common;
using TALTETRA.CommonForm;
using TALTETRA.Report;
using Xunit;

namespace TALTETRA.Tests
{
    public class FrameworkTests
    {
        /// <summary>Runs SQL with parameters ("@name", value pairs) on the database that Paradise.ini names.</summary>
        private static void Sql(string strSql, params object[] objParams)
        {
            // The connection settings come from DBConnection, and each call opens and disposes its
            // own connection.
            string server, database, user, password;
            new DBConnection().getDBConnectionInfo(out server, out database, out user, out password);
            // utf8mb4 covers the full Unicode range, so the accented names inserted below are
            // stored without loss.
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder
                { Server = server, Database = database, UserID = user, Password = password, CharacterSet = "utf8mb4" };
            using (MySqlConnection cn = new MySqlConnection(builder.ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(strSql, cn))
            {
                // Arguments are read as name, value pairs, so ("@id", "PK1", "@name", "A") adds
                // two parameters. A trailing unpaired item is skipped because the loop needs i + 1
                // in range.
                for (int i = 0; i + 1 < objParams.Length; i += 2) cmd.Parameters.AddWithValue((string)objParams[i], objParams[i + 1]);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void EmployeePickerHandsBackTheChosenEmployee()
        {
            // Ticks modulo 100000000 leaves at most eight digits after "PK". The second employee's
            // ID is this one plus "X", which lets the search check tell the two rows apart.
            string strID = "PK" + DateTime.Now.Ticks % 100000000;
            Sql("insert into tblEmployee (EmployeeID, FullName, HireDate) values (@id, @name, @hire)",
                "@id", strID, "@name", "Nguyễn Văn Chọn", "@hire", new DateTime(2020, 1, 6));
            Sql("insert into tblEmployee (EmployeeID, FullName, HireDate) values (@id, @name, @hire)",
                "@id", strID + "X", "@name", "Trần Thị Khác", "@hire", new DateTime(2021, 2, 1));

            // The screens make a picker and drop it before opening one by name: that needs no database.
            new EmployeeIDList().Dispose();

            // The search narrows the list by name (without case): the other employee goes, and ours is chosen.
            object objResult = null;
            // Starts true so the assertion fails if the callback never runs; the callback clears
            // it before scanning.
            bool bOtherShown = true;
            // OpenObject hands the choice back through its out parameter, and the callback works
            // the picker while it is open.
            TestSupport.Answer(() => TestSupport.Manager().OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objResult),
                form =>
                {
                    TestSupport.Field<TextBox>(form, "txtSearch").Text = "chọn";
                    DataGridView grid = TestSupport.Field<DataGridView>(form, "grdEmployee");
                    bOtherShown = false;
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        // Each grid row is bound to a DataRowView, so the ID is read from the
                        // underlying row rather than from a cell.
                        string strRowID = ((DataRowView)row.DataBoundItem)["EmployeeID"].ToString();
                        if (strRowID == strID + "X") bOtherShown = true;
                        // Making our row's first cell current is how the choice is made; OK then
                        // hands back that row.
                        if (strRowID == strID) grid.CurrentCell = row.Cells[0];
                    }
                    TestSupport.Field<Button>(form, "btnOK").PerformClick();
                });
            Assert.False(bOtherShown);
            // The picker hands back a string array of the chosen ID and full name.
            Assert.Equal(new[] { strID, "Nguyễn Văn Chọn" }, (string[])objResult);

            // Cancel hands back nothing.
            TestSupport.Answer(() => TestSupport.Manager().OpenObject("TALTETRA.CommonForm", "EmployeeIDList", true, null, out objResult),
                form => TestSupport.Field<Button>(form, "btnCancel").PerformClick());
            Assert.Null(objResult);
        }

        [Fact]
        public void ExportToExcelFillsACopyOfTheTemplateWithTheRows()
        {
            // The column names match the template's headers, with DecissionNo spelled the way the
            // template has it. NotInTemplate has no header at all.
            DataTable dt = new DataTable();
            dt.Columns.Add("EmployeeID", typeof(string));
            dt.Columns.Add("FullName", typeof(string));
            dt.Columns.Add("DecissionNo", typeof(string));
            dt.Columns.Add("ChangedDate", typeof(DateTime));
            dt.Columns.Add("NotInTemplate", typeof(int));
            dt.Rows.Add("E001", "Lê Văn An", "12/QĐ", new DateTime(2024, 5, 2), 7);
            string strFile = Path.Combine(Path.GetTempPath(), "taltetra-export-" + Guid.NewGuid().ToString("N") + ".xls");

            // Only one DataRow is passed, so the sheet should hold one data row under the header.
            ExportReport.ExportToExcel(new DataRow[] { dt.Rows[0] }, "TranferDecission.xls", strFile);

            ISheet sheet;
            using (FileStream fs = File.OpenRead(strFile)) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            IRow header = sheet.GetRow(0), row = sheet.GetRow(1);
            // Finds a column by its header text in row 0 and returns that column's cell in row 1,
            // or null when no header matches. LastCellNum is one past the last cell index, so
            // every header cell is checked.
            Func<string, ICell> cell = name =>
            {
                for (int c = 0; c < header.LastCellNum; c++)
                    if (header.GetCell(c) != null && header.GetCell(c).StringCellValue == name) return row.GetCell(c);
                return null;
            };
            Assert.Equal("E001", cell("EmployeeID").StringCellValue);
            Assert.Equal("Lê Văn An", cell("FullName").StringCellValue);
            Assert.Equal("12/QĐ", cell("DecissionNo").StringCellValue);
            Assert.Equal(new DateTime(2024, 5, 2), cell("ChangedDate").DateCellValue);
            // DepartmentName is a template header the table does not fill, so its cell must be
            // absent or blank.
            Assert.True(cell("DepartmentName") == null || cell("DepartmentName").CellType == CellType.Blank);
            Assert.Null(cell("NotInTemplate"));
            // One row in, one row out: row 2 must not exist.
            Assert.Null(sheet.GetRow(2));
            // The temporary file is removed only when every assertion above passed.
            File.Delete(strFile);
        }
    }
}

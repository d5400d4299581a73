/*
 * Tests of the Common part that write real .xls files and read them back through NPOI. They cover
 * flushToExcel filling a copy of a template, flush returning false for a cross tab with no rows,
 * the ExportData dialog writing a grid's visible columns and rows, and DBConnection reading its
 * connection settings. The Excel and grid tests build their inputs in code, run the helper or
 * screen, then check the written file cell by cell through ReadSheet and Text. The ExportData test
 * answers its save dialog from a timer, because ShowDialog does not return until the dialog
 * closes.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TALTETRA.Common;
using Xunit;

namespace TALTETRA.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Each call makes its own folder under the temp path, named with a new GUID. Files of
        /// different tests or runs never share a path, and a result file can sit next to its
        /// template.
        /// </summary>
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "taltetra-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        private static ISheet ReadSheet(string file)
        {
            using (FileStream fs = File.OpenRead(file))
                return new HSSFWorkbook(fs).GetSheetAt(0);
        }

        /// <summary>
        /// Gives null when the row or the cell does not exist, so an assertion can tell a missing
        /// cell from one holding an empty string.
        /// </summary>
        private static string Text(ISheet sheet, int row, int col)
        {
            IRow r = sheet.GetRow(row);
            ICell c = r == null ? null : r.GetCell(col);
            return c == null ? null : c.ToString();
        }

        [Fact]
        public void FlushToExcelFillsACopyOfTheTemplate()
        {
            // A template with a title, a header, two formatted data rows (5 and 6) and a footer (7).
            string template = TempFile("Template.xls");
            // Rows are 0-based here: the title is at 0, the header at 3 and the footer at 6, so A5
            // (row index 4) is the first row below the header.
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Staff list");
            sheet.CreateRow(3).CreateCell(0).SetCellValue("Name");
            sheet.CreateRow(6).CreateCell(0).SetCellValue("Total");
            using (FileStream fs = File.Create(template)) book.Write(fs);
            string result = Path.Combine(Path.GetDirectoryName(template), "Result.xls");

            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Days", typeof(int));
            dt.Columns.Add("From", typeof(DateTime));
            dt.Rows.Add("An", 3, new DateTime(2024, 3, 1));
            dt.Rows.Add("Binh", 5, new DateTime(2024, 3, 2));
            dt.Rows.Add("Chi", 7, DBNull.Value);

            bool done = false;
            // The values 2, "A", "March 2024" put that text at row 2, column A, which the check on
            // Text(s, 1, 0) confirms.
            Assert.Empty(TestSupport.Answer(
                () => done = Utilities.flushToExcel(dt, new object[] { 2, "A", "March 2024" }, template, result, "A5", "C"),
                DialogResult.OK));
            Assert.True(done);

            ISheet s = ReadSheet(result);
            Assert.Equal("Staff list", Text(s, 0, 0));
            Assert.Equal("March 2024", Text(s, 1, 0));
            Assert.Equal("Name", Text(s, 3, 0));
            // Three data rows fill indexes 4 to 6, so the footer is pushed down one row, from
            // index 6 to 7.
            Assert.Equal(new[] { "An", "Binh", "Chi" }, new[] { Text(s, 4, 0), Text(s, 5, 0), Text(s, 6, 0) });
            Assert.Equal(5.0, s.GetRow(5).GetCell(1).NumericCellValue);
            Assert.Equal(new DateTime(2024, 3, 2), s.GetRow(5).GetCell(2).DateCellValue);
            // The third row's DBNull date must leave a blank cell, not a zero and not a date.
            Assert.Equal(CellType.Blank, s.GetRow(6).GetCell(2).CellType);
            Assert.Equal("Total", Text(s, 7, 0));
            // The template itself is left as it was.
            Assert.Equal("Total", Text(ReadSheet(template), 6, 0));
        }

        [Fact]
        public void FlushOfAnEmptyCrossTabExportsNothing()
        {
            string template = TempFile("CrossTab.xls");
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            using (FileStream fs = File.Create(template)) book.Write(fs);
            DataTable dt = new DataTable();
            dt.Columns.Add("EmployeeID", typeof(string));
            dt.Columns.Add("Day", typeof(DateTime));
            Assert.False(Utilities.flush(template, Path.Combine(Path.GetDirectoryName(template), "Result.xls"), "A5", 2, new DateTime(2024, 3, 1),
                new DateTime(2024, 3, 3), dt, "EmployeeID", "Day", new object[] { "EmployeeID" }, new object[,] { { "Hours" } }, new object[0], new object[0, 0]));
        }

        [Fact]
        public void ExportDataWritesTheGridsVisibleColumnsAndRows()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("EmployeeID", typeof(string));
            dt.Columns.Add("FullName", typeof(string));
            dt.Columns.Add("Salary", typeof(double));
            dt.Rows.Add("E01", "Tran An", 1500.5);
            dt.Rows.Add("E02", "Le Binh", 2000);
            // After Delete, E02 stays in the table as a Deleted row. The expected file holds only
            // E01 and E03, in rows 1 and 2, and has no row 3.
            dt.Rows[1].Delete();
            dt.Rows.Add("E03", "Pham Chi", 1800);

            GridControl grid = new GridControl();
            GridView view = new GridView();
            GridColumn id = new GridColumn(), name = new GridColumn(), salary = new GridColumn();
            id.Caption = "Code"; id.FieldName = "EmployeeID"; id.Visible = true; id.VisibleIndex = 1;
            // Full name has VisibleIndex 0 and Code has 1, so the file's columns must follow the
            // grid's visible order rather than the order the columns were added in. The hidden
            // Salary column gives no third header.
            name.Caption = "Full name"; name.FieldName = "FullName"; name.Visible = true; name.VisibleIndex = 0;
            salary.Caption = "Salary"; salary.FieldName = "Salary"; salary.Visible = false; salary.VisibleIndex = -1;
            view.Columns.AddRange(new GridColumn[] { id, name, salary });
            grid.MainView = view;
            grid.ViewCollection.AddRange(new BaseView[] { view });
            view.GridControl = grid;
            Form screen = new Form();
            screen.Controls.Add(grid);
            screen.Show();
            grid.DataSource = dt;
            // Lets the shown form handle its pending messages so the grid is bound to the table
            // before the export reads it.
            Application.DoEvents();

            string file = TempFile("Export.xls");
            string unexpected = null;
            Timer timer = new Timer { Interval = 100 };
            // Runs on the UI thread while ShowDialog's message loop is active. Each tick handles
            // at most one modal form and then breaks.
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal || !form.Visible || form is ExportData) continue;
                    if (form.Text == "Export to Excel file...")
                    {
                        // Finds the editable plain ComboBox by exact type and puts the temp path
                        // in it, then clicks the button labelled Save.
                        foreach (Control c in All(form))
                            if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList) c.Text = file;
                        foreach (Control c in All(form))
                            if (c is Button && c.Text.Replace("&", "") == "Save") ((Button)c).PerformClick();
                    }
                    else
                    {
                        // Any other modal form has its texts recorded and is closed. The test then
                        // fails on the null check of unexpected instead of waiting forever.
                        unexpected = TestSupport.Texts(form);
                        form.Close();
                    }
                    break;
                }
            };
            timer.Start();
            try { Assert.Equal(DialogResult.OK, new ExportData(view).ShowDialog()); }
            finally { timer.Dispose(); screen.Close(); }
            Assert.Null(unexpected);

            ISheet s = ReadSheet(file);
            Assert.Equal(new[] { "Full name", "Code", null }, new[] { Text(s, 0, 0), Text(s, 0, 1), Text(s, 0, 2) });
            Assert.Equal(new[] { "Tran An", "E01" }, new[] { Text(s, 1, 0), Text(s, 1, 1) });
            Assert.Equal(new[] { "Pham Chi", "E03" }, new[] { Text(s, 2, 0), Text(s, 2, 1) });
            Assert.Null(s.GetRow(3));
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each parent before its children, so
        /// controls nested in panels are reached too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in All(child)) yield return c;
            }
        }

        [Fact]
        public void DBConnectionReadsTheParadiseIniOfTheCreateScript()
        {
            string server, database, user, password;
            DBConnection connection = new DBConnection();
            Assert.True(connection.getDBConnectionInfo(out server, out database, out user, out password));
            Assert.Equal("localhost", server);
            Assert.StartsWith("taltetra", database);
            Assert.Equal("taltetra", user);
            Assert.True(connection.checkConnectionInfo());
        }
    }
}

/*
 * Drives the import screen end to end against a live database: each test inserts its own
 * templates, writes CSV or Excel files to a private temporary folder, picks them through the
 * screen's file dialog, and checks the preview, the log, the counters and the rows that reach
 * tblEmployee. Every inserted name starts with a random per-instance prefix, so Dispose can remove
 * exactly what the test created. Shown is the hub for dialogs: it fills and confirms the file
 * dialog, and records and answers any message box, so a test can assert on what the user would
 * have been told.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using TALTETRA.Component.Framework;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>The import screen, opened from the menu: templates of the test's own, imported through
    /// the Employee template's procedure from CSV files the test writes.</summary>
    public class ImportDataTests : IDisposable
    {
        /// <summary>
        /// The prefix is "I" plus 8 hex digits, for example "I3f2a9c1b"; template names and
        /// employee IDs append to it (such as "I3f2a9c1bA" or "I3f2a9c1b-1"), which lets the LIKE
        /// deletes in Dispose match only this instance's rows.
        /// </summary>
        private readonly string id = "I" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ImportData" + Guid.NewGuid().ToString("N"));
        private Form form;

        public ImportDataTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The form is closed first, answering OK to any prompt it raises on closing, so it no
            // longer holds the rows or files that the following lines delete.
            if (form != null) TestSupport.Answer(() => form.Close(), DialogResult.OK);
            TestSupport.Db.exec("delete from tblEmployee where EmployeeID like @ID", "@ID", id + "%");
            TestSupport.Db.exec("delete from tblImportTemplate where TemplateName like @ID", "@ID", id + "%");
            // The recursive delete also removes the per-call subfolders that Browse creates.
            Directory.Delete(dir, true);
        }

        private string Template(string suffix)
        {
            // Every template points at the same Employee procedure, so templates differ only by
            // the suffix in their name.
            TestSupport.Db.exec("insert into tblImportTemplate (TemplateName, Descriptions, ProcName) values (@Name, @Desc, @Proc)",
                "@Name", id + suffix, "@Desc", "Employees " + suffix, "@Proc", "sp_Import_Employee");
            return id + suffix;
        }

        private T F<T>(string name) => TestSupport.Field<T>(form, name);

        /// <summary>Opens the screen and focuses the template's row.</summary>
        private GridView Open(string template)
        {
            form = TestSupport.Open<Form>("TALTETRA.Update", "ImportData", "Import data");
            GridView view = F<GridView>("grvFunctionName");
            // Every row is scanned and the last match wins; if no row matches, the focus is left
            // wherever the grid put it.
            for (int i = 0; i < view.RowCount; i++)
                if (view.GetDataRow(i)["TemplateName"].ToString() == template) view.FocusedRowHandle = i;
            return view;
        }

        /// <summary>Writes the file (in a folder of its own), picks it with the path's button and gives
        /// the texts of the message boxes shown.</summary>
        private string Browse(string name, params string[] lines)
        {
            // Each call writes to a fresh subfolder, so the same file name can be written again
            // within one test and still get a new path.
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, Guid.NewGuid().ToString("N"))).FullName, name);
            File.WriteAllLines(file, lines);
            return Pick(file);
        }

        /// <summary>
        /// Clicks the first plain Button among the ButtonEdit's child controls, which opens the
        /// file dialog that Shown then fills with the path.
        /// </summary>
        private string Pick(string file) => Shown(() => F<ButtonEdit>("xbePath").Controls.OfType<Button>().First().PerformClick(), DialogResult.OK, file);

        private string Shown(Action action, DialogResult answer, string file = null)
        {
            List<string> texts = new List<string>();
            TestSupport.Answer(action, dialog =>
            {
                // A dialog that has an "Open" button (the mnemonic ampersand stripped) is treated
                // as the file dialog; any other dialog is treated as a message box.
                Button open = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                // Message boxes are recorded and closed with the given answer, which is how Import
                // can answer Yes or No to the question asked after a failed row.
                if (open == null) { texts.Add(TestSupport.Texts(dialog)); dialog.DialogResult = answer; return; }
                // Only editable combo boxes take text, so the path goes into the file-name box and
                // not into a drop-down-list filter.
                foreach (ComboBox c in All(dialog).OfType<ComboBox>().Where(c => c.DropDownStyle != ComboBoxStyle.DropDownList)) c.Text = file;
                open.PerformClick();
            });
            // The texts are joined with "|"; an empty string means no message box appeared at all.
            return string.Join("|", texts);
        }

        private string Import(DialogResult answer = DialogResult.Yes) => Shown(() => F<Button>("btnFWSave").PerformClick(), answer);

        private void Csv() => F<CheckEdit>("chCSVFile").Checked = true;

        private string Log => string.Join("|", F<ListBox>("lstLog").Items.Cast<object>());

        /// <summary>
        /// SingleOrDefault gives null when the employee row does not exist, which the tests use to
        /// assert that nothing was imported.
        /// </summary>
        private string Name(string employee) => TestSupport.Db.execReturnDataTable("select FullName from tblEmployee where EmployeeID = @ID",
            "@ID", id + employee).Rows.Cast<DataRow>().Select(r => r[0].ToString()).SingleOrDefault();

        private static IEnumerable<Control> All(Control control)
        {
            // Pre-order, depth-first walk: each control comes before its own children, so nested
            // buttons and combo boxes inside the dialog are reached.
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in All(child)) yield return c;
            }
        }

        [Fact]
        public void TheTemplatesAreListed()
        {
            string template = Template("L");
            GridView view = Open(template);
            DataRow row = view.GetDataRow(view.FocusedRowHandle);
            Assert.Equal(new object[] { template, "Employees L", "sp_Import_Employee" }, new[] { row["TemplateName"], row["Descriptions"], row["ProcName"] });
            Assert.Equal("Import", F<Button>("btnFWSave").Text);
        }

        [Fact]
        public void OnlyAFileNamedAfterThePickedTemplateIsTakenForIt()
        {
            string first = Template("A"), second = Template("B");
            Open(second);
            Csv();
            // The file is named after the first template while the second is focused, so its data
            // is rejected for this template.
            Browse(first + ".csv", "EmployeeID,FullName,HireDate", id + "-1,An,2024-01-15");
            Assert.Contains("Data invalid for this function", Log);
            Assert.False(((CCommonForm)form).DirtyData);
            // Import shows no message box and writes nothing, because no data was selected.
            Assert.Equal("", Import());
            Assert.Null(Name("-1"));

            Browse(second + ".csv", "EmployeeID,FullName,HireDate", id + "-1,An,2024-01-15");
            Assert.Contains("Select data successful", Log);
            Assert.True(((CCommonForm)form).DirtyData);
        }

        [Fact]
        public void TheFileTypeAndSheetChoicesSetTheSheetEditors()
        {
            Open(Template("T"));
            Csv();
            Assert.False(F<CheckEdit>("chExcelFile").Checked);
            // With CSV chosen, none of the three sheet editors can be used.
            Assert.False(F<SpinEdit>("speSheet").Enabled || F<TextEdit>("txtSheetName").Enabled || F<CheckEdit>("cbSheetName").Enabled);

            F<CheckEdit>("chExcelFile").Checked = true;
            // Switching to Excel enables the sheet editors, with choosing by number checked by
            // default.
            Assert.True(F<CheckEdit>("cbSheetNumber").Checked && F<SpinEdit>("speSheet").Enabled && F<TextEdit>("txtSheetName").Enabled);
            F<CheckEdit>("cbSheetName").Checked = true;
            // Choosing by name and choosing by number exclude each other, and only the chosen
            // editor stays writable.
            Assert.False(F<CheckEdit>("cbSheetNumber").Checked);
            Assert.False(F<TextEdit>("txtSheetName").Properties.ReadOnly);
            Assert.True(F<SpinEdit>("speSheet").Properties.ReadOnly);

            // The sheet is chosen by a name that must be given, or by a number that must exist.
            string file = Path.Combine(dir, id + "T.xls");
            // The workbook has a single sheet, so sheet 3 cannot exist and, in name mode, the
            // sheet-name box is still empty.
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            book.CreateSheet("Staff");
            using (FileStream stream = File.Create(file)) book.Write(stream);
            Assert.Contains("Please enter the sheet name.", Pick(file));
            F<CheckEdit>("cbSheetNumber").Checked = true;
            F<SpinEdit>("speSheet").EditValue = 3;
            Assert.Contains("Sheet 3 no exist.", Pick(file));
            // Neither failed pick fills the preview.
            Assert.Null(F<DataGrid>("dataGrid1").DataSource);
        }

        [Fact]
        public void ACsvFileIsPreviewed()
        {
            string template = Template("P");
            Open(template);
            Csv();
            Browse(template + ".csv", "EmployeeID,FullName,HireDate", id + "-1,An,2024-01-15", id + "-2,Binh,2024-02-01");
            DataTable preview = (DataTable)F<DataGrid>("dataGrid1").DataSource;
            // The header line becomes the column names, and the values stay as text.
            Assert.Equal(new[] { "EmployeeID", "FullName", "HireDate" }, preview.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { id + "-2", "Binh", "2024-02-01" }, preview.Rows[1].ItemArray);
            // The end row defaults to the number of data rows: here 2, since the header is not
            // counted.
            Assert.Equal("2", F<SpinEdit>("speEndRow").Text);
            Assert.Contains("Select data successful", Log);
        }

        [Fact]
        public void TheRowsAreImportedThroughTheTemplatesProcedure()
        {
            string template = Template("I");
            TestSupport.Db.exec("insert into tblEmployee (EmployeeID, FullName, HireDate) values (@ID, 'Old', '2020-01-01')", "@ID", id + "-1");
            Open(template);
            Csv();
            // The row with an empty EmployeeID is still sent; the apostrophe and the backslash
            // must reach the database unchanged.
            Browse(template + ".csv", "EmployeeID,FullName,HireDate", id + "-1,O'Neil,2024-01-15", ",Nobody,2024-01-15", id + "-3,Chi \\ Lan,2024-03-01");
            Assert.Equal("", Import());
            Assert.Equal("O'Neil", Name("-1"));
            Assert.Equal("Chi \\ Lan", Name("-3"));
            // All three rows count as successes, the one with a blank ID included.
            Assert.Equal("Success : 3", F<Label>("lblSuc").Text);
            Assert.EndsWith("Completed ! With 3 record has been imported !", Log);
            // A finished import clears the unsaved-data flag that picking a file had set.
            Assert.False(((CCommonForm)form).DirtyData);
        }

        [Fact]
        public void WithoutOverrideAnEmployeeWhoExistsIsKept()
        {
            string template = Template("O");
            TestSupport.Db.exec("insert into tblEmployee (EmployeeID, FullName, HireDate) values (@ID, 'Old', '2020-01-01')", "@ID", id + "-1");
            Open(template);
            Csv();
            // With override off, an existing employee keeps its old name while a new one is still
            // inserted.
            F<CheckEdit>("chOveride").Checked = false;
            Browse(template + ".csv", "EmployeeID,FullName,HireDate", id + "-1,New,2024-01-15", id + "-2,Binh,2024-02-01");
            Import();
            Assert.Equal(new[] { "Old", "Binh" }, new[] { Name("-1"), Name("-2") });
        }

        [Fact]
        public void ARowThatFailsAsksWhetherToGoOn()
        {
            string template = Template("E");
            Open(template);
            Csv();
            Browse(template + ".csv", "EmployeeID,FullName,HireDate", id + "-1,An,2024-01-15", id + "-2,Binh,not a date", id + "-3,Chi,2024-03-01", id + "-6,Fay,2024-03-02");
            // End row 3 of 4 data rows, so the "-6" row is never sent.
            F<SpinEdit>("speEndRow").EditValue = 3;
            // Row 2 has an unparsable date and fails; answering Yes goes on to row 3, so "-1" and
            // "-3" are imported and "-2" is not.
            Assert.Contains("Error import at record 2.", Import(DialogResult.Yes));
            Assert.Equal(new[] { "An", null, "Chi", null }, new[] { Name("-1"), Name("-2"), Name("-3"), Name("-6") });
            Assert.Equal("Error : 1", F<Label>("lblError").Text);
            Assert.Contains("Record 2 can not imported !", Log);

            Browse(template + ".csv", "EmployeeID,FullName,HireDate", id + "-4,Dung,bad", id + "-5,Em,2024-03-01");
            // Here the first row fails and the answer is No, so the import stops there and "-5" is
            // never reached.
            Assert.Contains("Error import at record 1.", Import(DialogResult.No));
            Assert.Null(Name("-5"));
        }

        [Fact]
        public void AnEmptyFileOrAnEndRowPastTheFileIsNotImported()
        {
            string template = Template("M");
            Open(template);
            Csv();
            // A file holding only the header has zero data rows.
            Browse(template + ".csv", "EmployeeID,FullName,HireDate");
            Assert.Contains("There is no data to import.", Import());

            Browse(template + ".csv", "EmployeeID,FullName,HireDate", id + "-1,An,2024-01-15");
            // An end row of 2 with only one data row is refused before anything is written.
            F<SpinEdit>("speEndRow").EditValue = 2;
            Assert.Contains("End Row lager than sum current row!", Import());
            Assert.Null(Name("-1"));
        }
    }
}

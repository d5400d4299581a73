/*
 * Drives the human-resource screens through their private controls and handlers against the
 * database behind TestSupport.Db, with one test class per screen. HRScreenTests seeds rows with
 * Insert and Employee and opens a screen by name, typing the employee's ID into it. Tests then set
 * editors and grid cells as a user would, press buttons with their message boxes answered, and
 * read results back from the screen's tables or, through Saved, from the database. Rows get
 * GUID-based names, so the tables are not emptied between tests, and each test looks only at its
 * own employee's rows. Export steers the save dialog a button opens and reads the written .xls
 * file with NPOI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using TALTETRA.Component.Framework;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>What the HumanResource screens' tests share: their data, and the screen under test
    /// (opened from the menu) with its employee box, editors, grids and buttons.</summary>
    public abstract class HRScreenTests : IDisposable
    {
        /// <summary>
        /// The screen under test; it stays null when a test never opens one, and Dispose then does
        /// nothing.
        /// </summary>
        private Form form;

        /// <summary>
        /// First eight hex digits of a new GUID, used to keep one test's names and keys apart from
        /// every other test's rows, since the tables are not emptied.
        /// </summary>
        protected static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>Inserts a row of "Column", value pairs; gives back its AUTO_INCREMENT key.</summary>
        protected static int Insert(string table, params object[] pairs)
        {
            // Columns sit at even positions and values at odd ones. Insert("tblBank", "BankName",
            // "Bank x") runs insert into tblBank (BankName) values (@BankName) with @BankName
            // bound to "Bank x". Table and column names go into the SQL text, and only the values
            // are parameters.
            object[] names = pairs.Where((x, i) => i % 2 == 0).ToArray();
            TestSupport.Db.exec("insert into " + table + " (" + string.Join(", ", names) + ") values (@" + string.Join(", @", names) + ")",
                pairs.Select((x, i) => i % 2 == 0 ? "@" + x : x).ToArray());
            // LAST_INSERT_ID is the MySQL function for the last AUTO_INCREMENT key; callers that
            // insert a key of their own, as Employee does, ignore what comes back.
            return Convert.ToInt32(TestSupport.Db.execReturnDataTable("select LAST_INSERT_ID()").Rows[0][0]);
        }

        /// <summary>
        /// Makes an employee with a fresh ID, E plus eight hex digits; department may be null for
        /// none.
        /// </summary>
        protected static string Employee(string name, DateTime hired, object department = null)
        {
            string id = "E" + Unique();
            Insert("tblEmployee", "EmployeeID", id, "FullName", name, "HireDate", hired, "DepartmentID", department);
            return id;
        }

        /// <summary>The employee's rows of the table, in key order.</summary>
        protected static DataTable Saved(string table, string emp) =>
            TestSupport.Db.execReturnDataTable("select * from " + table + " where EmployeeID = @ID order by 1", "@ID", emp);

        /// <summary>Opens the screen from the menu and types the employee's ID (if any) into its box and
        /// leaves it; the screen is closed after the test.</summary>
        protected void Open(string screen, string emp)
        {
            // The screen name is passed as both the second and the third argument of
            // TestSupport.Open.
            form = TestSupport.Open<Form>("TALTETRA.HumanResource", screen, screen);
            if (emp != null) Type(emp);
        }

        public void Dispose()
        {
            // xUnit creates a new instance for each test and disposes it afterwards, so each
            // test's screen is closed here, with OK answering any prompt on close.
            if (form != null) TestSupport.Answer(() => form.Close(), DialogResult.OK);
        }

        /// <summary>A field of the screen (a control or a table), by name.</summary>
        protected T F<T>(string name) => TestSupport.Field<T>(form, name);

        /// <summary>
        /// Focus moves into the ID box and the text is set; focus then moves to the close button so
        /// that the box's leave handling runs, as when a user tabs out.
        /// </summary>
        protected void Type(string id)
        {
            TextEdit box = F<TextEdit>("txtEmployeeID");
            form.ActiveControl = box;
            box.Text = id;
            form.ActiveControl = F<Control>("btnFWClose");
        }

        /// <summary>Sets an editor as the user does, and leaves it (its value goes into the bound row).</summary>
        protected void Enter(string name, object value)
        {
            // BaseEdit editors take the value through EditValue, and other controls take it
            // through Text, so those must be given a string.
            Control editor = F<Control>(name);
            if (editor is BaseEdit) ((BaseEdit)editor).EditValue = value;
            else editor.Text = (string)value;
            // WriteValue pushes the value into the bound row at once for each binding of the
            // editor, without waiting for the binding's own update timing.
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        /// <summary>Presses the button, answering its message boxes; gives back their texts.</summary>
        protected string Press(string button, DialogResult answer = DialogResult.OK)
        {
            // The texts are joined by | so that a test can look for one message with Contains; an
            // empty string means no box was shown.
            return string.Join("|", TestSupport.Answer(() => F<Button>(button).PerformClick(), answer));
        }

        /// <summary>
        /// Fails the test unless the save message appears.
        /// </summary>
        protected void Save() => Assert.Contains("The data has been saved.", Press("btnFWSave"));

        /// <summary>
        /// Reads CCommonForm.DirtyData; the cast throws InvalidCastException for a screen of
        /// another type.
        /// </summary>
        protected bool Dirty => ((CCommonForm)form).DirtyData;

        /// <summary>
        /// Calls a private event handler by name with the given sender and arguments, hands the
        /// forms it opens to answer (or simply closes them when none is given), and returns their
        /// texts joined by |.
        /// </summary>
        protected string Call(string handler, object sender, EventArgs e, Action<Form> answer = null)
        {
            return string.Join("|", TestSupport.Answer(() => TestSupport.Call(form, handler, sender, e), answer ?? (f => f.Close())));
        }

        /// <summary>
        /// Answers the employee picker: the ID goes into its search box and OK takes the match.
        /// </summary>
        protected static void ChooseEmployee(Form picker, string id)
        {
            TestSupport.Field<TextBox>(picker, "txtSearch").Text = id;
            TestSupport.Field<Button>(picker, "btnOK").PerformClick();
        }

        /// <summary>Answers a DataSettingList by choosing the row whose key (first column) is given.</summary>
        protected static void ChooseRow(Form picker, object key)
        {
            DataGridView grid = TestSupport.Field<DataGridView>(picker, "grdData");
            // Keys are compared as text, so an int ProvinceID and a string HospitalID both match;
            // First throws when no row has that key.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == key.ToString()).Cells[0];
            TestSupport.Field<Button>(picker, "btnOK").PerformClick();
        }

        /// <summary>Focuses and selects a row of the grid, as a click on it does.</summary>
        protected void Focus(string view, int handle)
        {
            // The selection is cleared before the row is selected, so that a delete acts on this
            // row alone.
            GridView grid = F<GridView>(view);
            grid.FocusedRowHandle = handle;
            grid.ClearSelection();
            grid.SelectRow(handle);
        }

        /// <summary>Presses the button and saves to a new .xls file in the file dialog it opens; gives
        /// back the texts of the first sheet's rows.</summary>
        protected List<string> Export(string button = "btnExport")
        {
            // A new temp file name each time, so the file read back is the one this export wrote.
            string file = Path.Combine(Path.GetTempPath(), "hr-" + Unique() + ".xls");
            string unexpected = null;
            // A Windows Forms timer ticks on the UI thread even while the modal dialog opened by
            // the click runs its message loop, which is how the dialog is handled before
            // PerformClick returns.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible modal forms are looked at, and any ExportData form is passed
                    // over.
                    if (!dialog.Modal || !dialog.Visible || dialog is TALTETRA.Common.ExportData) continue;
                    // A form with an editable combo box and a Save button (ignoring its &
                    // mnemonic) is handled as the file dialog: the file name is typed and Save
                    // clicked. Any other dialog has its texts kept in unexpected and is closed
                    // with OK.
                    ComboBox name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                    Button save = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                    if (name != null && save != null) { name.Text = file; save.PerformClick(); }
                    else { unexpected = TestSupport.Texts(dialog); dialog.DialogResult = DialogResult.OK; }
                    // Only the first matching dialog is handled per tick; a later tick handles any
                    // further one.
                    break;
                }
            };
            timer.Start();
            // The timer is disposed even when the click throws, so it cannot act on dialogs from
            // later tests.
            try { F<Button>(button).PerformClick(); }
            finally { timer.Dispose(); }
            // A non-null value means a dialog other than the save one appeared, and its texts show
            // in the failure.
            Assert.Null(unexpected);
            using (FileStream fs = File.OpenRead(file))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Rows run from 0 to LastRowNum; a row never written gives an empty string, and
                // each other row is its cells' text joined by |, the form the tests compare
                // against.
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r) == null ? "" : string.Join("|", sheet.GetRow(r).Cells)).ToList();
            }
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Depth first: each child comes before its own children.
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in All(child)) yield return c;
            }
        }
    }

    /// <summary>
    /// Short reads of DataRows and DataTables for the asserts.
    /// </summary>
    internal static class HRRows
    {
        /// <summary>
        /// Values in the order the columns are named, so part of a row can be compared with one
        /// array.
        /// </summary>
        public static object[] Of(this DataRow row, params string[] columns) => columns.Select(c => row[c]).ToArray();

        /// <summary>
        /// Throws unless the table has exactly one row, deleted rows included.
        /// </summary>
        public static DataRow Only(this DataTable dt) => dt.Rows.Cast<DataRow>().Single();

        /// <summary>The column's values in the rows not deleted.</summary>
        public static object[] Column(this DataTable dt, string column) =>
            dt.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r[column]).ToArray();
    }

    public class HealthTests : HRScreenTests
    {
        /// <summary>
        /// Fixed check-up date, also used as the hire date of this class's employees.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 2);

        /// <summary>
        /// Seeds one saved check-up with a fixed height, blood ID and company-paid flag that the
        /// tests read back.
        /// </summary>
        private static void CheckUp(string emp, string hospital) =>
            Insert("tblEmployeeHealth", "EmployeeID", emp, "ExaminationDate", Day, "HospitalName", hospital, "Height", 165.5m, "BloodID", 4, "CompanyPay", true);

        /// <summary>
        /// The screen's list of the employee's check-ups.
        /// </summary>
        private DataTable List() => F<DataTable>("dtHealthList");

        [Fact]
        public void TypingAnIDListsTheCheckUpsWithTheBloodAndStatusLists()
        {
            string status = "Fit " + Unique();
            // A status with a fresh name, so the row found by the returned key belongs to this
            // test.
            int statusID = Insert("tblHealthStatus", "HealthStatusName", status);
            string emp = Employee("Tran Health", Day);
            CheckUp(emp, "Cho Ray");
            Open("Health", emp);
            Assert.Equal("Tran Health", F<TextEdit>("txtFullName").Text);
            DataRow row = List().Only();
            // The list row carries the values CheckUp stored, and the hospital editor bound to the
            // list shows its hospital.
            Assert.Equal(new object[] { 165.5m, 4, true }, row.Of("Height", "BloodID", "CompanyPay"));
            Assert.Equal("Cho Ray", F<TextEdit>("txtHospitalName").EditValue);
            // The blood and status lookup lists are loaded with the screen, and the status
            // inserted above is among them.
            Assert.Equal("O", F<DataTable>("dtLoodList").Select("BloodID = 4")[0]["BloodName"]);
            Assert.Equal(status, F<DataTable>("dtHealthStatusList").Select("HealthStatusID = " + statusID)[0]["HealthStatusName"]);
        }

        [Fact]
        public void F3PicksTheEmployeeFromTheList()
        {
            string emp = Employee("Le Picked", Day);
            CheckUp(emp, "Bach Mai");
            // Opened with no employee, so the ID comes from the F3 picker instead.
            Open("Health", null);
            TextEdit box = F<TextEdit>("txtEmployeeID");
            // The KeyUp handler, given F3, opens the employee picker, which ChooseEmployee
            // answers.
            Call("txtEmployeeID_KeyUp", box, new KeyEventArgs(Keys.F3), f => ChooseEmployee(f, emp));
            // Picking fills both the ID and the name and loads the employee's check-ups.
            Assert.Equal(new[] { emp, "Le Picked" }, new[] { box.Text, F<TextEdit>("txtFullName").Text });
            Assert.Equal("Bach Mai", List().Rows[0]["HospitalName"]);
        }

        [Fact]
        public void AnAddedCheckUpAndAnEditedOneAreSaved()
        {
            string emp = Employee("Pham Add", Day);
            CheckUp(emp, "Cho Ray");
            Open("Health", emp);
            // The loaded row is edited first, so one save carries both an update and an insert.
            Enter("txtHospitalName", "Cho Ray 2");
            Press("btnFWAdd");
            // Row handle 1 is the row just added, after the loaded one.
            Focus("grvHealthList", 1);
            Enter("dtpExaminationDate", new DateTime(2025, 1, 3));
            Enter("txtHospitalName", "Hoan My");
            // The height goes in as text and is read back from the database as the decimal 170.
            Enter("txtHeight", "170");
            Enter("cbxBloodID", 3);
            Enter("ckbCpnPaidFee", true);
            Save();
            DataTable saved = Saved("tblEmployeeHealth", emp);
            // Saved orders rows by key, so the loaded check-up comes before the new one.
            Assert.Equal(new object[] { "Cho Ray 2", "Hoan My" }, saved.Column("HospitalName"));
            Assert.Equal(new object[] { new DateTime(2025, 1, 3), 170m, 3, true }, saved.Rows[1].Of("ExaminationDate", "Height", "BloodID", "CompanyPay"));
            Assert.Equal(2, List().Rows.Count);
        }

        [Fact]
        public void DeleteAsksAndSaveDeletesTheSelectedSavedCheckUps()
        {
            string emp = Employee("Vo Delete", Day);
            CheckUp(emp, "Keep");
            CheckUp(emp, "Drop");
            Open("Health", emp);
            Press("btnFWAdd");
            // There are three rows, Keep, Drop and the new blank one, and Drop's index in the list
            // is used as its grid row handle.
            Focus("grvHealthList", Array.IndexOf(List().Column("HospitalName"), "Drop"));
            // No keeps all three rows.
            Press("btnFWDelete", DialogResult.No);
            Assert.Equal(3, List().Column("HospitalName").Length);
            Assert.Contains("Do you want to delete the selected data?", Press("btnFWDelete", DialogResult.Yes));
            // The unsaved row stays, and rows can still be added after a delete.
            Assert.Equal(new object[] { "Keep", DBNull.Value }, List().Column("HospitalName"));
            Press("btnFWAdd");
            // Save writes the delete, and none of the blank rows reaches the database.
            Press("btnFWSave");
            Assert.Equal(new object[] { "Keep" }, Saved("tblEmployeeHealth", emp).Column("HospitalName"));
        }

        [Fact]
        public void ResetAsksAndBringsBackTheLoadedValues()
        {
            string emp = Employee("Do Reset", Day);
            CheckUp(emp, "Cho Ray");
            Open("Health", emp);
            Enter("txtHospitalName", "Changed");
            // Cancel keeps the edit.
            Press("btnFWReset", DialogResult.Cancel);
            Assert.Equal("Changed", List().Rows[0]["HospitalName"]);
            // The default OK answers the question and brings back the loaded hospital.
            Assert.Contains("The changes will be lost. Continue?", Press("btnFWReset"));
            Assert.Equal("Cho Ray", List().Rows[0]["HospitalName"]);
            Assert.False(Dirty);
        }

        [Fact]
        public void ExportWritesTheCheckUps()
        {
            string emp = Employee("Ngo Export", Day);
            CheckUp(emp, "Thong Nhat");
            Open("Health", emp);
            // Export answers the save dialog and reads the sheet back, with the header as row 0.
            List<string> sheet = Export();
            Assert.StartsWith("Examination date|Hospital|Height", sheet[0]);
            // In the data row the height, 165.5, follows the hospital.
            Assert.Contains("Thong Nhat|165.5", sheet[1]);
        }

        [Fact]
        public void AnotherEmployeeAsksBeforeTheEditsAreDropped()
        {
            // Two employees: the second is typed in while the first has an unsaved edit.
            string one = Employee("Health Nine", Day), two = Employee("Health Ten", Day);
            CheckUp(one, "Hospital A");
            Open("Health", one);
            Enter("txtHospitalName", "Edited");
            // Cancel keeps the first employee and the edit.
            Assert.Contains("The changes will be lost. Continue?", string.Join("|", TestSupport.Answer(() => Type(two), DialogResult.Cancel)));
            Assert.Equal(new object[] { one, "Edited" }, List().Only().Of("EmployeeID", "HospitalName"));
            // OK drops the edit and loads the second employee, whose list is a single blank row
            // since it has no check-ups.
            TestSupport.Answer(() => Type(two), DialogResult.OK);
            Assert.Equal(two, List().Only()["EmployeeID"]);
            Assert.False(Dirty);
        }

        [Fact]
        public void ABlankRowIsNotSavedAndAnUnknownIDClearsTheName()
        {
            string emp = Employee("Bui Blank", Day);
            Open("Health", emp);
            // An employee without check-ups gets one blank row that already carries the ID.
            DataRow blank = List().Only();
            Assert.Equal(new object[] { emp, DBNull.Value }, blank.Of("EmployeeID", "ExaminationDate"));
            Enter("txtHospitalName", "No date");
            // A row with a hospital but no examination date is not written, though the save still
            // reports success.
            Save();
            Assert.Empty(Saved("tblEmployeeHealth", emp).Rows);
            // An ID that matches no employee clears the name.
            Type("X" + Unique());
            Assert.Equal("", F<TextEdit>("txtFullName").Text);
        }
    }

    public class InsuranceInfoTests : HRScreenTests
    {
        /// <summary>
        /// Card validity period; From is also the hire date of this class's employees.
        /// </summary>
        private static readonly DateTime From = new DateTime(2024, 1, 1), To = new DateTime(2024, 12, 31);

        /// <summary>A province and one hospital of it: ProvinceID, SI code, HospitalID.</summary>
        private static object[] Place(string name)
        {
            // The hospital is tied to its province by the SI code, not by ProvinceID, and its ID
            // is the code plus -1.
            string code = Unique();
            int province = Insert("tblProvince", "ProvinceName", name, "SICode", code);
            Insert("tblHospital", "HospitalID", code + "-1", "HospitalName", name + " hospital", "ProvinceSICode", code);
            return new object[] { province, code, code + "-1" };
        }

        private static string Card(string emp, object[] place)
        {
            // A fresh card number; the insurance number is the card number with an I- prefix,
            // which the later asserts rebuild.
            string no = "HN" + Unique();
            Insert("tblEmployeeHealthInsurance", "EmployeeID", emp, "HealthNo", no, "InsNo", "I-" + no, "ProvinceSICode", place[1], "HospitalID", place[2], "FromDate", From, "ToDate", To);
            return no;
        }

        private DataTable List() => F<DataTable>("dtHealthInsurance");

        /// <summary>
        /// An editor's EditValue, compared as an object.
        /// </summary>
        private object Value(string editor) => F<BaseEdit>(editor).EditValue;

        [Fact]
        public void AnAddedCardIsSavedWithTheProvinceAndHospitalPicked()
        {
            object[] place = Place("Da Nang");
            string emp = Employee("Card Adder", From);
            // A saved card in another province, so the screen has a loaded row before Add.
            Card(emp, Place("Hue"));
            Open("InsuranceInfo", emp);
            Press("btnFWAdd");
            // While a new card is being entered, the card grid is disabled; it is enabled again
            // after Save.
            Assert.False(F<GridControl>("grdHIList").Enabled);
            // The province picker's first column is ProvinceID, which ChooseRow matches.
            Call("txtProvinceID_KeyUp", F<TextEdit>("txtProvinceID"), new KeyEventArgs(Keys.F3), f => ChooseRow(f, place[0]));
            // The hospital picker is opened through the handler named txtHICardNo_KeyUp, with the
            // hospital box as sender.
            Call("txtHICardNo_KeyUp", F<TextEdit>("txtHospitalID"), new KeyEventArgs(Keys.F3), f => ChooseRow(f, place[2]));
            // After picking, the province box shows the SI code rather than ProvinceID, and both
            // names are filled in.
            Assert.Equal(new[] { place[1], "Da Nang", "Da Nang hospital" }, new[] { Value("txtProvinceID"), Value("txtProvinceName"), Value("txtHospitalName") });
            // Enter writes the picked codes into the bound row through the editors' bindings.
            Enter("txtProvinceID", place[1]);
            Enter("txtHospitalID", place[2]);
            Enter("txtHICardNo", "HN-NEW-" + emp);
            Enter("txtHINo", "INS-9");
            Enter("dtpFromDate", new DateTime(2025, 1, 1));
            Enter("dtpTodate", new DateTime(2025, 12, 31));
            Save();
            // The new card is found by its insurance number, since the employee also has the Hue
            // card.
            DataRow row = Saved("tblEmployeeHealthInsurance", emp).Select("InsNo = 'INS-9'").Single();
            Assert.Equal(new object[] { "HN-NEW-" + emp, place[1], place[2], new DateTime(2025, 12, 31) }, row.Of("HealthNo", "ProvinceSICode", "HospitalID", "ToDate"));
            Assert.True(F<GridControl>("grdHIList").Enabled);
        }

        [Fact]
        public void TypedProvinceAndHospitalCodesFillTheirNames()
        {
            object[] place = Place("Can Tho");
            string emp = Employee("Code Typer", From);
            Card(emp, Place("Hue"));
            Open("InsuranceInfo", emp);
            TextEdit province = F<TextEdit>("txtProvinceID"), hospital = F<TextEdit>("txtHospitalID");
            province.Text = (string)place[1];
            Call("txtProvinceID_Leave", province, EventArgs.Empty);
            hospital.EditValue = place[2];
            Call("txtHospitalID_Leave", hospital, EventArgs.Empty);
            Assert.Equal(new object[] { "Can Tho", "Can Tho hospital" }, new[] { Value("txtProvinceName"), Value("txtHospitalName") });
            province.Text = "?" + Unique();
            Call("txtProvinceID_Leave", province, EventArgs.Empty);
            Assert.Equal("", Value("txtProvinceName"));
        }

        [Fact]
        public void SaveNeedsTheCardNumberBothDatesAndFromBeforeTo()
        {
            string emp = Employee("No Card", From);
            Open("InsuranceInfo", emp);
            // No card yet: one blank row to fill in, the grid closed meanwhile.
            DataRow row = List().Only();
            Assert.False(F<GridControl>("grdHIList").Enabled);
            Enter("txtHINo", "INS-1");
            // The checks run in order: the card number first, then both dates, then their order.
            Assert.Contains("Please enter the health-insurance card number.", Press("btnFWSave"));
            Enter("txtHICardNo", "HN-" + emp);
            Assert.Contains("Please enter the date.", Press("btnFWSave"));
            Enter("dtpFromDate", To);
            // With From after To the save is refused, and the same text is set as the row's
            // RowError.
            Enter("dtpTodate", From);
            Assert.Contains("The from date must not be after the to date.", Press("btnFWSave"));
            Assert.Equal("The from date must not be after the to date.", row.RowError);
            // Nothing is written while any check fails.
            Assert.Empty(Saved("tblEmployeeHealthInsurance", emp).Rows);
            Enter("dtpFromDate", From);
            Enter("dtpTodate", To);
            Save();
            Assert.Equal(new object[] { "INS-1" }, Saved("tblEmployeeHealthInsurance", emp).Column("InsNo"));
        }

        [Fact]
        public void DeleteAsksAndSaveDeletesTheSelectedCards()
        {
            object[] place = Place("Hue");
            string emp = Employee("Card Deleter", From);
            string keep = Card(emp, place), drop = Card(emp, place);
            Open("InsuranceInfo", emp);
            // A card added and dropped before it is saved just goes.
            Press("btnFWAdd");
            Press("btnFWDelete", DialogResult.Yes);
            // Dropping the new row leaves only the two saved cards.
            Assert.Equal(2, List().Column("HealthNo").Length);
            // The list index of the Drop card is used as its grid row handle, which holds while
            // the grid shows rows in list order.
            Focus("grvHIList", List().Rows.IndexOf(List().Select("HealthNo = '" + drop + "'")[0]));
            Assert.Contains("Do you want to delete the selected data?", Press("btnFWDelete", DialogResult.Yes));
            Save();
            Assert.Equal(new object[] { keep }, Saved("tblEmployeeHealthInsurance", emp).Column("HealthNo"));
        }

        [Fact]
        public void ResetAsksAndBringsBackTheLoadedCard()
        {
            string emp = Employee("Card Resetter", From);
            string no = Card(emp, Place("Hue"));
            Open("InsuranceInfo", emp);
            Enter("txtHINo", "Changed");
            // Cancel keeps the edited insurance number.
            Press("btnFWReset", DialogResult.Cancel);
            Assert.Equal("Changed", List().Rows[0]["InsNo"]);
            Assert.Contains("The changes will be lost. Continue?", Press("btnFWReset"));
            // Both the list and its editor are back to the loaded value.
            Assert.Equal(new object[] { "I-" + no, "I-" + no }, new[] { List().Rows[0]["InsNo"], Value("txtHINo") });
        }

        [Fact]
        public void TheBlankCardKeepsItsEditsUntilTheUserDropsThem()
        {
            string emp = Employee("Blank Card", From);
            Open("InsuranceInfo", emp);
            Enter("txtHINo", "INS-2");
            // Passing through the employee box asks before the edit is dropped.
            Assert.Contains("The changes will be lost. Continue?", string.Join("|", TestSupport.Answer(() => Type(emp), DialogResult.Cancel)));
            Assert.Equal("INS-2", List().Only()["InsNo"]);
            // Reset on the blank card drops the edit and leaves a fresh blank row for the same
            // employee.
            Assert.Contains("The changes will be lost. Continue?", Press("btnFWReset"));
            Assert.Equal(new object[] { emp, DBNull.Value }, List().Only().Of("EmployeeID", "InsNo"));
            Assert.False(Dirty);
        }

        [Fact]
        public void ExportWritesTheCardsListedForTheEmployee()
        {
            string emp = Employee("Card Exporter", From);
            string no = Card(emp, Place("Vinh"));
            Open("InsuranceInfo", emp);
            List<string> sheet = Export();
            Assert.StartsWith("HI card No|Insurance No|Province|Hospital", sheet[0]);
            // The data row holds the card number and the insurance number, then the province and
            // hospital names from their tables.
            Assert.StartsWith(no + "|I-" + no + "|Vinh|Vinh hospital", sheet[1]);
        }
    }

    public class InternaltrainingTests : HRScreenTests
    {
        /// <summary>
        /// Fixed training start, also the hire date of this class's employees.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 4);

        /// <summary>
        /// A course with the given name; returns its key.
        /// </summary>
        private static int Course(string name) => Insert("tblTrainingCourse", "InternalTrainingCourseName", name);

        /// <summary>
        /// Seeds a saved, company-paid course running from Day to five days later, with a company
        /// amount of 900.
        /// </summary>
        private static void Taken(string emp, int course, string place) =>
            Insert("tblInternalTraining", "EmployeeID", emp, "InternalTrainingCourseID", course, "Place", place, "FromDate", Day, "ToDate", Day.AddDays(5), "CompanyPaid", true, "ComAmount", 900m);

        /// <summary>
        /// The screen's list of the courses taken.
        /// </summary>
        private DataTable List() => F<DataTable>("dtTrainingList");

        [Fact]
        public void AnAddedCourseAndAnEditedOneAreSaved()
        {
            int course = Course("Excel " + Unique());
            string emp = Employee("Trainee Two", Day);
            Taken(emp, course, "Hall A");
            Open("Internaltraining", emp);
            // The loaded row is edited, so the save carries an update and an insert.
            Enter("txtPlace", "Hall B");
            Press("btnFWAdd");
            // Handle 1 is the row just added.
            Focus("grvTraining", 1);
            Enter("cbxTraniningCourse", course);
            Enter("txtPlace", "Online");
            Enter("dtpFromDate", Day);
            Enter("dtpTodate", Day.AddDays(2));
            Enter("dtpCommitFrom", Day.AddDays(3));
            Enter("dtpCommitTo", Day.AddYears(1));
            // The employee amount goes in as a decimal, and the checkbox takes a bool.
            Enter("txtEmpAmount", 250m);
            Enter("ckbSubmitCertificate", true);
            Save();
            DataTable saved = Saved("tblInternalTraining", emp);
            Assert.Equal(new object[] { "Hall B", "Online" }, saved.Column("Place"));
            // Saved rows come back in key order, with the added course second.
            Assert.Equal(new object[] { course, 250m, true, Day.AddYears(1) }, saved.Rows[1].Of("InternalTrainingCourseID", "EmpAmount", "SubmitCertificate", "CommitTo"));
        }

        [Fact]
        public void SaveRefusesDateRangesTheWrongWayRound()
        {
            int course = Course("Forklift " + Unique());
            string emp = Employee("Trainee Three", Day);
            Open("Internaltraining", emp);
            // No course yet: one blank row to fill in.
            Assert.Single(List().Rows);
            Enter("cbxTraniningCourse", course);
            Enter("dtpFromDate", Day.AddDays(1));
            Enter("dtpTodate", Day);
            // A training From after its To is refused.
            Assert.Contains("The from date must not be after the to date.", Press("btnFWSave"));
            Enter("dtpTodate", Day.AddDays(1));
            // With the training dates right, a commitment period the wrong way round is refused
            // with the same message.
            Enter("dtpCommitFrom", Day.AddYears(1));
            Enter("dtpCommitTo", Day);
            Assert.Contains("The from date must not be after the to date.", Press("btnFWSave"));
            // Neither refusal wrote anything.
            Assert.Empty(Saved("tblInternalTraining", emp).Rows);
            Enter("dtpCommitTo", Day.AddYears(2));
            Save();
            // Once both ranges run forward, the row is saved with its commitment end.
            Assert.Equal(new object[] { Day.AddYears(2) }, Saved("tblInternalTraining", emp).Column("CommitTo"));
        }

        [Fact]
        public void DatesTypedIntoEmptyBoxesOrPickedAreSavedAsDaysAndAmountsKeepEveryDigit()
        {
            int course = Course("Typing " + Unique());
            string emp = Employee("Trainee Seven", Day);
            Open("Internaltraining", emp);
            Enter("cbxTraniningCourse", course);
            Enter("txtPlace", "Hall T");
            // The date editor's first child is a DateTimePicker, given a value that carries a time
            // of 15:22.
            DateTimePicker from = (DateTimePicker)F<Control>("dtpFromDate").Controls[0];
            from.Value = Day.AddHours(15).AddMinutes(22);
            // OnLeave is protected, so it is called by name, as focus leaving the picker would
            // raise it.
            TestSupport.Call(from, "OnLeave", EventArgs.Empty);
            // Each pair is an editor name and the text typed into its inner box: dates as
            // day/month/year, one of them with a two-digit year, and a plain amount.
            foreach (string[] typed in new[] { new[] { "dtpTodate", "15/03/2024" }, new[] { "dtpCommitFrom", "16/03/2024" },
                new[] { "dtpCommitTo", "16/03/25" }, new[] { "txtComAmount", "1500000" } })
            {
                Control box = F<Control>(typed[0]).Controls[0];
                TestSupport.Type(box, typed[1]);
                TestSupport.Call(box, "OnLeave", EventArgs.Empty);
            }
            Save();
            // The picked 15:22 is saved as the bare day, 16/03/25 becomes 16 March 2025, and the
            // amount keeps all seven digits.
            Assert.Equal(new object[] { Day, new DateTime(2024, 3, 15), new DateTime(2024, 3, 16), new DateTime(2025, 3, 16), 1500000m },
                Saved("tblInternalTraining", emp).Only().Of("FromDate", "ToDate", "CommitFrom", "CommitTo", "ComAmount"));
        }

        [Fact]
        public void DeleteAsksAndSaveDeletesTheSelectedCourses()
        {
            int course = Course("Welding " + Unique());
            string emp = Employee("Trainee Four", Day);
            Taken(emp, course, "Keep");
            Taken(emp, course, "Drop");
            Open("Internaltraining", emp);
            // A new row, as handle 2 after the two saved ones.
            Press("btnFWAdd");
            Focus("grvTraining", 2);
            // Deleting the unsaved row asks too.
            Assert.Contains("Do you want to delete the selected data?", Press("btnFWDelete", DialogResult.Yes));
            Focus("grvTraining", 1);
            // No leaves Drop in place; the Yes that follows, with handle 1 still focused, marks
            // it.
            Press("btnFWDelete", DialogResult.No);
            Assert.Equal(new object[] { "Keep", "Drop" }, List().Column("Place"));
            Press("btnFWDelete", DialogResult.Yes);
            // Save writes the delete.
            Press("btnFWSave");
            Assert.Equal(new object[] { "Keep" }, Saved("tblInternalTraining", emp).Column("Place"));
        }

        [Fact]
        public void ResetAsksAndBringsBackTheLoadedValues()
        {
            string emp = Employee("Trainee Five", Day);
            Taken(emp, Course("Reset " + Unique()), "Hall A");
            Open("Internaltraining", emp);
            Enter("txtPlace", "Changed");
            Press("btnFWReset", DialogResult.Cancel);
            Assert.Equal("Changed", List().Rows[0]["Place"]);
            Assert.Contains("The changes will be lost. Continue?", Press("btnFWReset"));
            // Reset restores the editor as well as the row.
            Assert.Equal("Hall A", F<TextEdit>("txtPlace").EditValue);
        }

        [Fact]
        public void ExportWritesTheCoursesListedForTheEmployee()
        {
            string name = "Export " + Unique();
            string emp = Employee("Trainee Six", Day);
            Taken(emp, Course(name), "Hall E");
            Open("Internaltraining", emp);
            List<string> sheet = Export();
            // The header starts with the course column, and the data row with the course name and
            // then the place.
            Assert.StartsWith("Training course|", sheet[0]);
            Assert.StartsWith(name + "|Hall E|", sheet[1]);
        }
    }

    public class SalaryInformationTests : HRScreenTests
    {
        /// <summary>
        /// Hire date of this class's employees; salary dates before it are refused.
        /// </summary>
        private static readonly DateTime Hired = new DateTime(2022, 1, 10);

        /// <summary>An employee with one salary row, paid by bank, with every insurance but the company's unemployment one.</summary>
        private int bank, history;

        /// <summary>
        /// Creates a bank, the employee, its salary row, its bank record and its insurance flags,
        /// leaves the keys of the bank and of the salary row in the bank and history fields for the
        /// asserts, and returns the employee ID.
        /// </summary>
        private string Paid(string name)
        {
            bank = Insert("tblBank", "BankName", "Bank " + Unique());
            string emp = Employee(name, Hired);
            history = Insert("tblSalaryHistory", "EmployeeID", emp, "SalaryDate", Hired, "Salary", 7000000m, "DecisionNo", "D-1");
            Insert("tblEmployeeBank", "EmployeeID", emp, "BankID", bank, "IsATM", true, "AccountNo", "ACC-1", "TaxRegNo", "TAX-1", "NonTaxable", false);
            Insert("tblEmployeeInsurance", "EmployeeID", emp, "Emp_SocialInsurance", true, "Com_SocialInsurance", true, "Emp_HealthInsurance", true,
                "Com_HealthInsurance", true, "Emp_UnemployedInsurance", true, "Com_UnemployedInsurance", false);
            return emp;
        }

        /// <summary>
        /// The screen's salary history list.
        /// </summary>
        private DataTable List() => F<DataTable>("dtSalaryHistory");

        /// <summary>
        /// Whether a check editor is ticked.
        /// </summary>
        private bool Ticked(string box) => F<CheckEdit>(box).Checked;

        [Fact]
        public void TypingAnIDShowsTheSalaryHistoryBankTaxAndInsurance()
        {
            string emp = Paid("Salary One");
            Open("SalaryInformation", null);
            LookUpEdit banks = F<LookUpEdit>("cbxBankList");
            // With no employee yet, the bank box holds -1, and its list already includes the bank
            // made above.
            Assert.Equal(-1, banks.EditValue);
            Assert.Single(((DataTable)banks.Properties.DataSource).Select("BankID = " + bank));
            // Typing the ID loads the history row, the bank details and the insurance flags.
            Type(emp);
            DataRow row = List().Only();
            Assert.Equal(new object[] { history, Hired, 7000000m, "D-1" }, row.Of("SalaryHistoryID", "Date", "Salary", "DecisionNo"));
            Assert.Equal(new object[] { bank, "ACC-1", "TAX-1" }, new[] { banks.EditValue, F<TextBox>("txtAccountNo").Text, F<TextBox>("txtTaxNo").Text });
            // Payment by bank follows IsATM, and the two unemployment boxes follow the employee's
            // and the company's flags.
            Assert.Equal(new[] { true, true, false, false }, new[] { Ticked("ckbPaymentByBank"), Ticked("ckbJoblessEmp"), Ticked("ckbJoblessCpn"), Ticked("ckbNonTaxable") });
        }

        [Fact]
        public void AnAddedRowTakesItsCodesSalaryAndIsSavedWithBankAndInsurance()
        {
            string code = "S" + Unique();
            // A salary code whose three amounts are copied into a row when the code is chosen.
            Insert("tblSalaryCode", "SalaryCode", code, "Salary", 9000000m, "NetSalary", 8000000m, "NSSalary", 4500000m);
            bank = Insert("tblBank", "BankName", "Bank " + Unique());
            string emp = Employee("Salary Two", Hired);
            Open("SalaryInformation", emp);
            Press("btnFWAdd");
            // Handle 0 is the added row, since the employee has no saved salary.
            Focus("grvSalaryHistory", 0);
            // A cleared code copies nothing.
            Call("rpeSalaryCode_EditValueChanged", new LookUpEdit(), EventArgs.Empty);
            Assert.Equal(DBNull.Value, List().Rows[0]["Salary"]);
            // The grid's salary-code editor: its new value fills the row's salary columns.
            Call("rpeSalaryCode_EditValueChanged", new LookUpEdit { EditValue = code }, EventArgs.Empty);
            // Setting the cell as well puts the code itself into the row.
            F<GridView>("grvSalaryHistory").SetRowCellValue(0, "SalaryCode", code);
            DataRow row = List().Rows[0];
            // Along with the code's amounts, the row is expected to have today's date and a ticked
            // company unemployment insurance.
            Assert.Equal(new object[] { 9000000m, 8000000m, 4500000m, DateTime.Today, true }, row.Of("Salary", "NetSalary", "NSSalary", "Date", "Com_UnemployedInsurance"));
            Enter("ckbPaymentByBank", true);
            Enter("cbxBankList", bank);
            Enter("txtAccountNo", "ACC-2");
            Enter("txtTaxNo", "TAX-2");
            // Unticking the company's health insurance shows up in the saved insurance row.
            Enter("ckbHealthCpn", false);
            Save();
            DataRow saved = Saved("tblSalaryHistory", emp).Rows[0], paid = Saved("tblEmployeeBank", emp).Rows[0], ins = Saved("tblEmployeeInsurance", emp).Rows[0];
            Assert.Equal(new object[] { 9000000m, code, DateTime.Today }, saved.Of("Salary", "SalaryCode", "SalaryDate"));
            Assert.Equal(new object[] { bank, true, "ACC-2", "TAX-2" }, paid.Of("BankID", "IsATM", "AccountNo", "TaxRegNo"));
            Assert.Equal(new object[] { true, false }, ins.Of("Com_SocialInsurance", "Com_HealthInsurance"));
        }

        [Fact]
        public void PayingByBankNeedsTheBankAndTheAccount()
        {
            bank = Insert("tblBank", "BankName", "Bank " + Unique());
            string emp = Employee("Salary Three", Hired);
            Insert("tblSalaryHistory", "EmployeeID", emp, "SalaryDate", Hired, "Salary", 5000000m);
            Open("SalaryInformation", emp);
            LookUpEdit banks = F<LookUpEdit>("cbxBankList");
            Enter("ckbPaymentByBank", true);
            // Ticking payment by bank unlocks the bank box.
            Assert.True(banks.Enabled);
            // With neither a bank nor an account, the save is refused.
            Assert.Contains("Please enter the required data.", Press("btnFWSave"));
            Enter("cbxBankList", bank);
            // A bank without an account number is still refused, and nothing is written.
            Assert.Contains("Please enter the required data.", Press("btnFWSave"));
            Assert.Empty(Saved("tblEmployeeBank", emp).Rows);
            // Not paying by bank puts the bank back to none and locks it.
            Enter("ckbPaymentByBank", false);
            Assert.Equal(new object[] { -1, false }, new[] { banks.EditValue, banks.Enabled });
            Save();
            // Saved without bank payment, the record has BankID -1 and IsATM false.
            Assert.Equal(new object[] { -1, false }, Saved("tblEmployeeBank", emp).Rows[0].Of("BankID", "IsATM"));
        }

        [Fact]
        public void ASalaryDateBeforeTheHireDateIsRefused()
        {
            string emp = Employee("Salary Four", Hired);
            Open("SalaryInformation", emp);
            // Two rows are added; each gets a salary and a date, the second a day before the hire
            // date.
            Press("btnFWAdd");
            Press("btnFWAdd");
            GridView view = F<GridView>("grvSalaryHistory");
            view.SetRowCellValue(0, "Salary", 5000000m);
            view.SetRowCellValue(0, "Date", Hired);
            view.SetRowCellValue(1, "Salary", 6000000m);
            view.SetRowCellValue(1, "Date", Hired.AddDays(-1));
            Assert.Contains("The salary date must not be before the hire date.", Press("btnFWSave"));
            // The row sent before the refused one is undone with it, and both edits stay.
            Assert.Empty(Saved("tblSalaryHistory", emp).Rows);
            // Both added rows still count as changes, so the screen stays dirty.
            Assert.Equal(2, List().GetChanges().Rows.Count);
            Assert.True(Dirty);
        }

        [Fact]
        public void DeleteAsksAndSaveDeletesTheSelectedRows()
        {
            string emp = Paid("Salary Five");
            // A second saved salary a year later, so one row is kept after the delete.
            Insert("tblSalaryHistory", "EmployeeID", emp, "SalaryDate", Hired.AddYears(1), "Salary", 8000000m);
            Open("SalaryInformation", emp);
            Press("btnFWAdd");
            // Handle 0 is the 7000000 row made by Paid, the one that is deleted.
            Focus("grvSalaryHistory", 0);
            Assert.Contains("Do you want to delete the selected data?", Press("btnFWDelete", DialogResult.Yes));
            Save();
            Assert.Equal(new object[] { 8000000m }, Saved("tblSalaryHistory", emp).Column("Salary"));
        }

        [Fact]
        public void ResetAsksAndDiscardsTheChanges()
        {
            string emp = Paid("Salary Six");
            Open("SalaryInformation", emp);
            Press("btnFWAdd");
            // This screen asks its own question, and No keeps the added row.
            Assert.Contains("Do you want to discard the changes?", Press("btnFWReset", DialogResult.No));
            Assert.Equal(2, List().Rows.Count);
            // Yes drops the added row, leaving only the loaded one.
            Press("btnFWReset", DialogResult.Yes);
            Assert.Single(List().Rows);
            Assert.False(Dirty);
        }

        [Fact]
        public void PrintShowsTheLabourContractOfTheFocusedRow()
        {
            string emp = Paid("Salary Seven");
            Open("SalaryInformation", emp);
            Focus("grvSalaryHistory", 0);
            // The texts of the forms the print opens name the report file and pass the focused
            // row's key as @salaryhistoryid.
            string report = Call("btnPrintIns_Click", null, EventArgs.Empty);
            Assert.Contains("LabourContractNVVP_INS.rpt", report);
            Assert.Contains("@salaryhistoryid = " + history, report);
            // A new row, not yet saved, prints nothing.
            Press("btnFWAdd");
            Focus("grvSalaryHistory", 1);
            Assert.Equal("", Call("btnPrintIns_Click", null, EventArgs.Empty));
        }

        [Fact]
        public void AddNeedsAnEmployeeFirst()
        {
            Open("SalaryInformation", null);
            // Add with no employee loaded is refused with a message.
            Assert.Contains("Please choose an employee first.", Press("btnFWAdd"));
        }
    }

    public class WorkingHistoryTests : HRScreenTests
    {
        /// <summary>
        /// Fixed change date; the signed dates are three days earlier.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 6, 1);

        /// <summary>
        /// A department with a fresh code; returns its key.
        /// </summary>
        private static int Department(string name) => Insert("tblDepartment", "DepartmentCode", Unique(), "DepartmentName", name);

        private static int Position(string name) => Insert("tblPosition", "PositionName", name);

        /// <summary>
        /// Seeds a transfer or appointment row in the given table, with department and position
        /// defaulting to 0.
        /// </summary>
        private static int History(string table, string emp, string decision, int department = 0, int position = 0)
        {
            return Insert(table, "EmployeeID", emp, "DecisionNo", decision, "DepartmentID", department, "PositionID", position, "ChangedDate", Day, "SignedDate", Day.AddDays(-3));
        }

        /// <summary>
        /// The screen's transfer list, whose decision column is DecissionNo where the database
        /// column is DecisionNo.
        /// </summary>
        private DataTable Transfers() => F<DataTable>("dtTranfer");

        [Fact]
        public void TypingAnIDListsTransfersAndAppointments()
        {
            int dep = Department("Sales " + Unique()), pos = Position("Lead " + Unique());
            string emp = Employee("History One", Day);
            int transfer = History("tblTransferHistory", emp, "T-1", dep, pos), appointment = History("tblPositionHistory", emp, "A-1", dep, pos);
            Open("WorkingHistory", emp);
            // Each list holds the one row seeded into its table, under its own key column.
            DataRow t = Transfers().Only(), a = F<DataTable>("dtAppointed").Only();
            Assert.Equal(new object[] { transfer, "T-1", dep, pos, Day }, t.Of("DesHistoryID", "DecissionNo", "DepartmentID", "PositionID", "ChangedDate"));
            Assert.Equal(new object[] { appointment, "A-1", Day.AddDays(-3) }, a.Of("PosHistoryID", "DecissionNo", "SignedDate"));
            // The grid's department lookup lists the new department.
            Assert.Single(((DataTable)F<RepositoryItemLookUpEdit>("rpeDepartment").DataSource).Select("DepartmentID = " + dep));
        }

        [Fact]
        public void AddedAndEditedTransfersAndAppointmentsAreSaved()
        {
            int dep = Department("Plant " + Unique()), pos = Position("Head " + Unique());
            string emp = Employee("History Two", Day);
            int transfer = History("tblTransferHistory", emp, "T-1");
            Open("WorkingHistory", emp);
            Press("btnAddTransfer");
            Press("btnAddAppointed");
            // The added transfer row is expected to get the key one past the saved row's, compared
            // as a long.
            Assert.Equal(transfer + 1L, Convert.ToInt64(Transfers().Rows[1]["DesHistoryID"]));
            GridView transfers = F<GridView>("grvTransfer"), appointments = F<GridView>("grvAppointed");
            // The grid cells are edited directly: the loaded transfer's decision, the new
            // transfer's decision, department and date, and the new appointment's decision and
            // position.
            transfers.SetRowCellValue(0, "DecissionNo", "T-1b");
            transfers.SetRowCellValue(1, "DecissionNo", "T-2");
            transfers.SetRowCellValue(1, "DepartmentID", dep);
            transfers.SetRowCellValue(1, "ChangedDate", Day.AddMonths(1));
            appointments.SetRowCellValue(0, "DecissionNo", "A-2");
            appointments.SetRowCellValue(0, "PositionID", pos);
            Save();
            DataTable t = Saved("tblTransferHistory", emp), a = Saved("tblPositionHistory", emp);
            Assert.Equal(new object[] { "T-1b", "T-2" }, t.Column("DecisionNo"));
            Assert.Equal(new object[] { dep, Day.AddMonths(1) }, t.Rows[1].Of("DepartmentID", "ChangedDate"));
            Assert.Equal(new object[] { "A-2", pos }, a.Rows[0].Of("DecisionNo", "PositionID"));
            // After saving, the list holds the two transfers.
            Assert.Equal(2, Transfers().Rows.Count);
        }

        [Fact]
        public void TheDelKeyAsksAndSaveDeletesTheSelectedRows()
        {
            string emp = Employee("History Three", Day);
            History("tblTransferHistory", emp, "Keep");
            History("tblTransferHistory", emp, "Drop");
            History("tblPositionHistory", emp, "Drop");
            Open("WorkingHistory", emp);
            // The Delete key is sent to the grids' KeyUp handlers, which ask before they mark the
            // selected rows.
            KeyEventArgs del = new KeyEventArgs(Keys.Delete);
            Focus("grvTransfer", 1);
            // No keeps both transfers.
            Call("grdTranfer_KeyUp", null, del, f => f.DialogResult = DialogResult.No);
            Assert.Equal(2, Transfers().Column("DecissionNo").Length);
            Assert.Contains("Do you want to delete the selected data?", Call("grdTranfer_KeyUp", null, del, f => f.DialogResult = DialogResult.Yes));
            Focus("grvAppointed", 0);
            Call("grdAppointed_KeyUp", null, del, f => f.DialogResult = DialogResult.Yes);
            Press("btnFWSave");
            Assert.Equal(new object[] { "Keep" }, Saved("tblTransferHistory", emp).Column("DecisionNo"));
            // The one appointment was deleted as well.
            Assert.Empty(Saved("tblPositionHistory", emp).Rows);
        }

        [Fact]
        public void ResetAsksAndDropsTheChangesOfBothTables()
        {
            Open("WorkingHistory", Employee("History Four", Day));
            Press("btnAddTransfer");
            Press("btnAddAppointed");
            // Cancel keeps the added transfer.
            Press("btnFWReset", DialogResult.Cancel);
            Assert.Single(Transfers().Rows);
            Assert.Contains("The changes will be lost. Continue?", Press("btnFWReset"));
            // The employee had no history, so reset leaves both lists empty.
            Assert.Empty(Transfers().Rows);
            Assert.Empty(F<DataTable>("dtAppointed").Rows);
        }

        [Fact]
        public void PrintWritesTheTransferDecisionOfTheSelectedRow()
        {
            string dep = "Finance " + Unique(), pos = "Chief " + Unique();
            string emp = Employee("History Five", Day);
            History("tblTransferHistory", emp, "T-9", Department(dep), Position(pos));
            Open("WorkingHistory", emp);
            Focus("grvTransfer", 0);
            // The print button writes the decision through the same kind of save dialog that
            // Export handles.
            List<string> sheet = Export("btnPrint");
            Assert.Equal("DecissionNo|SignedDate|EmployeeID|FullName|DepartmentName|PositionName|ChangedDate", sheet[0]);
            // Dates come out as day/month/year: SignedDate 29/05/2024 is Day less three days, and
            // ChangedDate 01/06/2024 is Day.
            Assert.Equal("T-9|29/05/2024|" + emp + "|History Five|" + dep + "|" + pos + "|01/06/2024", sheet[1]);
        }

        [Fact]
        public void PrintingAnAppointmentNeedsTheChangesSavedFirst()
        {
            string dep = "Legal " + Unique(), pos = "Officer " + Unique();
            string emp = Employee("History Six", Day);
            History("tblPositionHistory", emp, "A-9", Department(dep), Position(pos));
            Open("WorkingHistory", emp);
            F<GridView>("grvAppointed").SetRowCellValue(0, "DecissionNo", "A-10");
            // An unsaved edit blocks printing.
            Assert.Contains("Please save the data first.", Press("btnPrint2"));
            Press("btnFWSave");
            // After saving, the focused appointment prints with the edited decision A-10.
            Focus("grvAppointed", 0);
            List<string> sheet = Export("btnPrint2");
            // In this sheet the position column comes before the department column.
            Assert.Equal("DecissionNo|SignedDate|EmployeeID|FullName|PositionName|DepartmentName|ChangedDate", sheet[0]);
            Assert.Equal("A-10|29/05/2024|" + emp + "|History Six|" + pos + "|" + dep + "|01/06/2024", sheet[1]);
        }
    }

    public class EducationStatisticTests : HRScreenTests
    {
        /// <summary>A new department with a male doctor aged 25, a woman graduate aged 45, one of unknown
        /// sex, education and age, and one who has left (not counted).</summary>
        private static string Staff()
        {
            // A department of its own, so that its statistics row covers only these four
            // employees.
            string name = "Stat " + Unique();
            int dep = Insert("tblDepartment", "DepartmentCode", Unique(), "DepartmentName", name);
            DateTime today = DateTime.Today;
            // All four are hired today; Stat C gets no personal row, so its sex, education and age
            // are unknown.
            string a = Employee("Stat A", today, dep), b = Employee("Stat B", today, dep), left = Employee("Stat D", today, dep);
            Employee("Stat C", today, dep);
            // Stat D is terminated today, which keeps it out of the counts.
            TestSupport.Db.exec("update tblEmployee set TerminateDate = @Day where EmployeeID = @ID", "@Day", today, "@ID", left);
            Insert("tblEmployeePersonal", "EmployeeID", a, "Sex", true, "BirthDay", today.AddYears(-25), "EducationLevelID", 1);
            Insert("tblEmployeePersonal", "EmployeeID", b, "Sex", false, "BirthDay", today.AddYears(-45), "EducationLevelID", 3);
            Insert("tblEmployeePersonal", "EmployeeID", left, "Sex", true, "BirthDay", today.AddYears(-70), "EducationLevelID", 2);
            return name;
        }

        /// <summary>
        /// Finds the department's row in the grid's data source and returns each named column times
        /// 100 as an int, so a count of 3 becomes 300 and a share of 0.3333 becomes 33.
        /// </summary>
        private int[] Counts(string grid, string department, params string[] columns)
        {
            // The department name is Stat plus hex digits, so it needs no quoting inside the
            // Select filter.
            DataRow row = ((DataTable)F<GridControl>(grid).DataSource).Select("DepartmentName = '" + department + "'").Single();
            return columns.Select(c => Convert.ToInt32(Convert.ToDecimal(row[c]) * 100)).ToArray();
        }

        [Fact]
        public void OpenShowsTheHeadCountByEducation()
        {
            string dep = Staff();
            Open("EducationStatistic", null);
            // The education grid is the one shown when the screen opens.
            Assert.True(F<GridControl>("grdAdjList").Visible);
            // Three employees are counted, one male, one female and one unknown; there is one
            // doctor and one university graduate, each a third of the total.
            Assert.Equal(new[] { 300, 100, 100, 100, 100, 33, 0, 100, 33 }, Counts("grdAdjList", dep,
                "TotalEmp", "Male", "Female", "Unknow", "Doctor", "DoctorPer", "Master", "University", "UniversityPer"));
        }

        [Fact]
        public void ChoosingAgeShowsTheHeadCountByAgeGroup()
        {
            string dep = Staff();
            Open("EducationStatistic", null);
            // Setting the type to 1 shows the age grid and hides the education one.
            F<LookUpEdit>("cbxStatisticType").EditValue = 1;
            Assert.Equal(new[] { true, false }, new[] { F<GridControl>("grdStatisticAge").Visible, F<GridControl>("grdAdjList").Visible });
            // A cleared type keeps the grid shown.
            F<LookUpEdit>("cbxStatisticType").EditValue = null;
            Assert.True(F<GridControl>("grdStatisticAge").Visible);
            // Stat A, at 25, falls in 18-30 and Stat B, at 45, in 41-50, each a third of the
            // total; Stat D, aged 70, is not counted, so Over60 stays 0.
            Assert.Equal(new[] { 300, 0, 100, 0, 100, 33, 0, 0 }, Counts("grdStatisticAge", dep,
                "TotalEmp", "Under18", "From18_30", "From31_40", "From41_50", "From41_50Per", "From51_60", "Over60"));
        }

        [Fact]
        public void ExportWritesTheGridShown()
        {
            string dep = Staff();
            Open("EducationStatistic", null);
            F<LookUpEdit>("cbxStatisticType").EditValue = 1;
            List<string> sheet = Export();
            Assert.Contains("Under 18|Under 18 (%)|18 - 30", sheet[0]);
            // The age grid's row for this department, its cells joined by |, with an empty second
            // cell.
            Assert.Equal(dep + "||3|1|1|0|0|1|0.3333|0|0|1|0.3333|0|0|0|0|1", sheet.Single(r => r.StartsWith(dep + "|")));
        }
    }

    public class HumanResourceMenuTests
    {
        [Fact]
        public void TheMainMenuOpensEachScreenUnderItsCaption()
        {
            // The main window, built with an admin login as in the SI 3A menu test.
            TALTETRA.Component.MainFrame.MainForm main = new TALTETRA.Component.MainFrame.MainForm(TestSupport.Db,
                new TALTETRA.Component.MainFrame.LoginForm { UserID = 1, UserName = "admin" }, 63L);
            main.Show();
            try
            {
                ToolStripMenuItem part = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Human resource");
                // Every item of the Human resource menu is clicked, and each click opens one
                // screen.
                foreach (ToolStripItem item in part.DropDownItems) item.PerformClick();
                // EducationStatistic keeps its own title: it takes no SetData.
                Assert.Equal(new[] { "Health", "Health insurance", "Internal training", "Salary information", "Working history" },
                    main.MdiChildren.Take(5).Select(f => f.Text));
                // Six screens are open as MDI children, in menu order.
                Assert.Equal(new[] { "Health", "InsuranceInfo", "Internaltraining", "SalaryInformation", "WorkingHistory", "EducationStatistic" },
                    main.MdiChildren.Select(f => f.GetType().Name));
            }
            finally { TestSupport.Answer(() => main.Close(), DialogResult.OK); }
        }
    }
}

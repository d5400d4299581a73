/*
 * UI tests for the Recruitment screens. Each test seeds rows directly into the database through
 * TestSupport.Db, opens a screen by name with a parameter, and drives its editors and framework
 * buttons. It then checks the caption, the editors, the screen's private tables or the rows read
 * back from the database. RecruitmentScreenTests keeps the open form in one field: Open sets it
 * and Dispose closes it. A test that opens a screen twice must therefore close the first itself.
 * Seeded codes come from Unique, so tests sharing the database do not collide on keys.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using TALTETRA.Component.Framework;
using TALTETRA.Component.MainFrame;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>What the Recruitment screens' tests share: their data, and the screen under test (opened
    /// from the menu, with its caption) with its editors and buttons.</summary>
    public abstract class RecruitmentScreenTests : IDisposable
    {
        /// <summary>
        /// Open overwrites this without closing the previous form, which is why the first candidate
        /// test calls Dispose before opening the screen again.
        /// </summary>
        protected Form form;

        /// <summary>
        /// Gives "R" followed by the first 9 hex digits of a new GUID, 10 characters in all, used
        /// as a fresh code or ID in each test.
        /// </summary>
        protected static string Unique() => "R" + Guid.NewGuid().ToString("N").Substring(0, 9);

        /// <summary>Inserts a row of "Column", value pairs; gives back its AUTO_INCREMENT key.</summary>
        protected static int Insert(string table, params object[] pairs)
        {
            // The column names are the even positions of pairs. For ("A", 1, "B", 2) this runs
            // "insert into T (A, B) values (@A, @B)" with the parameters "@A", 1, "@B", 2, because
            // only the names get the @ prefix.
            object[] names = pairs.Where((x, i) => i % 2 == 0).ToArray();
            TestSupport.Db.exec("insert into " + table + " (" + string.Join(", ", names) + ") values (@" + string.Join(", @", names) + ")",
                pairs.Select((x, i) => i % 2 == 0 ? "@" + x : x).ToArray());
            // LAST_INSERT_ID belongs to the connection, so it gives the generated key of the
            // insert just run; the helpers for tables keyed by a string code ignore this result.
            return Convert.ToInt32(TestSupport.Db.execReturnDataTable("select LAST_INSERT_ID()").Rows[0][0]);
        }

        /// <summary>
        /// SingleOrDefault gives null when no row has the key, which the delete test relies on, and
        /// throws when more than one does.
        /// </summary>
        protected static DataRow Saved(string table, string key, string id) =>
            TestSupport.Db.execReturnDataTable("select * from " + table + " where " + key + " = @ID", "@ID", id).Rows.Cast<DataRow>().SingleOrDefault();

        protected void Open(string screen, object param)
        {
            form = TestSupport.Open<Form>("TALTETRA.Recruitment", screen, param);
        }

        public void Dispose()
        {
            // The close runs under TestSupport.Answer with OK, so any dialog the close raises gets
            // OK as its answer.
            if (form != null) TestSupport.Answer(() => form.Close(), DialogResult.OK);
        }

        protected T F<T>(string name) => TestSupport.Field<T>(form, name);

        /// <summary>Sets an editor as the user does, and leaves it (its value goes into the bound row).</summary>
        protected void Enter(string name, object value)
        {
            // Binding.WriteValue pushes the new EditValue through every binding into the bound row
            // at once, without waiting for the editor to lose focus or validate.
            BaseEdit editor = F<BaseEdit>(name);
            editor.EditValue = value;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        /// <summary>
        /// Joins with "|" what TestSupport.Answer gives back for the click, so a single
        /// Assert.Contains can look for a message among everything the click showed.
        /// </summary>
        protected string Press(string button, DialogResult answer = DialogResult.OK) =>
            string.Join("|", TestSupport.Answer(() => F<Button>(button).PerformClick(), answer));

        /// <summary>
        /// Works only for screens derived from CCommonForm; the cast throws for any other form.
        /// </summary>
        protected bool Dirty => ((CCommonForm)form).DirtyData;
    }

    /// <summary>
    /// Tests of the CandidateInfor screen, opened either empty under Title or on a candidate given
    /// as ID and display name.
    /// </summary>
    public class CandidateInforTests : RecruitmentScreenTests
    {
        private const string Title = "Candidate information";

        /// <summary>
        /// Seeds a candidate with fixed values that the tests check later: first name An, last name
        /// Nguyen, Sex false, Ethnic Tay and a fixed birthday. Tests that need no real department
        /// pass 0 as dept.
        /// </summary>
        private static string Candidate(int dept)
        {
            string id = Unique();
            Insert("tblHR_Candidate", "CandidateID", id, "LastName", "Nguyen", "FirstName", "An", "Sex", false,
                "Birthday", new DateTime(1990, 5, 6), "DepartmentID", dept, "Ethnic", "Tay");
            return id;
        }

        /// <summary>
        /// Mimics typing a code and tabbing out: the ID box is made active, filled, and then focus
        /// moves to txtNote, so the screen reacts to the code as it does on leaving the box.
        /// </summary>
        private void Type(string id)
        {
            TextEdit box = F<TextEdit>("txtCandidateID");
            form.ActiveControl = box;
            box.Text = id;
            form.ActiveControl = F<Control>("txtNote");
        }

        [Fact]
        public void OpenedOnACandidateItShowsItsRecordUnderItsTitle()
        {
            int dept = Insert("tblDepartment", "DepartmentCode", Unique(), "DepartmentName", "Recruiting");
            string id = Candidate(dept);
            // With only a caption as the parameter, the screen opens empty under that caption.
            Open("CandidateInfor", Title);
            Assert.Equal(Title, form.Text);
            Assert.Equal("", F<TextEdit>("txtFirstName").Text);
            Dispose();

            // A string array of ID and display name loads that candidate and extends the caption
            // to "Title : id - name".
            Open("CandidateInfor", new[] { id, "An Nguyen" });
            Assert.Equal(Title + " : " + id + " - An Nguyen", form.Text);
            Assert.Equal("An", F<TextEdit>("txtFirstName").Text);
            Assert.Equal("Tay", F<TextEdit>("txtEthnic").Text);
            Assert.Equal(dept, F<LookUpEdit>("cbxDepartment").EditValue);
            Assert.Equal(false, F<RadioGroup>("radSex").EditValue);
            Assert.Equal(new DateTime(1990, 5, 6), F<DateEdit>("dtpBirthday").EditValue);
        }

        [Fact]
        public void AnUnknownCodeStartsANewCandidateThatSaveStores()
        {
            int dept = Insert("tblDepartment", "DepartmentCode", Unique(), "DepartmentName", "Recruiting");
            int status = Insert("tblCandidateStatus", "CandidateStatusName", "Waiting");
            string id = Unique();
            Open("CandidateInfor", Title);
            // A code of only spaces loads nothing, so the screen's dtCandidate table stays null.
            Type("  ");
            Assert.Null(F<DataTable>("dtCandidate"));
            // An unknown code starts a new record with the defaults Kinh for Ethnic and true for
            // Sex; the saved row then keeps these defaults.
            Type(id);
            Assert.Equal("Kinh", F<TextEdit>("txtEthnic").Text);
            Assert.Equal(true, F<RadioGroup>("radSex").EditValue);
            Enter("txtLastname", "Tran");
            Enter("txtFirstName", "Binh");
            Enter("cbxDepartment", dept);
            Enter("cbxCandidateStatus", status);
            Enter("dtpSubmitdate", new DateTime(2024, 3, 4));
            Enter("txtExperience", "Five years");
            Assert.Contains("The data has been saved.", Press("btnFWSave"));

            // The saved row must hold what was entered plus the two defaults, in the column order
            // of the expected array.
            DataRow row = Saved("tblHR_Candidate", "CandidateID", id);
            Assert.Equal(new object[] { "Tran", "Binh", "Kinh", true, dept, status, new DateTime(2024, 3, 4), "Five years" },
                new[] { row["LastName"], row["FirstName"], row["Ethnic"], row["Sex"], row["DepartmentID"], row["CandidateStatusID"], row["SubmitDate"], row["Experience"] });
        }

        [Fact]
        public void EditingALoadedCandidateAndSavingUpdatesIt()
        {
            string id = Candidate(0);
            Open("CandidateInfor", new[] { id, "An" });
            Enter("txtFirstName", "Anh");
            Enter("txtMainSubject", "Accounting");
            Assert.Contains("The data has been saved.", Press("btnFWSave"));
            DataRow row = Saved("tblHR_Candidate", "CandidateID", id);
            // txtMainSubject is stored in the Education column, while fields left alone (LastName,
            // Sex) keep their seeded values.
            Assert.Equal(new object[] { "Nguyen", "Anh", "Accounting", false }, new[] { row["LastName"], row["FirstName"], row["Education"], row["Sex"] });
        }

        [Fact]
        public void F3PicksACandidateFromTheCandidateList()
        {
            string id = Candidate(0);
            Open("CandidateInfor", Title);
            TextEdit box = F<TextEdit>("txtCandidateID");
            form.ActiveControl = box;
            // The private F3 handler is called directly. The callback receives the picker form it
            // opens, makes the row whose first cell is the seeded ID current, and clicks OK, which
            // puts the ID into the box.
            TestSupport.Answer(() => TestSupport.Call(form, "txtCandidateID_KeyUp", box, new KeyEventArgs(Keys.F3)), picker =>
            {
                DataGridView grid = TestSupport.Field<DataGridView>(picker, "grdData");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id).Cells[0];
                TestSupport.Field<Button>(picker, "btnOK").PerformClick();
            });
            Assert.Equal(id, box.Text);
            form.ActiveControl = F<Control>("txtNote");   // the Tab it sends (Xvfb has no keyboard focus to take it)
            Assert.Equal("An", F<TextEdit>("txtFirstName").Text);
        }

        [Fact]
        public void APhotoChosenFromAFileIsSaved()
        {
            string id = Candidate(0);
            // A 4x3 bitmap in the temp folder, named after the unique ID, is the photo to load.
            string file = Path.Combine(Path.GetTempPath(), id + ".bmp");
            using (Bitmap bmp = new Bitmap(4, 3)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
            Open("CandidateInfor", new[] { id, "An" });
            // The callback receives the file dialog. Every editable combo box gets the file path,
            // and the button that reads Open once its & mnemonic is removed confirms the choice.
            TestSupport.Answer(() => TestSupport.Call(form, "imgEmployeeImage_Click", null, EventArgs.Empty), dialog =>
            {
                foreach (ComboBox c in All(dialog).OfType<ComboBox>().Where(c => c.DropDownStyle != ComboBoxStyle.DropDownList)) c.Text = file;
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
            Assert.Contains("The data has been saved.", Press("btnFWSave"));
            // The Photo column comes back as a byte array; decoding it and finding a 4x3 image
            // shows that the chosen file was stored.
            using (Image photo = Image.FromStream(new MemoryStream((byte[])Saved("tblHR_Candidate", "CandidateID", id)["Photo"])))
                Assert.Equal(new Size(4, 3), photo.Size);
            // Runs only when the assertions above pass, so a failing run leaves the bitmap in the
            // temp folder.
            File.Delete(file);
        }

        /// <summary>
        /// Yields every descendant of control depth first, each control before its own children.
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
        public void ResetAsksAndThenDropsTheChanges()
        {
            string id = Candidate(0);
            Open("CandidateInfor", new[] { id, "An" });
            Enter("txtFirstName", "Changed");
            // Cancel on the question keeps the edit. Pressing Reset again with the default OK
            // reloads the stored record and clears DirtyData.
            Assert.Contains("The changes will be lost", Press("btnFWReset", DialogResult.Cancel));
            Assert.Equal("Changed", F<TextEdit>("txtFirstName").Text);
            Press("btnFWReset");
            Assert.Equal("An", F<TextEdit>("txtFirstName").Text);
            Assert.False(Dirty);
        }
    }

    /// <summary>
    /// Tests of the RecruitmentTerm screen, where a grid of requests drives the editors.
    /// </summary>
    public class RecruitmentTermTests : RecruitmentScreenTests
    {
        /// <summary>
        /// Seeds a request with Quantity 2, Salary 1000 and Sex 1; the edit test expects an
        /// untouched request to keep exactly these values.
        /// </summary>
        private static string Request(string name, int dept, DateTime date)
        {
            string id = Unique();
            Insert("tblHR_Recruitment", "RecruitmentID", id, "RecruitmentName", name, "DepartmentID", dept, "Quantity", 2,
                "Salary", 1000m, "Sex", 1, "RequestDate", date);
            return id;
        }

        /// <summary>
        /// Read from the screen anew on each use, so it follows the table the screen currently
        /// holds.
        /// </summary>
        private DataTable List => F<DataTable>("dtRecruitmentList");

        /// <summary>
        /// Finds the handle by scanning the grid's rows for the ID (First throws when the ID is not
        /// shown). It then focuses that row and makes it the only selected one; the tests expect
        /// the editors to follow it.
        /// </summary>
        private void Choose(string id)
        {
            GridView grid = F<GridView>("grvRecruitmentList");
            int handle = Enumerable.Range(0, grid.RowCount).First(h => grid.GetDataRow(h)["RecruitmentID"].ToString() == id);
            grid.FocusedRowHandle = handle;
            grid.ClearSelection();
            grid.SelectRow(handle);
        }

        [Fact]
        public void TheListShowsTheRequestsAndTheChosenOneInTheEditors()
        {
            int dept = Insert("tblDepartment", "DepartmentCode", Unique(), "DepartmentName", "Sales");
            string a = Request("Sellers", dept, new DateTime(2024, 1, 2));
            string b = Request("Drivers", dept, new DateTime(2024, 2, 3));
            Open("RecruitmentTerm", "Recruitment terms");
            Assert.Equal("Recruitment terms", form.Text);
            // Request seeds only DepartmentID, so the DepartmentName in the list comes from the
            // department row with that ID.
            Assert.Equal("Sales", List.Select("RecruitmentID = '" + a + "'")[0]["DepartmentName"]);
            GridView grid = F<GridView>("grvRecruitmentList");
            // Before any row is chosen, cbxSex already shows the Sex of the focused row.
            Assert.Equal(grid.GetDataRow(grid.FocusedRowHandle)["Sex"], F<LookUpEdit>("cbxSex").EditValue);
            Choose(b);
            Assert.Equal(b, F<TextEdit>("txtRecruitmentTermID").Text);
            Assert.Equal("Drivers", F<TextEdit>("txtRecruitmentName").Text);
            Assert.Equal(dept, F<LookUpEdit>("cbxDepartment").EditValue);
            Assert.Equal(new DateTime(2024, 2, 3), F<DateEdit>("dtpRequestDate").EditValue);
            Choose(a);
            Assert.Equal("Sellers", F<TextEdit>("txtRecruitmentName").Text);
        }

        [Fact]
        public void AddedRequestIsSavedWithWhatTheEditorsHold()
        {
            int dept = Insert("tblDepartment", "DepartmentCode", Unique(), "DepartmentName", "Sales");
            int status = Insert("tblRecruitmentStatus", "RecruitmentStatusName", "Open");
            string id = Unique();
            Open("RecruitmentTerm", "Recruitment terms");
            // Add is pressed twice so the two generated IDs can be compared; the typed ID then
            // replaces the second one.
            Press("btnFWAdd");
            string first = F<TextEdit>("txtRecruitmentTermID").Text;
            Press("btnFWAdd");
            // Each added request starts with an ID of its own, from the date and time.
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), first);
            Assert.NotEqual(first, F<TextEdit>("txtRecruitmentTermID").Text);
            Enter("txtRecruitmentTermID", id);
            Enter("txtRecruitmentName", "Cashiers");
            Enter("cbxDepartment", dept);
            Enter("cbxStatus", status);
            Enter("cbxSex", 2);
            Enter("txtSalary", 2500000m);
            // The editor takes a decimal, but the saved Quantity is compared as the int 4, like
            // Sex.
            Enter("txtQuantity", 4m);
            Enter("txtage", "20-30");
            Enter("dtpRequestDate", new DateTime(2024, 6, 7));
            Assert.Contains("The data has been saved.", Press("btnFWSave"));

            DataRow row = Saved("tblHR_Recruitment", "RecruitmentID", id);
            Assert.Equal(new object[] { "Cashiers", dept, status, 2, 2500000m, 4, "20-30", new DateTime(2024, 6, 7) },
                new[] { row["RecruitmentName"], row["DepartmentID"], row["RecruitmentStatusID"], row["Sex"], row["Salary"], row["Quantity"], row["Age"], row["RequestDate"] });
            // After saving, the list holds the new request with its department name filled in.
            Assert.Equal("Sales", List.Select("RecruitmentID = '" + id + "'")[0]["DepartmentName"]);
        }

        [Fact]
        public void AnEditedRequestIsSavedAndTheOthersKeepTheirValues()
        {
            int dept = Insert("tblDepartment", "DepartmentCode", Unique(), "DepartmentName", "Sales");
            string a = Request("Sellers", dept, new DateTime(2024, 1, 2));
            string b = Request("Drivers", dept, new DateTime(2024, 2, 3));
            Open("RecruitmentTerm", "Recruitment terms");
            Choose(b);
            Enter("txtRecruitmentName", "Truck drivers");
            Enter("txtQuantity", 7m);
            Assert.Contains("The data has been saved.", Press("btnFWSave"));
            Assert.Equal(new object[] { "Truck drivers", 7, dept }, new[] { Saved("tblHR_Recruitment", "RecruitmentID", b)["RecruitmentName"], Saved("tblHR_Recruitment", "RecruitmentID", b)["Quantity"], Saved("tblHR_Recruitment", "RecruitmentID", b)["DepartmentID"] });
            DataRow other = Saved("tblHR_Recruitment", "RecruitmentID", a);
            // The request that was not chosen keeps every value Request seeded.
            Assert.Equal(new object[] { "Sellers", 2, dept, 1 }, new[] { other["RecruitmentName"], other["Quantity"], other["DepartmentID"], other["Sex"] });
        }

        [Fact]
        public void DeleteAsksThenSaveDeletesTheSelectedRequest()
        {
            string a = Request("Sellers", 0, new DateTime(2024, 1, 2));
            string b = Request("Drivers", 0, new DateTime(2024, 2, 3));
            Open("RecruitmentTerm", "Recruitment terms");
            Choose(a);
            // No keeps the row. Yes removes it only from the screen's list; the database row goes
            // only when Save runs.
            Assert.Contains("Do you want to delete", Press("btnFWDelete", DialogResult.No));
            Assert.Single(List.Select("RecruitmentID = '" + a + "'"));
            Press("btnFWDelete", DialogResult.Yes);
            Assert.Empty(List.Select("RecruitmentID = '" + a + "'"));
            Assert.Contains("The data has been saved.", Press("btnFWSave"));
            Assert.Null(Saved("tblHR_Recruitment", "RecruitmentID", a));
            Assert.NotNull(Saved("tblHR_Recruitment", "RecruitmentID", b));
        }

        [Fact]
        public void AfterEveryRequestIsDeletedTheGridShowsWhatAddAdds()
        {
            // Empties the table first, so the request seeded next is the only one and deleting it
            // leaves the list with no rows.
            TestSupport.Db.exec("delete from tblHR_Recruitment");
            string a = Request("Sellers", 0, new DateTime(2024, 1, 2));
            Open("RecruitmentTerm", "Recruitment terms");
            Choose(a);
            Press("btnFWDelete", DialogResult.Yes);
            Assert.Contains("The data has been saved.", Press("btnFWSave"));
            // With the list emptied and saved, Add must still bind the grid to the current
            // dtRecruitmentList and show exactly the one new row.
            Press("btnFWAdd");
            Assert.Same(List, F<DevExpress.XtraGrid.GridControl>("grdRecruitmentList").DataSource);
            Assert.Equal(1, F<GridView>("grvRecruitmentList").RowCount);
        }

        [Fact]
        public void ResetAsksAndThenDropsTheChanges()
        {
            string a = Request("Sellers", 0, new DateTime(2024, 1, 2));
            Open("RecruitmentTerm", "Recruitment terms");
            Choose(a);
            Enter("txtRecruitmentName", "Changed");
            Assert.Contains("The changes will be lost", Press("btnFWReset", DialogResult.Cancel));
            Assert.Equal("Changed", F<TextEdit>("txtRecruitmentName").Text);
            Press("btnFWReset");
            Assert.Equal("Sellers", List.Select("RecruitmentID = '" + a + "'")[0]["RecruitmentName"]);
            Assert.False(Dirty);
        }
    }

    /// <summary>
    /// Drives the real main window and its menu, rather than opening screens through
    /// RecruitmentScreenTests.
    /// </summary>
    public class RecruitmentMenuTests
    {
        [Fact]
        public void TheRecruitmentMenuOpensEachScreenUnderItsTitle()
        {
            // A MainForm for user 1, named admin, on the test database; the Recruitment menu is
            // read from its MainMenuStrip.
            MainForm main = new MainForm(TestSupport.Db, new LoginForm { DBEngine = TestSupport.Db, UserID = 1, UserName = "admin" }, 63L);
            main.Show();
            // The finally block closes the main form with OK as the answer to its dialogs, even
            // when an assertion fails.
            try
            {
                ToolStripMenuItem part = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Recruitment");
                // Pairs of a menu caption and the class name of the MDI child it must open; the
                // child's caption must equal that menu text.
                foreach (string[] screen in new[] { new[] { "Candidate information", "CandidateInfor" }, new[] { "Interview result", "InterviewResult" }, new[] { "Recruitment terms", "RecruitmentTerm" } })
                {
                    part.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == screen[0]).PerformClick();
                    Assert.Equal(screen[1], main.ActiveMdiChild.GetType().Name);
                    Assert.Equal(screen[0], main.ActiveMdiChild.Text);
                }
            }
            finally { TestSupport.Answer(() => main.Close(), DialogResult.OK); }
        }
    }
}

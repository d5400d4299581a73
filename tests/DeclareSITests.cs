/*
 * Drives the SI 3A approval screen against the database behind TestSupport.Db, checking what it
 * lists, saves, deletes, resets, processes and completes. Each test empties the declaration and
 * summary tables with Clear, seeds rows through Declare and Summary, and then opens the screen,
 * either from the main menu or through Open. It then works the grid, editors and buttons through
 * private fields reached by name, and reads results back from the screen's tables or from the
 * database through Form and LastSummary. Message boxes are answered through Click, which hands
 * back their texts for the asserts. Employee rows are kept apart from other runs by the Tag
 * prefix, which is built once per class.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using TALTETRA.Component.Framework;
using TALTETRA.Component.MainFrame;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>
    /// The tests share the two tables and leave their rows behind, so each test relies on Clear at
    /// its start rather than on cleanup afterwards.
    /// </summary>
    public class SI3AApprovalTests
    {
        /// <summary>
        /// Per-run prefix for employee IDs and names: the tick count modulo 100000000 has up to
        /// eight digits, so Declare("Open1", ...) makes an ID such as S12345678Open1 and a name
        /// such as Open1 S12345678; being static, it is computed once for every test of the class.
        /// </summary>
        private static readonly string Tag = "S" + DateTime.Now.Ticks % 100000000;
        /// <summary>
        /// First day of the current month at midnight; the tests date their declarations here, or a
        /// month earlier with Month.AddMonths(-1).
        /// </summary>
        private static readonly DateTime Month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

        // The open period and its summaries are the company's, so each test starts from an empty one.
        private static void Clear()
        {
            TestSupport.Db.exec("DELETE FROM tblSI3AForm");
            TestSupport.Db.exec("DELETE FROM tblSISummary");
        }

        /// <summary>
        /// Inserts a fresh employee and one 3A declaration for it, and returns the declaration's
        /// key. A zero old salary makes the kind Increase and anything else Decrease, so
        /// Declare("x", 1000000, 0, ...) stores a Decrease from 1000000 to 0. The paid rate is
        /// always 8, which the Process and Complete expectations are built on.
        /// </summary>
        private static int Declare(string name, decimal oldSalary, decimal newSalary, DateTime from, bool confirmed)
        {
            // The employee's key is Tag plus the name, so each test uses names of its own; the
            // hire date is fixed well before any declaration.
            TestSupport.Db.exec("INSERT INTO tblEmployee (EmployeeID, FullName, HireDate) VALUES (@ID, @Name, @Hire)",
                "@ID", Tag + name, "@Name", name + " " + Tag, "@Hire", new DateTime(2020, 1, 1));
            TestSupport.Db.exec("INSERT INTO tblSI3AForm (EmployeeID, SI3AKind, OldSalary, NewSalary, FromDate, PaidRate, IsConfirmed) " +
                "VALUES (@ID, @Kind, @Old, @New, @From, 8, @Confirmed)", "@ID", Tag + name, "@Kind", oldSalary == 0 ? "Increase" : "Decrease",
                "@Old", oldSalary, "@New", newSalary, "@From", from, "@Confirmed", confirmed);
            // The largest key is taken as the row just inserted, which holds while nothing else
            // inserts into tblSI3AForm at the same time.
            return Convert.ToInt32(TestSupport.Db.execReturnDataTable("SELECT MAX(SI3AFormID) FROM tblSI3AForm").Rows[0][0]);
        }

        /// <summary>
        /// Writes one period summary whose head count and salary total are the same for social,
        /// health and unemployment insurance, dated declareDate.
        /// </summary>
        private static void Summary(int num, decimal salary, DateTime declareDate)
        {
            TestSupport.Db.exec("INSERT INTO tblSISummary (DeclareDate, SI_Num_Current, SI_Sal_Current, HI_Num_Current, HI_Sal_Current, " +
                "UI_Num_Current, UI_Sal_Current) VALUES (@Date, @Num, @Sal, @Num, @Sal, @Num, @Sal)", "@Date", declareDate, "@Num", num, "@Sal", salary);
        }

        /// <summary>
        /// Reads one declaration back from the database; null tells a test the row is gone, as
        /// after a saved delete.
        /// </summary>
        private static DataRow Form(int id)
        {
            DataTable dt = TestSupport.Db.execReturnDataTable("SELECT * FROM tblSI3AForm WHERE SI3AFormID = @ID", "@ID", id);
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        /// <summary>
        /// Takes the summary with the highest key, the one written last; with no summary rows,
        /// Rows[0] throws IndexOutOfRangeException.
        /// </summary>
        private static DataRow LastSummary()
        {
            return TestSupport.Db.execReturnDataTable("SELECT * FROM tblSISummary ORDER BY SummarySI_ID DESC LIMIT 1").Rows[0];
        }

        private static CCommonForm Open()
        {
            return TestSupport.Open<CCommonForm>("TALTETRA.DeclareSI", "SI3AApproval", "SI 3A approval");
        }

        /// <summary>
        /// The screen's private members are reached by field name: the bound list, its grid view,
        /// and any editor's current value.
        /// </summary>
        private static DataTable List(Form form) { return TestSupport.Field<DataTable>(form, "dtSI3AList"); }
        private static GridView Grid(Form form) { return TestSupport.Field<GridView>(form, "grvSI3AList"); }
        private static object Value(Form form, string editor) { return TestSupport.Field<BaseEdit>(form, editor).EditValue; }

        /// <summary>
        /// Maps a declaration key to the grid's row handle by scanning the visible rows; First
        /// throws when the row is not shown, so a test fails as soon as the list has left it out.
        /// </summary>
        private static int Handle(Form form, int id)
        {
            GridView grid = Grid(form);
            return Enumerable.Range(0, grid.RowCount).First(h => Convert.ToInt32(grid.GetDataRow(h)["SI3AFormID"]) == id);
        }

        /// <summary>
        /// Clicks a screen button with its message boxes answered by the given result, and returns
        /// their texts so a test can check, for example, that exactly one message appeared.
        /// </summary>
        private static System.Collections.Generic.List<string> Click(Form form, string button, DialogResult answer)
        {
            return TestSupport.Answer(() => TestSupport.Field<SimpleButton>(form, button).PerformClick(), answer);
        }

        /// <summary>
        /// Closing answers any prompt on close with OK.
        /// </summary>
        private static void Close(Form form)
        {
            TestSupport.Answer(form.Close, DialogResult.OK);
        }

        [Fact]
        public void MenuOpensTheListOfTheOpenPeriodWithTheLastSummary()
        {
            Clear();
            Summary(90, 40000000, new DateTime(2000, 1, 1));
            Summary(100, 50000000, new DateTime(2000, 2, 1));
            int increase = Declare("Open1", 0, 3000000, Month, false);
            int decrease = Declare("Open2", 1000000, 0, Month, true);
            int done = Declare("Open3", 0, 2000000, Month, true);
            // A report date on the third declaration marks it as already reported, and the list
            // must leave it out.
            TestSupport.Db.exec("UPDATE tblSI3AForm SET ReportDate = @Date WHERE SI3AFormID = @ID", "@Date", new DateTime(2000, 2, 1), "@ID", done);

            // The main window is built with the test database and an admin login and then shown,
            // so that the screen is opened the way a user opens it, through the Social insurance
            // menu.
            MainForm main = new MainForm(TestSupport.Db, new LoginForm { UserID = 1, UserName = "admin" }, 63L);
            main.Show();
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(p => p.Text == "Social insurance").DropDownItems
                .OfType<ToolStripMenuItem>().First(i => i.Text == "SI 3A approval").PerformClick();
            CCommonForm form = (CCommonForm)main.ActiveMdiChild;
            Assert.Equal("SI 3A approval", form.Text);
            DataTable list = List(form);
            // Only the two unreported forms are listed, with the decrease before the increase even
            // though the increase was inserted first.
            Assert.Equal(new[] { decrease, increase }, list.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SI3AFormID"])).ToArray());
            Assert.Equal("Open1 " + Tag, list.Select("SI3AFormID = " + increase)[0]["FullName"]);
            Assert.Equal("Increase", list.Select("SI3AFormID = " + increase)[0]["SI3AKind"]);
            // The last-period editors show the February summary (100 people and 50000000), the row
            // with the highest key, not the January one.
            Assert.Equal(100, Convert.ToInt32(Value(form, "txtSI_Num_Last")));
            Assert.Equal(50000000m, Convert.ToDecimal(Value(form, "txtUI_Sal_Last")));
            // The report date starts at the current time; the test allows up to one minute between
            // the two readings.
            Assert.InRange((DateTime.Now - TestSupport.Field<DateEdit>(form, "dtpReportDate").DateTime).TotalMinutes, 0, 1);
            Assert.Equal("Confirm all", TestSupport.Field<SimpleButton>(form, "btnConfirmAll").Text);
            Assert.False(form.DirtyData);
            main.Close();
        }

        [Fact]
        public void SaveStoresCellEditsConfirmAllAndTheLastPeriod()
        {
            Clear();
            int id = Declare("Save1", 0, 3000000, Month, false);
            CCommonForm form = Open();
            // The cell edit, the last-period head count and Confirm all are three separate changes
            // that Save has to write.
            Grid(form).SetRowCellValue(Handle(form, id), "NewSalary", 3500000m);
            TextEdit last = TestSupport.Field<TextEdit>(form, "txtSI_Num_Last");
            last.EditValue = 120m;
            // WriteValue pushes the editor's value into its bound source at once, as leaving the
            // editor would.
            last.DataBindings[0].WriteValue();
            TestSupport.Field<SimpleButton>(form, "btnConfirmAll").PerformClick();
            Assert.True(form.DirtyData);

            Assert.Contains("The data has been saved.", Click(form, "btnFWSave", DialogResult.OK).Single());
            DataRow saved = Form(id);
            Assert.Equal(3500000m, saved["NewSalary"]);
            Assert.Equal(true, saved["IsConfirmed"]);
            // No summary existed after Clear, so the summary read here is the one Save wrote,
            // carrying the typed head count of 120.
            Assert.Equal(120, LastSummary()["SI_Num_Current"]);
            Assert.False(form.DirtyData);
            // The list in memory still shows the saved salary.
            Assert.Equal(3500000m, List(form).Rows[0]["NewSalary"]);
            Close(form);
        }

        [Fact]
        public void DeleteMarksTheSelectedRowsAfterConfirmationAndSaveRemovesThem()
        {
            Clear();
            int gone = Declare("Del1", 0, 3000000, Month, false);
            int kept = Declare("Del2", 0, 2000000, Month, false);
            CCommonForm form = Open();
            // Only the Del1 row is selected before delete is pressed.
            Grid(form).ClearSelection();
            Grid(form).SelectRow(Handle(form, gone));

            // Answering No leaves both rows; DataTable.Select() with no filter returns only rows
            // that are not deleted, so the count reflects deletions marked in memory.
            Click(form, "btnFWDelete", DialogResult.No);
            Assert.Equal(2, List(form).Select().Length);
            // Yes marks the row deleted in memory; the database keeps it until Save.
            Assert.Contains("delete", Click(form, "btnFWDelete", DialogResult.Yes).Single());
            Assert.Equal(new[] { kept }, List(form).Select().Select(r => Convert.ToInt32(r["SI3AFormID"])).ToArray());
            // Confirm all is pressed so that the kept row's stored confirmation can be checked
            // after the save as well.
            TestSupport.Field<SimpleButton>(form, "btnConfirmAll").PerformClick();

            Click(form, "btnFWSave", DialogResult.OK);
            Assert.Null(Form(gone));
            Assert.Equal(true, Form(kept)["IsConfirmed"]);
            Close(form);
        }

        [Fact]
        public void ResetRevertsGridEditsOnlyWhenConfirmed()
        {
            Clear();
            int id = Declare("Reset1", 0, 3000000, Month, false);
            CCommonForm form = Open();
            // With nothing changed, reset asks no question at all.
            Assert.Empty(Click(form, "btnFWReset", DialogResult.Yes));
            Grid(form).SetRowCellValue(Handle(form, id), "NewSalary", 9m);

            // With an edit pending, reset asks first, and No keeps the edited value of 9.
            Assert.Contains("The changes will be lost", Click(form, "btnFWReset", DialogResult.No).Single());
            Assert.Equal(9m, List(form).Rows[0]["NewSalary"]);
            Click(form, "btnFWReset", DialogResult.Yes);
            Assert.Equal(3000000m, List(form).Rows[0]["NewSalary"]);
            Assert.False(form.DirtyData);
            // The edit never reached the database, so the stored salary is still the declared one.
            Assert.Equal(3000000m, Form(id)["NewSalary"]);
            Close(form);
        }

        [Fact]
        public void ProcessSumsTheConfirmedDeclarationsIntoThePeriodSummary()
        {
            Clear();
            // Starting point: 100 people and 50000000 in salary in the last summary.
            Summary(100, 50000000, new DateTime(2000, 1, 1));
            // A confirmed increase dated a month before the open period still counts, and a
            // confirmed decrease of 1000000 follows; the unconfirmed Proc3 is left out of the
            // totals.
            Declare("Proc1", 0, 3000000000, Month.AddMonths(-1), true);
            Declare("Proc2", 1000000, 0, Month, true);
            Declare("Proc3", 0, 7000000, Month, false);
            CCommonForm form = Open();

            Assert.Contains("The data has been processed.", Click(form, "btnProcess", DialogResult.OK).Single());
            // Editor values are compared with their exact types: strings for the counts and raw
            // totals, doubles for the paid amounts, longs for the current figures. Assert.Equal on
            // object values uses Equals, which fails across types.
            Assert.Equal("1", Value(form, "txtSI_Num_Inc"));
            Assert.Equal("1", Value(form, "txtHI_Num_Dec"));
            Assert.Equal("3000000000", Value(form, "txtUI_Sal_Inc"));
            Assert.Equal("1000000", Value(form, "txtSI_Sal_Dec"));
            // 240000000 is 8 percent, the stored paid rate, of the 3000000000 increase.
            Assert.Equal("240000000", Value(form, "txtSI_Adj_Inc"));
            Assert.Equal(240000000.0, Value(form, "txtSI_PaidAmount_Inc"));
            Assert.Equal(15000.0, Value(form, "txtHI_PaidAmount_Dec"));
            Assert.Equal(100L, Value(form, "txtSI_Num_Current"));
            // Current salary: 50000000 + 3000000000 - 1000000 = 3049000000, while the head count
            // stays at 100, with one person in and one out.
            Assert.Equal(3049000000L, Value(form, "txtHI_Sal_Current"));
            // 243920000 is 8 percent of 3049000000, and the 30490000 below is one percent of it.
            Assert.Equal(243920000.0, Value(form, "txtSI_Paid_Amount_Current"));
            Assert.Equal(30490000.0, Value(form, "txtUI_PaidAmount_Current"));
            Close(form);
        }

        [Fact]
        public void ProcessRefusesUnsavedEditsAndAReportDateBeforeTheLastDeclaration()
        {
            Clear();
            // The last summary is dated five days ahead, which is after the report date, since
            // that date starts at now.
            DateTime lastDeclared = DateTime.Now.AddDays(5);
            Summary(100, 50000000, lastDeclared);
            int id = Declare("Rule1", 0, 3000000, Month, true);
            CCommonForm form = Open();

            // An unsaved cell edit blocks processing and leaves the result editors empty.
            Grid(form).SetRowCellValue(Handle(form, id), "NewSalary", 4000000m);
            Assert.Contains("Please save the data first.", Click(form, "btnProcess", DialogResult.OK).Single());
            Assert.Equal("", Value(form, "txtSI_Num_Inc"));
            // Reset drops the edit, so the next refusal comes from the date rule alone.
            Click(form, "btnFWReset", DialogResult.Yes);

            Assert.Contains("must not be before the last declaration", Click(form, "btnProcess", DialogResult.OK).Single());
            Assert.Equal("", Value(form, "txtSI_Num_Inc"));

            // A report date equal to the last declaration date is accepted.
            TestSupport.Field<DateEdit>(form, "dtpReportDate").DateTime = Convert.ToDateTime(LastSummary()["DeclareDate"]);
            Assert.Contains("The data has been processed.", Click(form, "btnProcess", DialogResult.OK).Single());
            Assert.Equal("1", Value(form, "txtSI_Num_Inc"));
            Close(form);
        }

        [Fact]
        public void CompleteClosesTheProcessedPeriodAfterConfirmation()
        {
            Clear();
            Summary(100, 50000000, new DateTime(2000, 1, 1));
            int confirmed = Declare("Done1", 0, 3000000, Month, true);
            int open = Declare("Done2", 0, 2000000, Month, false);
            CCommonForm form = Open();
            // The default report date is kept so that the new summary's date can be compared with
            // it.
            DateTime reportDate = TestSupport.Field<DateEdit>(form, "dtpReportDate").DateTime;

            // Before processing, Complete shows no message.
            Assert.Empty(Click(form, "btnComplete", DialogResult.Yes));
            Click(form, "btnProcess", DialogResult.OK);
            // Another date than the one processed closes nothing.
            TestSupport.Field<DateEdit>(form, "dtpReportDate").DateTime = reportDate.AddDays(1);
            Assert.Empty(Click(form, "btnComplete", DialogResult.Yes));
            TestSupport.Field<DateEdit>(form, "dtpReportDate").DateTime = reportDate;
            // At the processed date, Complete asks to continue, and answering No leaves the
            // January summary as the last one.
            Assert.Contains("Continue?", Click(form, "btnComplete", DialogResult.No).Single());
            Assert.Equal(new DateTime(2000, 1, 1), LastSummary()["DeclareDate"]);

            // Each dialog is answered by its text, Yes to the Continue? question and OK to
            // anything else, so the message that follows the completion is closed too.
            System.Collections.Generic.List<string> shown = TestSupport.Answer(() => TestSupport.Field<SimpleButton>(form, "btnComplete").PerformClick(),
                f => f.DialogResult = TestSupport.Texts(f).Contains("Continue?") ? DialogResult.Yes : DialogResult.OK);
            // Two dialogs appear: the question and the message after it.
            Assert.Equal(2, shown.Count);
            DataRow summary = LastSummary();
            // The new summary is dated at the processed report date, within a second either way.
            Assert.InRange((Convert.ToDateTime(summary["DeclareDate"]) - reportDate).TotalSeconds, -1, 1);
            // Only the confirmed Done1 increase is added: 100 + 1 = 101 people, 50000000 + 3000000
            // = 53000000 in salary, and 8 percent of that is 4240000.
            Assert.Equal(101, summary["SI_Num_Current"]);
            Assert.Equal(53000000m, summary["HI_Sal_Current"]);
            Assert.Equal(4240000m, summary["SI_PaidAmount_Current"]);
            // The confirmed form is stamped with a report date, which keeps it out of the list
            // from then on, while the unconfirmed one stays open.
            Assert.NotEqual(DBNull.Value, Form(confirmed)["ReportDate"]);
            Assert.Equal(DBNull.Value, Form(open)["ReportDate"]);
            Close(form);
        }
    }
}

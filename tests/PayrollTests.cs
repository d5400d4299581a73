/*
 * Drives the Payroll screens end to end through xUnit. Each test seeds rows in the shared database
 * under a fresh prefix from Pay.Unique, opens a screen with Pay.On, works its editors and buttons,
 * then checks both the screen's DataTables and the stored rows. Pay holds the shared helpers: SQL
 * inserts that give back new keys, fields looked up on the form by name through TestSupport.Field,
 * and button presses whose message boxes are answered and whose texts come back joined by '|'.
 * Every employee ID starts with the prefix, so Pay.Rows and the queries filtered with LIKE prefix%
 * see only the test's own rows even when other data sits in the same tables. Tests that touch
 * settings or locks for the whole calculation use a year or description of their own, and delete
 * or reuse those rows so reruns still start clean.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using TALTETRA.Common;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>What the Payroll screens' tests share: their data, the screens and their buttons.</summary>
    internal static class Pay
    {
        /// <summary>
        /// A hire and salary date well before any month the tests calculate, so employees created
        /// with it count as hired and paid in every period used here.
        /// </summary>
        public static readonly DateTime Long = new DateTime(2000, 1, 1);

        /// <summary>
        /// The letter plus nine hex digits of a new GUID keeps each test's IDs apart. The result
        /// holds only letters and digits, which Rows relies on when it pastes the prefix into a
        /// filter string. Employee IDs are made by appending one letter, so sorting them puts A
        /// before B.
        /// </summary>
        public static string Unique() => "P" + Guid.NewGuid().ToString("N").Substring(0, 9);

        public static DataTable Query(string sql, params object[] pairs) => TestSupport.Db.execReturnDataTable(sql, pairs);

        public static void Exec(string sql, params object[] pairs) => TestSupport.Db.exec(sql, pairs);

        /// <summary>
        /// Gives back the key MySQL generated for the insert. last_insert_id is kept per
        /// connection, so this holds only while Exec and Query both go through the same
        /// TestSupport.Db connection.
        /// </summary>
        public static int Insert(string sql, params object[] pairs)
        {
            Exec(sql, pairs);
            return Convert.ToInt32(Query("select last_insert_id()").Rows[0][0]);
        }

        /// <summary>
        /// The code doubles as the department name, and it is unique per test, so departments of
        /// different tests never share a code.
        /// </summary>
        public static int Department(string u) =>
            Insert("insert into tblDepartment (DepartmentCode, DepartmentName) values (@Code, @Code)", "@Code", u);

        /// <summary>
        /// Every employee is named 'Name ' plus its ID, which the Pick tests compare with
        /// txtFullName. A future hire date or a past termination date makes the Adjustment screen
        /// leave the employee out when it applies to a department.
        /// </summary>
        public static void Employee(string id, int dept, DateTime hire, object terminate = null) =>
            Exec("insert into tblEmployee (EmployeeID, FullName, DepartmentID, HireDate, TerminateDate) values (@ID, @Name, @Dept, @Hire, @Term)",
                "@ID", id, "@Name", "Name " + id, "@Dept", dept, "@Hire", hire, "@Term", terminate);

        /// <summary>
        /// One salary row dated Long, so the salary is in force for every calculated month.
        /// </summary>
        public static void Salary(string id, decimal salary) =>
            Exec("insert into tblSalaryHistory (EmployeeID, SalaryDate, Salary) values (@ID, @Date, @Salary)", "@ID", id, "@Date", Long, "@Salary", salary);

        /// <summary>
        /// Stores a fixed-amount, untaxed adjustment (ByAmount 1, SalaryPercent 0) and gives back
        /// its EmpAdjustmentID, which the edit test compares after saving.
        /// </summary>
        public static int Adjustment(string id, int month, int year, decimal amount) =>
            Insert("insert into tblEmpAdjustment (EmployeeID, Month, Year, ByAmount, Amount, SalaryPercent, IsTax) values (@ID, @Month, @Year, 1, @Amount, 0, 0)",
                "@ID", id, "@Month", month, "@Year", year, "@Amount", amount);

        /// <summary>
        /// Adds an adjustment kind named after the prefix. Its key is the value cbxAdjKind takes
        /// and the value saved rows carry in IncomeID.
        /// </summary>
        public static int Kind(string u) => Insert("insert into tblIrregularIncome (Description) values (@Name)", "@Name", u);

        /// <summary>An allowance whose rule is described by the code.</summary>
        public static int AllowanceSetting(string u, decimal amount, bool taxable)
        {
            // The rule key is not generated, so it is taken as one more than the largest present,
            // or 1 on an empty table. The rule's description is the prefix, so the next statement
            // can find the rule, and the Allowance screen later shows it as the formula
            // description.
            Exec("insert into tblAllowanceRule (AllowanceRuleID, Description) select coalesce(max(AllowanceRuleID), 0) + 1, @U from tblAllowanceRule", "@U", u);
            // The setting's code is the prefix too, and its rule is joined back by that
            // description. The generated AllowanceID is what the screen's list and
            // tblEmployeeAllowance refer to.
            return Insert("insert into tblAllowanceSetting (AllowanceCode, AllowanceName, Taxable, DefaultAmount, AllowanceRuleID) select @U, @Name, @Taxable, @Amount, AllowanceRuleID from tblAllowanceRule where Description = @U",
                "@U", u, "@Name", "Allowance " + u, "@Taxable", taxable, "@Amount", amount);
        }

        /// <summary>
        /// Gives an employee the allowance beforehand, which is how the apply test sets up a pair
        /// that already exists.
        /// </summary>
        public static void EmployeeAllowance(string id, int allowance, decimal amount) =>
            Exec("insert into tblEmployeeAllowance (EmployeeID, AllowanceID, ReceiveAmount) values (@ID, @Allowance, @Amount)",
                "@ID", id, "@Allowance", allowance, "@Amount", amount);

        public static T Get<T>(Form form, string name) => TestSupport.Field<T>(form, name);

        /// <summary>
        /// Only DevExpress editors can be set this way. The month test relies on the change
        /// handlers that setting EditValue sets off, just as a user's choice would.
        /// </summary>
        public static void Set(Form form, string editor, object value) => Get<BaseEdit>(form, editor).EditValue = value;

        /// <summary>Opens a screen from the menu, runs the test on it and closes it.</summary>
        public static void On(string screen, Action<Form> test)
        {
            // The screen is looked up in the TALTETRA.Payroll namespace. Closing sits in finally
            // so a failed assertion still closes the form, and OK answers any message box the
            // close brings up.
            Form form = TestSupport.Open<Form>("TALTETRA.Payroll", screen);
            try { test(form); }
            finally { TestSupport.Answer(() => form.Close(), DialogResult.OK); }
        }

        /// <summary>Presses a button of the form, answering its message boxes; gives back their texts.</summary>
        public static string Press(Form form, string button, DialogResult answer = DialogResult.OK) =>
            string.Join("|", TestSupport.Answer(() => Get<IButtonControl>(form, button).PerformClick(), answer));

        /// <summary>Leaves the employee box after typing the code, as a user does.</summary>
        public static void Pick(Form form, string id)
        {
            TextEdit box = Get<TextEdit>(form, "txtEmployeeID");
            box.Text = id;
            // The Leave handler is called directly because setting Text does not move focus, and
            // that handler is what looks the employee up. An unknown ID leaves txtFullName empty.
            TestSupport.Call(form, "txtEmployeeID_Leave", box, EventArgs.Empty);
        }

        /// <summary>
        /// Pastes the prefix into a DataTable filter, which works because Unique gives only letters
        /// and digits. Rows come ordered by EmployeeID, so index 0 is the A employee and index 1 is
        /// B.
        /// </summary>
        public static DataRow[] Rows(Form form, string table, string u) =>
            Get<DataTable>(form, table).Select("EmployeeID like '" + u + "%'", "EmployeeID");

        public static void Select(Form form, string view, DataRow row)
        {
            GridView grid = Get<GridView>(form, view);
            // Clears first so only the given row ends up selected, which the delete tests need so
            // that btnFWDelete removes that row alone. Rows are matched by reference, so the
            // DataRow must come from the grid's own table.
            grid.ClearSelection();
            for (int handle = 0; handle < grid.RowCount; handle++)
                if (grid.GetDataRow(handle) == row) grid.SelectRow(handle);
        }

        /// <summary>Presses Export and saves the file it asks for; gives back the sheet's header row.</summary>
        public static string[] Export(Form form)
        {
            // The workbook goes to a new name in the temp folder. unexpected collects the texts of
            // any other modal dialog that shows up.
            string file = Path.Combine(Path.GetTempPath(), Unique() + ".xls"), unexpected = null;
            // A Windows Forms timer ticks on the UI thread, and the save dialog's modal loop keeps
            // pumping messages. That lets this handler find and fill the dialog while PerformClick
            // below is still blocked inside it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Forms of type ExportData are passed over; any other modal, visible form is the
                // one to handle.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Modal && d.Visible && !(d is ExportData));
                if (dialog == null) return;
                // A dialog other than the save dialog is recorded and closed, so the click can
                // return and the test can fail showing that dialog's texts.
                if (dialog.Text != "Export to Excel file...") { unexpected = TestSupport.Texts(dialog); dialog.Close(); return; }
                // The file name box is an editable combo box. Comparing the exact type leaves out
                // subclasses, and drop-down lists are skipped.
                foreach (Control c in All(dialog).Where(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList)) c.Text = file;
                // ToList finishes the search before the click, because the click closes the dialog
                // and changes its controls.
                foreach (Button b in All(dialog).OfType<Button>().Where(b => b.Text.Replace("&", "") == "Save").ToList()) b.PerformClick();
            };
            timer.Start();
            // Returns only once the export and its dialogs are done. finally stops the timer even
            // if the click throws.
            try { Get<IButtonControl>(form, "btnExport").PerformClick(); }
            finally { timer.Dispose(); }
            Assert.Null(unexpected);
            // NPOI's HSSFWorkbook reads the .xls format. The first row of the first sheet is taken
            // as the grid's column headers.
            using (FileStream fs = File.OpenRead(file))
                return new HSSFWorkbook(fs).GetSheetAt(0).GetRow(0).Cells.Select(c => c.ToString()).ToArray();
        }

        /// <summary>
        /// Depth first: each control is followed by all its descendants, so controls nested in
        /// panels are found too.
        /// </summary>
        private static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    /// <summary>
    /// Tests of the Adjustment screen, which keeps its rows for the chosen month in
    /// m_dtEmployeeAdjustment. They cover applying to a department or one employee, validation,
    /// editing, deleting, resetting, switching months and exporting.
    /// </summary>
    public class AdjustmentTests
    {
        [Fact]
        public void ApplyToADepartmentAndSaveStoresTheRowsWithTheirIds()
        {
            string u = Pay.Unique();
            int dept = Pay.Department(u), kind = Pay.Kind(u);
            // Of the four employees only A and B are active now: C is hired a year ahead and D was
            // terminated long ago, so Apply must add rows for A and B alone.
            Pay.Employee(u + "A", dept, Pay.Long);
            Pay.Employee(u + "B", dept, Pay.Long);
            Pay.Employee(u + "C", dept, DateTime.Now.AddYears(1));
            Pay.Employee(u + "D", dept, Pay.Long, new DateTime(2001, 1, 1));
            Pay.On("Adjustment", f =>
            {
                Pay.Set(f, "cbxDepartment", dept);
                Pay.Set(f, "cbxAdjKind", kind);
                // The amount goes in as typed text; the saved rows hold it as 150000m.
                Pay.Set(f, "txtAmount", "150000");
                Pay.Get<CheckEdit>(f, "ckbIsTax").Checked = true;
                Pay.Press(f, "btnApply");
                Assert.Equal(new[] { u + "A", u + "B" }, Pay.Rows(f, "m_dtEmployeeAdjustment", u).Select(r => r["EmployeeID"].ToString()));

                Assert.Contains("The data has been saved.", Pay.Press(f, "btnFWSave"));
                DataTable db = Pay.Query("select * from tblEmpAdjustment where EmployeeID like @U order by EmployeeID", "@U", u + "%");
                Assert.Equal(2, db.Rows.Count);
                // Each saved row is for the current month and year, with SalaryTerm 0, the chosen
                // kind as IncomeID, and by amount with no percent. It is taxed because ckbIsTax
                // was checked.
                foreach (DataRow r in db.Rows)
                    Assert.Equal(new object[] { DateTime.Now.Month, DateTime.Now.Year, 0, kind, true, 150000m, 0m, true },
                        new[] { r["Month"], r["Year"], r["SalaryTerm"], r["IncomeID"], r["ByAmount"], r["Amount"], r["SalaryPercent"], r["IsTax"] });
                // After saving, the screen's rows carry the generated EmpAdjustmentIDs. Both lists
                // are ordered by EmployeeID, so they compare item by item.
                Assert.Equal(db.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["EmpAdjustmentID"])),
                    Pay.Rows(f, "m_dtEmployeeAdjustment", u).Select(r => Convert.ToInt32(r["EmpAdjustmentID"])));
            });
        }

        [Fact]
        public void EditAndDeleteAreSaved()
        {
            string u = Pay.Unique();
            int dept = Pay.Department(u);
            Pay.Employee(u + "A", dept, Pay.Long);
            Pay.Employee(u + "B", dept, Pay.Long);
            // a is kept to show that saving updates A's existing row rather than inserting a new
            // one.
            int a = Pay.Adjustment(u + "A", DateTime.Now.Month, DateTime.Now.Year, 100);
            Pay.Adjustment(u + "B", DateTime.Now.Month, DateTime.Now.Year, 200);
            Pay.On("Adjustment", f =>
            {
                DataRow[] rows = Pay.Rows(f, "m_dtEmployeeAdjustment", u);
                rows[0]["Amount"] = 777m;
                rows[0]["Remark"] = "edited";
                // Selects B's row so the delete removes that row, answering Yes to the
                // confirmation.
                Pay.Select(f, "grvAjdList", rows[1]);
                Pay.Press(f, "btnFWDelete", DialogResult.Yes);
                Assert.Single(Pay.Rows(f, "m_dtEmployeeAdjustment", u));

                Assert.Contains("The data has been saved.", Pay.Press(f, "btnFWSave"));
                DataTable db = Pay.Query("select EmpAdjustmentID, Amount, Remark from tblEmpAdjustment where EmployeeID like @U", "@U", u + "%");
                // Only A's row remains, with its original ID and the edited amount and remark.
                Assert.Equal(new object[] { a, 777m, "edited" }, db.Rows.Cast<DataRow>().Single().ItemArray);
            });
        }

        [Fact]
        public void ResetDropsTheChanges()
        {
            string u = Pay.Unique();
            Pay.Employee(u + "A", Pay.Department(u), Pay.Long);
            Pay.Adjustment(u + "A", DateTime.Now.Month, DateTime.Now.Year, 100);
            Pay.On("Adjustment", f =>
            {
                Pay.Rows(f, "m_dtEmployeeAdjustment", u)[0]["Amount"] = 5m;
                // Reset warns that changes will be lost, and OK confirms it. The amount goes back
                // to the stored 100 and the form is no longer dirty.
                Assert.Contains("The changes will be lost", Pay.Press(f, "btnFWReset"));
                Assert.Equal(100m, Pay.Rows(f, "m_dtEmployeeAdjustment", u)[0]["Amount"]);
                Assert.False(((TALTETRA.Component.Framework.CCommonForm)f).DirtyData);
            });
        }

        [Fact]
        public void ChangingTheMonthLoadsItsAdjustmentsAndPeriod()
        {
            string u = Pay.Unique();
            // Next month, wrapping around: month 12 gives 12 % 12 + 1 = 1, and month 5 gives 6.
            // The year is kept unchanged, both in the row inserted here and on the screen.
            int month = DateTime.Now.Month % 12 + 1;
            Pay.Employee(u + "A", Pay.Department(u), Pay.Long);
            Pay.Adjustment(u + "A", month, DateTime.Now.Year, 300);
            Pay.On("Adjustment", f =>
            {
                // The screen opens on the current month, so next month's row is not loaded yet.
                Assert.Empty(Pay.Rows(f, "m_dtEmployeeAdjustment", u));
                Pay.Set(f, "cbxMonth", month);
                Assert.Equal(300m, Pay.Rows(f, "m_dtEmployeeAdjustment", u).Single()["Amount"]);
                // Changing the month also moves m_dSalStart to the first day of that month.
                Assert.Equal(new DateTime(DateTime.Now.Year, month, 1), Pay.Get<DateTime>(f, "m_dSalStart"));
            });
        }

        [Fact]
        public void ApplyBySalaryPercentToOneEmployee()
        {
            string u = Pay.Unique();
            int dept = Pay.Department(u), kind = Pay.Kind(u);
            Pay.Employee(u + "A", dept, Pay.Long);
            Pay.Employee(u + "B", dept, Pay.Long);
            Pay.On("Adjustment", f =>
            {
                // An unknown ID clears the name, while a known one fills it from tblEmployee.
                Pay.Pick(f, "nobody");
                Assert.Equal("", Pay.Get<TextEdit>(f, "txtFullName").Text);
                Pay.Pick(f, u + "B");
                Assert.Equal("Name " + u + "B", Pay.Get<TextEdit>(f, "txtFullName").Text);

                Pay.Set(f, "cbxAdjKind", kind);
                Pay.Get<RadioButton>(f, "radBySalaryPercentage").Checked = true;
                Pay.Set(f, "txtPercent", "10");
                Pay.Press(f, "btnApply");
                DataRow row = Pay.Rows(f, "m_dtEmployeeAdjustment", u).Single();
                // Only B gets a row even though A is in the same department, because no department
                // was chosen and B was picked. A percentage row has ByAmount false and Amount 0.
                Assert.Equal(new object[] { u + "B", false, 0m, 10m }, new[] { row["EmployeeID"], row["ByAmount"], row["Amount"], row["SalaryPercent"] });
            });
        }

        [Fact]
        public void ApplyRefusesAMissingKindAmountOrPercent()
        {
            string u = Pay.Unique();
            int dept = Pay.Department(u), kind = Pay.Kind(u);
            Pay.Employee(u + "A", dept, Pay.Long);
            Pay.On("Adjustment", f =>
            {
                // Checks run in order: kind first, then amount (0 is refused), then percentage
                // once the percentage radio is on with no value. No refusal adds a row.
                Pay.Set(f, "cbxDepartment", dept);
                Pay.Set(f, "txtAmount", "100");
                Assert.Contains("Please choose the kind of adjustment.", Pay.Press(f, "btnApply"));
                Pay.Set(f, "cbxAdjKind", kind);
                Pay.Set(f, "txtAmount", "0");
                Assert.Contains("The amount is not valid.", Pay.Press(f, "btnApply"));
                Pay.Get<RadioButton>(f, "radBySalaryPercentage").Checked = true;
                Assert.Contains("The percentage is not valid.", Pay.Press(f, "btnApply"));
                Assert.Empty(Pay.Rows(f, "m_dtEmployeeAdjustment", u));
            });
        }

        [Fact]
        public void ExportWritesTheGrid()
        {
            // The first header of the exported sheet is the grid's Employee ID column.
            Pay.On("Adjustment", f => Assert.Equal("Employee ID", Pay.Export(f)[0]));
        }
    }

    public class AllowanceTests
    {
        [Fact]
        public void ApplySkipsExistingPairsAndSaves()
        {
            string u = Pay.Unique();
            int dept = Pay.Department(u);
            // A taxable setting with a default of 250000; the screen shows its values once it is
            // chosen.
            int allowance = Pay.AllowanceSetting(u, 250000, true);
            Pay.Employee(u + "A", dept, Pay.Long);
            Pay.Employee(u + "B", dept, Pay.Long);
            // A already has the allowance, so applying it to the department must skip A.
            Pay.EmployeeAllowance(u + "A", allowance, 1000);
            Pay.On("Allowance", f =>
            {
                Pay.Set(f, "cbxAllowanceSettingList", allowance);
                Assert.Equal(u, Pay.Get<TextEdit>(f, "txtFormulaDesc").Text);
                Assert.Equal("Allowance " + u, Pay.Get<TextEdit>(f, "txtAllowanceName").Text);
                Assert.Equal(250000m, Convert.ToDecimal(Pay.Get<TextEdit>(f, "txtAmount").EditValue));
                Assert.True(Pay.Get<CheckEdit>(f, "ckbTaxable").Checked);
                Pay.Set(f, "cbxDepartment", dept);
                // The typed amount replaces the default, but only for the rows Apply adds.
                Pay.Set(f, "txtAmount", "300000");
                // Apply reports the employees that already have the allowance and adds rows for
                // the rest.
                Assert.Contains("already have this allowance", Pay.Press(f, "btnApply"));
                DataRow[] rows = Pay.Rows(f, "m_dtEmployeeAllowance", u);
                // A keeps its 1000 and B gets the typed 300000.
                Assert.Equal(new object[] { 1000m, 300000m }, rows.Select(r => (object)Convert.ToDecimal(r["ReceiveAmount"])));
                // FormulaExplain on B's new row is the rule description, which AllowanceSetting
                // set to the prefix.
                Assert.Equal(u, rows[1]["FormulaExplain"]);

                Assert.Contains("The data has been saved.", Pay.Press(f, "btnFWSave"));
                DataTable db = Pay.Query("select EmployeeID, AllowanceID, ReceiveAmount from tblEmployeeAllowance where EmployeeID like @U order by EmployeeID", "@U", u + "%");
                // Both rows are stored with the same AllowanceID; ItemArray follows the order of
                // the selected columns.
                Assert.Equal(new object[] { u + "A", allowance, 1000m, u + "B", allowance, 300000m }, db.Rows[0].ItemArray.Concat(db.Rows[1].ItemArray));
            });
        }

        [Fact]
        public void EditAndDeleteAreSaved()
        {
            string u = Pay.Unique();
            int allowance = Pay.AllowanceSetting(u, 0, false);
            Pay.Employee(u + "A", Pay.Department(u), Pay.Long);
            // A and B sit in different departments, yet both rows are in the screen's table when
            // it opens.
            Pay.Employee(u + "B", Pay.Department(u + "x"), Pay.Long);
            Pay.EmployeeAllowance(u + "A", allowance, 1000);
            Pay.EmployeeAllowance(u + "B", allowance, 2000);
            Pay.On("Allowance", f =>
            {
                DataRow[] rows = Pay.Rows(f, "m_dtEmployeeAllowance", u);
                rows[0]["ReceiveAmount"] = 1500m;
                Pay.Select(f, "grvAllowanceList", rows[1]);
                Pay.Press(f, "btnFWDelete", DialogResult.Yes);
                Assert.Contains("The data has been saved.", Pay.Press(f, "btnFWSave"));
                DataTable db = Pay.Query("select EmployeeID, ReceiveAmount from tblEmployeeAllowance where EmployeeID like @U", "@U", u + "%");
                Assert.Equal(new object[] { u + "A", 1500m }, db.Rows.Cast<DataRow>().Single().ItemArray);
            });
        }

        [Fact]
        public void ApplyToAPickedEmployee()
        {
            string u = Pay.Unique();
            int dept = Pay.Department(u);
            int allowance = Pay.AllowanceSetting(u, 50000, false);
            Pay.Employee(u + "A", dept, Pay.Long);
            Pay.Employee(u + "B", dept, Pay.Long);
            Pay.On("Allowance", f =>
            {
                TextEdit id = Pay.Get<TextEdit>(f, "txtEmployeeID");
                // F3 on the ID box opens a picker form. The callback given to Answer fills its
                // search box with B's ID and presses OK, which puts the ID into txtEmployeeID.
                TestSupport.Answer(() => TestSupport.Call(f, "txtEmployeeID_KeyUp", id, new KeyEventArgs(Keys.F3)), picker =>
                {
                    Pay.Get<TextBox>(picker, "txtSearch").Text = u + "B";
                    Pay.Get<Button>(picker, "btnOK").PerformClick();
                });
                Assert.Equal(u + "B", id.Text);
                Pay.Set(f, "cbxAllowanceSettingList", allowance);
                Pay.Press(f, "btnApply");
                // With an employee picked and no department chosen, Apply adds a row for that
                // employee only.
                Assert.Equal(u + "B", Pay.Rows(f, "m_dtEmployeeAllowance", u).Single()["EmployeeID"]);
            });
        }

        [Fact]
        public void ResetAndApplyWithoutAnAllowance()
        {
            string u = Pay.Unique();
            int allowance = Pay.AllowanceSetting(u, 0, false);
            Pay.Employee(u + "A", Pay.Department(u), Pay.Long);
            Pay.EmployeeAllowance(u + "A", allowance, 1000);
            Pay.On("Allowance", f =>
            {
                // Apply with no allowance chosen is refused before anything changes.
                Assert.Contains("Please choose the allowance.", Pay.Press(f, "btnApply"));
                Pay.Rows(f, "m_dtEmployeeAllowance", u)[0]["ReceiveAmount"] = 9m;
                Assert.Contains("The changes will be lost", Pay.Press(f, "btnFWReset"));
                Assert.Equal(1000m, Pay.Rows(f, "m_dtEmployeeAllowance", u)[0]["ReceiveAmount"]);
            });
        }

        [Fact]
        public void ExportWritesTheGrid()
        {
            Pay.On("Allowance", f => Assert.Contains("Receive amount", Pay.Export(f)));
        }
    }

    public class SalaryCalculationTests
    {
        /// <summary>
        /// Last year, so the months these tests calculate lie in the past.
        /// </summary>
        private static readonly int Year = DateTime.Now.Year - 1;

        /// <summary>
        /// Month and year must be set before pressing. The returned text holds the joined message
        /// box texts.
        /// </summary>
        private static string Calculate(Form f, int month, int year)
        {
            Pay.Set(f, "cbxMonth", month);
            Pay.Set(f, "cbxYear", year);
            return Pay.Press(f, "btnSalCalculate");
        }

        /// <summary>
        /// Gives back null when the month has no payroll row, and fails if there are several.
        /// </summary>
        private static DataRow Payroll(string id, int month, int year) =>
            Pay.Query("select * from tblPayroll where EmployeeID = @ID and Month = @Month and Year = @Year",
                "@ID", id, "@Month", month, "@Year", year).Rows.Cast<DataRow>().SingleOrDefault();

        [Fact]
        public void CalculatesOneEmployeesPay()
        {
            string u = Pay.Unique(), id = u + "A";
            Pay.Employee(id, Pay.Department(u), Pay.Long);
            Pay.Employee(u + "B", Pay.Department(u), Pay.Long);
            Pay.Salary(id, 10000000);
            Pay.Salary(u + "B", 10000000);
            Pay.EmployeeAllowance(id, Pay.AllowanceSetting(u, 0, false), 500000);
            Pay.Adjustment(id, 6, Year, 200000);
            // A second adjustment, this one by salary percent: 10 percent of the basic salary.
            Pay.Exec("insert into tblEmpAdjustment (EmployeeID, Month, Year, ByAmount, Amount, SalaryPercent) values (@ID, 6, @Year, 0, 0, 10)", "@ID", id, "@Year", Year);
            Pay.Exec("insert into tblEmployeeInsurance (EmployeeID, Emp_SocialInsurance, Emp_HealthInsurance, Emp_UnemployedInsurance) values (@ID, 1, 1, 0)", "@ID", id);
            Pay.Exec("insert into tblEmployeeBank (EmployeeID, NonTaxable) values (@ID, 1)", "@ID", id);
            DataRow rate = Pay.Query("select SI, HI from tblSIPercentage").Rows[0];
            Pay.On("SalaryCalculation", f =>
            {
                Pay.Pick(f, id);
                Assert.Contains("The salary has been calculated.", Calculate(f, 6, Year));
                DataRow p = Payroll(id, 6, Year);
                // Rates are read from tblSIPercentage rather than fixed, and are applied as
                // percentages of the basic salary.
                decimal si = 10000000 * (decimal)rate["SI"] / 100, hi = 10000000 * (decimal)rate["HI"] / 100;
                // Traced from the data: Adjustment is 200000 plus 10% of 10000000, i.e. 1200000.
                // GrossIncome is 10000000 + 500000 + 1200000 = 11700000. Unemployment insurance is
                // 0 because its flag is 0, and IncomeTax is 0 for this employee, whose
                // tblEmployeeBank row has NonTaxable 1.
                Assert.Equal(new[] { 10000000m, 500000m, 1200000m, 0m, 11700000m, si, hi, 0m, 0m, 11700000m - si - hi },
                    new[] { "BasicSalary", "Allowance", "Adjustment", "Salary13", "GrossIncome", "SocialIns", "HealthIns", "UnemployedIns", "IncomeTax", "NetIncome" }.Select(c => (decimal)p[c]));
                // B has a salary too but was not picked, so only A's payroll is calculated.
                Assert.Null(Payroll(u + "B", 6, Year));
            });
        }

        [Fact]
        public void OvertimeIsPaidByItsBandsAndTaxedByTheBracketsInEffect()
        {
            string u = Pay.Unique(), id = u + "A";
            // Next year's brackets, effective from its December, stay out of other tests' months.
            // The random day type keeps these overtime bands apart from existing ones.
            int year = DateTime.Now.Year + 1, type = new Random().Next(1000, int.MaxValue);
            DateTime day = new DateTime(year, 12, 10), band = new DateTime(2000, 1, 1);
            Pay.Employee(id, Pay.Department(u), Pay.Long);
            Pay.Salary(id, 20800000);
            Pay.Exec("insert into tblOvertimeSetting (DayType, OvFrom, OvTo, OvValue, Description) values (@Type, @At17, @At22, 150, @U), (@Type, @At22, @At6, 200, @U)",
                "@Type", type, "@At17", band.AddHours(17), "@At22", band.AddHours(22), "@At6", band.AddHours(6), "@U", u);
            // One attendance day of that type, from hour 8 to 23. Against the two bands inserted
            // above (hour 17 to 22 at 150, hour 22 to 6 at 200), 5 hours fall in the first band
            // and 1 in the second.
            Pay.Exec("insert into tblCheckTime (EmployeeID, AttDate, AttStart, AttEnd, HolidayStatus) values (@ID, @Day, @Start, @End, @Type)",
                "@ID", id, "@Day", day, "@Start", day.AddHours(8), "@End", day.AddHours(23), "@Type", type);
            // Two brackets: 5 percent up to 5000000, and 10 percent above it with 250000 deducted.
            foreach (object[] b in new[] { new object[] { 0, 5000000, 5, 0 }, new object[] { 5000000, 30000000, 10, 250000 } })
                Pay.Exec("insert into tblTaxSetting (TaxName, IncomeFrom, IncomeTo, TaxPercent, ProgressiveAmount, EffectDate) values (@U, @From, @To, @Percent, @Progressive, @Effect)",
                    "@U", u, "@From", b[0], "@To", b[1], "@Percent", b[2], "@Progressive", b[3], "@Effect", new DateTime(year, 12, 1));
            // These settings apply to the calculation as a whole, so they are deleted in finally
            // even when the test fails.
            try
            {
                Pay.On("SalaryCalculation", f =>
                {
                    Pay.Pick(f, id);
                    Calculate(f, 12, year);
                    DataRow p = Payroll(id, 12, year);
                    // Worked through: the expected overtime of 950000 is 5 × 1.5 + 1 × 2 = 9.5
                    // hours' worth at 100000 an hour, which is the 20800000 salary over 208 hours.
                    // Taxable income is 20800000 + 950000 = 21750000, which falls in the second
                    // bracket. Tax is therefore 21750000 × 10% − 250000 = 1925000, and net income
                    // is 21750000 − 1925000 = 19825000.
                    Assert.Equal(new[] { 950000m, 21750000m, 1925000m, 19825000m },
                        new[] { "Overtime", "TaxableIncome", "IncomeTax", "NetIncome" }.Select(c => (decimal)p[c]));
                });
            }
            finally
            {
                Pay.Exec("delete from tblOvertimeSetting where Description = @U", "@U", u);
                Pay.Exec("delete from tblTaxSetting where TaxName = @U", "@U", u);
            }
        }

        [Fact]
        public void ADepartmentsEmployeesWithoutSalaryAreListedAsErrors()
        {
            string u = Pay.Unique();
            int dept = Pay.Department(u);
            Pay.Employee(u + "A", dept, Pay.Long);
            Pay.Employee(u + "B", dept, Pay.Long);
            Pay.Salary(u + "A", 5000000);
            Pay.On("SalaryCalculation", f =>
            {
                // All employees is on by default. Choosing a department turns it off, and turning
                // it back on resets the department to -1.
                Assert.True(Pay.Get<RadioButton>(f, "radAllEmployee").Checked);
                Pay.Set(f, "cbxDepartment", dept);
                Assert.False(Pay.Get<RadioButton>(f, "radAllEmployee").Checked);
                // B has no salary, so the calculation lists B in dgrSalError while A is still
                // calculated.
                Assert.Contains("some employees could not be calculated", Calculate(f, 3, Year));
                DataTable errors = (DataTable)Pay.Get<DataGrid>(f, "dgrSalError").DataSource;
                Assert.Equal(u + "B", errors.Rows.Cast<DataRow>().Single()["EmployeeID"]);
                Assert.NotNull(Payroll(u + "A", 3, Year));

                Pay.Get<RadioButton>(f, "radAllEmployee").Checked = true;
                Assert.Equal(-1, Convert.ToInt32(Pay.Get<LookUpEdit>(f, "cbxDepartment").EditValue));
            });
        }

        [Fact]
        public void ThirteenthMonthSalaryCountsTheMonthsToTheReviewDate()
        {
            string u = Pay.Unique(), id = u + "A";
            Pay.Employee(id, Pay.Department(u), Pay.Long);
            // Worked through: with the review date at the end of month 6, the expected 6000000 is
            // the 12000000 salary × 6 / 12.
            Pay.Salary(id, 12000000);
            Pay.On("SalaryCalculation", f =>
            {
                Pay.Pick(f, id);
                Pay.Get<CheckEdit>(f, "ckbCalculate13rdSal").Checked = true;
                Assert.True(Pay.Get<DateEdit>(f, "dtp13SalReviverDate").Enabled);
                Pay.Set(f, "dtp13SalReviverDate", new DateTime(Year, 6, 30));
                Calculate(f, 7, Year);
                Assert.Equal(6000000m, Payroll(id, 7, Year)["Salary13"]);
            });
        }

        [Fact]
        public void ALockedMonthIsNotCalculated()
        {
            string u = Pay.Unique(), id = u + "A";
            // A year of its own, locked with insert ignore so a lock left by an earlier run does
            // not fail the insert.
            int year = DateTime.Now.Year - 9;
            Pay.Employee(id, Pay.Department(u), Pay.Long);
            Pay.Salary(id, 1000);
            Pay.Exec("insert ignore into tblSalaryLock (Month, Year, Password) values (1, @Year, 'x')", "@Year", year);
            Pay.On("SalaryCalculation", f =>
            {
                Pay.Pick(f, id);
                // The locked month is refused, and no payroll row is written.
                Assert.Contains("has been locked", Calculate(f, 1, year));
                Assert.Null(Payroll(id, 1, year));
            });
        }
    }

    public class SalaryUnlockTests
    {
        /// <summary>
        /// The two panels use different month and year editors, so their names are passed in.
        /// </summary>
        private static void Month(Form f, string month, string year, int m, int y)
        {
            Pay.Set(f, month, m);
            Pay.Set(f, year, y);
        }

        /// <summary>
        /// Reads the lock row for month 4, the month the lock tests use.
        /// </summary>
        private static DataTable Lock(int year) => Pay.Query("select Password from tblSalaryLock where Month = 4 and Year = @Year", "@Year", year);

        [Fact]
        public void UnlocksTheAdvanceSalary()
        {
            // Each test here uses its own year, so their lock rows never meet.
            int year = DateTime.Now.Year - 7;
            Pay.Exec("insert ignore into tblAdvanceSalaryLock (Month, Year) values (3, @Year)", "@Year", year);
            Pay.On("SalaryUnlock", f =>
            {
                Month(f, "cbxMonth", "cbxYear", 3, year);
                // btnUnclock is the button's field name as it stands. It asks for confirmation,
                // answered Yes, and then removes the advance salary lock.
                Assert.Contains("The data has been saved.", Pay.Press(f, "btnUnclock", DialogResult.Yes));
                Assert.Empty(Pay.Query("select * from tblAdvanceSalaryLock where Month = 3 and Year = @Year", "@Year", year).Rows);
            });
        }

        [Fact]
        public void LocksAndUnlocksASalaryMonth()
        {
            int year = DateTime.Now.Year - 8;
            // Removes any lock left by an earlier run, so the month starts unlocked and the button
            // reads Lock.
            Pay.Exec("delete from tblSalaryLock where Month = 4 and Year = @Year", "@Year", year);
            Pay.On("SalaryUnlock", f =>
            {
                SimpleButton button = Pay.Get<SimpleButton>(f, "btnSalLock");
                TextBox pass = Pay.Get<TextBox>(f, "txtPass"), confirm = Pay.Get<TextBox>(f, "txtConfirmPass");
                Month(f, "cbxSalMonth", "cbxSalYear", 4, year);
                Assert.Equal("Lock", button.Text);
                // When locking, the confirmation box is shown and both entries are used; once
                // locked, it is hidden and only the password is asked for.
                Assert.True(confirm.Visible);
                pass.Text = confirm.Text = "secret";
                Assert.Contains("The salary month has been locked.", Pay.Press(f, "btnSalLock"));
                Assert.Equal("secret", Lock(year).Rows[0][0]);
                Assert.Equal("Unlock", button.Text);
                Assert.False(confirm.Visible);

                // Unlocking with the same password removes the row, and the button goes back to
                // Lock.
                pass.Text = "secret";
                Assert.Contains("The salary month has been unlocked.", Pay.Press(f, "btnSalLock"));
                Assert.Empty(Lock(year).Rows);
                Assert.Equal("Lock", button.Text);
            });
        }

        [Fact]
        public void RefusesAnEmptyOrWrongPassword()
        {
            int year = DateTime.Now.Year - 6;
            Pay.Exec("delete from tblSalaryLock where Month = 4 and Year = @Year", "@Year", year);
            Pay.On("SalaryUnlock", f =>
            {
                TextBox pass = Pay.Get<TextBox>(f, "txtPass"), confirm = Pay.Get<TextBox>(f, "txtConfirmPass");
                Month(f, "cbxSalMonth", "cbxSalYear", 4, year);
                // With nothing typed, and then with only the password, locking is refused as
                // incomplete and no row is written.
                Assert.Contains("Please enter the required data.", Pay.Press(f, "btnSalLock"));
                pass.Text = "right";
                Assert.Contains("Please enter the required data.", Pay.Press(f, "btnSalLock"));
                Assert.Empty(Lock(year).Rows);
                confirm.Text = "other";
                // A confirmation that differs from the password is refused as a wrong password.
                Assert.Contains("The password is wrong.", Pay.Press(f, "btnSalLock"));
                Assert.Empty(Lock(year).Rows);
                confirm.Text = "right";
                // Matching entries lock the month with 'right'.
                Pay.Press(f, "btnSalLock");

                pass.Text = "wrong";
                // Unlocking with a different password is refused and the lock stays.
                Assert.Contains("The password is wrong.", Pay.Press(f, "btnSalLock"));
                Assert.Equal("right", Lock(year).Rows[0][0]);
                pass.Text = "right";
                // The right password unlocks, leaving the month unlocked for the next run.
                Pay.Press(f, "btnSalLock");
            });
        }
    }
}

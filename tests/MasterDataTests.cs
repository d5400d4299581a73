/*
 * xUnit tests that drive the MasterData screens through their toolbar buttons and grids, then
 * check the results in the database. MasterDataScreen holds the shared helpers. A test seeds rows
 * under a fresh unique token, by plain SQL or a stored procedure, and opens a screen through On,
 * whose finally block closes it again. It then edits the form's DataTables or selects grid rows,
 * presses buttons whose message boxes are answered and whose texts are collected, and queries the
 * tables. Rows are found again by the token, so rows left by other tests or earlier runs don't
 * match.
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
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TALTETRA.Component.Framework;
using TALTETRA.Component.MainFrame;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>What the MasterData screens' tests share: the database, the toolbar and the grids.</summary>
    public abstract class MasterDataScreen
    {
        /// <summary>
        /// Ten hex characters of a new GUID ("N" format has no hyphens). Tests build their names
        /// and codes from it and find their own rows by it.
        /// </summary>
        protected static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 10);

        protected static DataTable Query(string sql, params object[] pairs) => TestSupport.Db.execReturnDataTable(sql, pairs);

        /// <summary>A new row of a table whose key the user types: the next free key, with the given name.</summary>
        protected static int NewKey(string table, string key, string nameColumn, string name)
        {
            // The key is computed inside the insert as the current maximum plus one, or 1 on an
            // empty table; keys 3 and 7 give 8. Table and column names are concatenated into the
            // SQL; only the name is a parameter.
            TestSupport.Db.exec("insert into " + table + " (" + key + ", " + nameColumn + ") select coalesce(max(" + key + "), 0) + 1, @Name from " + table, "@Name", name);
            // The key is read back by name and Rows[0] takes the first match, so the name must be
            // unique in the table; Unique()-based names keep it so.
            return Convert.ToInt32(Query("select " + key + " from " + table + " where " + nameColumn + " = @Name", "@Name", name).Rows[0][0]);
        }

        /// <summary>Opens a screen from the menu, runs the test on it and closes it.</summary>
        protected static void On(string screen, string caption, Action<Form> test) => On(TestSupport.Open<Form>("TALTETRA.MasterData", screen, caption), test);

        /// <summary>
        /// Takes a form that is already open; DataSettingTests uses this overload after opening its
        /// editor through the main window.
        /// </summary>
        protected static void On(Form form, Action<Form> test)
        {
            // Because of the finally, the screen is closed even when an assertion fails. For an
            // MDI child of a MainForm the whole main window is closed instead, and boxes shown
            // while closing are answered OK.
            try { test(form); }
            finally { TestSupport.Answer(() => (form.MdiParent is MainForm ? form.MdiParent : form).Close(), DialogResult.OK); }
        }

        /// <summary>Presses a button of the form, answering its message boxes; gives back their texts.</summary>
        protected static string Press(Form form, string button, DialogResult answer = DialogResult.OK)
        {
            // Controls are found by their field names on the form, so renaming a field breaks
            // these tests.
            IButtonControl control = TestSupport.Field<IButtonControl>(form, button);
            // Message box texts from the click are joined with "|", so assertions use Contains to
            // match one message among several.
            return string.Join("|", TestSupport.Answer(() => control.PerformClick(), answer));
        }

        /// <summary>
        /// Shift names are "Shift " plus the token, the text later tests expect in the grid and the
        /// lookup list.
        /// </summary>
        protected static int NewShift(string u) => NewKey("tblWorkingShift", "ShiftID", "ShiftName", "Shift " + u);

        /// <summary>
        /// Returns the DataTable instance the form holds, so setting its cells changes the screen's
        /// data directly, without going through the grid editors.
        /// </summary>
        protected static DataTable Table(Form form, string field) => TestSupport.Field<DataTable>(form, field);

        /// <summary>
        /// Deleted rows are skipped, because reading a column of a deleted row throws. Values are
        /// compared as strings, so an int key matches whatever numeric type the column holds. The
        /// result is null when nothing matches (Delete relies on that); two matches throw.
        /// </summary>
        protected static DataRow Row(DataTable dt, string column, object value) => dt.Rows.Cast<DataRow>().SingleOrDefault(r => r.RowState != DataRowState.Deleted && r[column].ToString() == value.ToString());

        protected static DataRow Last(Form form, string field)
        {
            DataTable dt = Table(form, field);
            // The last row in table order, where a row added by an add button is expected. An
            // empty table throws.
            return dt.Rows[dt.Rows.Count - 1];
        }

        /// <summary>
        /// Walks the grid's row handles from 0 to RowCount - 1 and selects the handle whose data
        /// row is the given one, so it works under any sort order. ClearSelection first leaves at
        /// most that one row selected; a row the grid doesn't show leaves nothing selected.
        /// </summary>
        protected static void Select(Form form, string view, DataRow row)
        {
            GridView grid = TestSupport.Field<GridView>(form, view);
            grid.ClearSelection();
            for (int handle = 0; handle < grid.RowCount; handle++)
                if (grid.GetDataRow(handle) == row) grid.SelectRow(handle);
        }

        protected static void Set(DataRow row, params object[] pairs)
        {
            // Pairs alternate column and value: Set(row, "A", 1, "B", 2) sets A to 1 and B to 2.
            // An odd count throws on the last name.
            for (int i = 0; i < pairs.Length; i += 2) row[(string)pairs[i]] = pairs[i + 1];
        }

        /// <summary>
        /// Values come back in the order the columns are given, for comparison with an object
        /// array. Types must match exactly: a decimal cell equals 500000m, not the int 500000.
        /// </summary>
        protected static object[] Values(DataRow row, params string[] columns) => columns.Select(c => row[c]).ToArray();

        /// <summary>
        /// The list the grid's drop-down editor offers, read from the repository item's DataSource.
        /// </summary>
        protected static DataTable Lookup(Form form, string field) => (DataTable)TestSupport.Field<RepositoryItemLookUpEdit>(form, field).DataSource;

        /// <summary>Edits a loaded row and adds one: Reset (answered OK) puts the table back as loaded.</summary>
        protected static void ResetPutsBack(Form form, string field, string key, object value, string column, object changed)
        {
            DataTable dt = Table(form, field);
            // A snapshot of the edited cell and the row count as loaded, e.g. { "Fuel", 12 }.
            object[] loaded = { Row(dt, key, value)[column], dt.Rows.Count };
            // The row is looked up by key each time instead of keeping the reference, so the check
            // holds whether Reset restores the same row objects or loads new ones.
            Row(dt, key, value)[column] = changed;
            // The added row must vanish too, so Reset has to undo both an edit and an insert.
            Press(form, "btnFWAdd");
            // Reset's confirmation gets Press's default answer, OK.
            Press(form, "btnFWReset");
            Assert.Equal(loaded, new[] { Row(dt, key, value)[column], dt.Rows.Count });
            // After Reset the form must no longer report unsaved changes.
            Assert.False(Dirty(form));
        }

        /// <summary>Delete with no row selected asks for one; with the row selected, answered Yes, it deletes.</summary>
        protected static string Delete(Form form, string view, string field, string key, object value, Action untouched)
        {
            // With the selection cleared, the first press takes the path that asks for a row.
            TestSupport.Field<GridView>(form, view).ClearSelection();
            Assert.Contains("Please select a row first.", Press(form, "btnFWDelete"));
            // The caller's check that the database still holds the row after the refused delete.
            untouched();
            Select(form, view, Row(Table(form, field), key, value));
            // Yes answers the delete confirmation. The returned texts let the caller assert the
            // message shown afterwards.
            string shown = Press(form, "btnFWDelete", DialogResult.Yes);
            // Row gives null once the row is removed or marked Deleted.
            Assert.Null(Row(Table(form, field), key, value));
            return shown;
        }

        /// <summary>
        /// Throws an invalid-cast exception for a screen that isn't a CCommonForm.
        /// </summary>
        protected static bool Dirty(Form form) => ((CCommonForm)form).DirtyData;
    }

    public class AllowanceSettingTests : MasterDataScreen
    {
        private static void On(Action<Form> test) => On("AllowanceSetting", "Allowance setting", test);

        /// <summary>
        /// Seeds through the screen's stored procedure with fixed values (Taxable true,
        /// DefaultAmount 500000), which OpenListsTheAllowancesAndTheRules expects to see back.
        /// </summary>
        private static void Insert(string code, string name) => TestSupport.Db.exec("ALLOWANCE_UPDATE", "@AllowanceCode", code, "@AllowanceName", name, "@Taxable", true,
                "@ForSalary", 1, "@Customize", false, "@DefaultAmount", 500000, "@AllowanceRuleID", 0, "@Visible", 1);

        /// <summary>
        /// Reads the stored rows by code straight from the table, not through the screen.
        /// </summary>
        private static DataTable Saved(string code) => Query("select * from tblAllowanceSetting where AllowanceCode = @Code", "@Code", code);

        [Fact]
        public void OpenListsTheAllowancesAndTheRules()
        {
            string code = Unique();
            // The rule is created before the screen opens, so the lookup loaded on opening must
            // contain it.
            int rule = NewKey("tblAllowanceRule", "AllowanceRuleID", "Description", "Rule " + code);
            Insert(code, "Lunch");
            On(form =>
            {
                Assert.Equal("Allowance setting", form.Text);
                DataRow row = Row(Table(form, "dtAllowance"), "AllowanceCode", code);
                // DefaultAmount comes back as a decimal, hence 500000m.
                Assert.Equal(new object[] { "Lunch", true, 500000m }, Values(row, "AllowanceName", "Taxable", "DefaultAmount"));
                DataTable rules = Lookup(form, "rpeAllowanceRule");
                Assert.Equal("Rule " + code, Row(rules, "AllowanceRuleID", rule)["Description"]);
            });
        }

        [Fact]
        public void AnAddedAllowanceIsSavedAndSavingAgainUpdatesIt()
        {
            string code = Unique();
            On(form =>
            {
                Press(form, "btnFWAdd");
                DataRow row = Last(form, "dtAllowance");
                // The defaults a new allowance row gets from Add: not taxable, amount 0, rule 0,
                // visible.
                Assert.Equal(new object[] { false, 0m, 0, true }, Values(row, "Taxable", "DefaultAmount", "AllowanceRuleID", "Visible"));
                // The int 200000 is converted by the decimal DataColumn when it is assigned.
                Set(row, "AllowanceCode", code, "AllowanceName", "Phone", "DefaultAmount", 200000, "Taxable", true);
                Assert.Contains("The data has been saved.", Press(form, "btnFWSave"));
                // ForSalary and Visible were never set by the test; the save is expected to write
                // both as true.
                Assert.Equal(new object[] { "Phone", 200000m, true, true, true },
                    Values(Saved(code).Rows[0], "AllowanceName", "DefaultAmount", "Taxable", "ForSalary", "Visible"));

                Row(Table(form, "dtAllowance"), "AllowanceCode", code)["AllowanceName"] = "Mobile phone";
                Press(form, "btnFWSave");
                // Assert.Single shows the second save updated the record instead of inserting
                // another.
                Assert.Equal("Mobile phone", Assert.Single(Saved(code).Rows.Cast<DataRow>())["AllowanceName"]);
                Assert.False(Dirty(form));
            });
        }

        [Fact]
        public void SaveRefusesAnEmptyCodeOrANegativeAmount()
        {
            string code = Unique();
            On(form =>
            {
                Press(form, "btnFWAdd");
                DataRow row = Last(form, "dtAllowance");
                // Only a name is set; the code stays empty. The check below looks the row up by
                // name, since there is no code to search by.
                row["AllowanceName"] = code;
                Assert.Contains("Please enter the required data.", Press(form, "btnFWSave"));
                Assert.Empty(Query("select * from tblAllowanceSetting where AllowanceName = @Name", "@Name", code).Rows);

                // Even with a code, -1 as amount is refused.
                Set(row, "AllowanceCode", code, "DefaultAmount", -1);
                Assert.Contains("Please enter the required data.", Press(form, "btnFWSave"));
                Assert.Empty(Saved(code).Rows);
                // A refused save keeps the changes pending.
                Assert.True(Dirty(form));

                // 0 is accepted, so the amount only has to be non-negative.
                row["DefaultAmount"] = 0;
                Press(form, "btnFWSave");
                Assert.Single(Saved(code).Rows);
            });
        }

        [Fact]
        public void DeleteAsksForASelectionThenDeletesTheSelectedAllowances()
        {
            // Two allowances are seeded so the test can show that only the selected one goes.
            string code = Unique(), kept = Unique();
            Insert(code, "Travel");
            Insert(kept, "Housing");
            On(form => Assert.Contains("The data has been deleted.",
                Delete(form, "grvALLOWANCE", "dtAllowance", "AllowanceCode", code, () => Assert.Single(Saved(code).Rows))));
            // Checked after the screen has closed, straight in the database.
            Assert.Empty(Saved(code).Rows);
            Assert.Single(Saved(kept).Rows);
        }

        [Fact]
        public void ResetPutsBackTheLoadedAllowances()
        {
            string code = Unique();
            Insert(code, "Fuel");
            On(form => ResetPutsBack(form, "dtAllowance", "AllowanceCode", code, "AllowanceName", "Changed"));
        }
    }

    public class TaxSettingTests : MasterDataScreen
    {
        private static void On(Action<Form> test) => On("TaxSetting", "Tax setting", test);

        private static DataTable Saved(string name) => Query("select * from tblTaxSetting where TaxName = @Name", "@Name", name);

        /// <summary>
        /// Seeds one bracket from 5000000 to 10000000 with a progressive amount of 250000, through
        /// the screen's procedure.
        /// </summary>
        private static void Insert(string name, decimal percent) => TestSupport.Db.exec("MD_TAXSETTING_UPDATE", "@TaxName", name, "@Surtax", false, "@Incomefrom", 5000000, "@IncomeTo", 10000000,
                "@Taxpercent", percent, "@ProgressiveAmount", 250000, "@Description", "Bracket", "@EffectDate", new DateTime(2024, 1, 1));

        [Fact]
        public void OpenListsTheTaxBrackets()
        {
            string name = Unique();
            Insert(name, 10);
            On(form =>
            {
                DataRow row = Row(Table(form, "dtTax"), "TaxName", name);
                Assert.Equal(new object[] { 5000000m, 10000000m, 10m, 250000m, new DateTime(2024, 1, 1) },
                    Values(row, "IncomeFrom", "IncomeTo", "TaxPercent", "ProgressiveAmount", "EffectDate"));
            });
        }

        [Fact]
        public void AnAddedBracketIsSavedAndSavingAgainUpdatesIt()
        {
            string name = Unique();
            On(form =>
            {
                Press(form, "btnFWAdd");
                DataRow row = Last(form, "dtTax");
                // A new bracket takes today as its effect date; .Date drops any time part.
                Assert.Equal(DateTime.Today, ((DateTime)row["EffectDate"]).Date);
                // IncomeFrom, ProgressiveAmount and SurTax are left alone; the save must store 0,
                // 0 and false for them.
                Set(row, "TaxName", name, "IncomeTo", 5000000, "TaxPercent", 5, "EffectDate", new DateTime(2024, 7, 1));
                Assert.Contains("The data has been saved.", Press(form, "btnFWSave"));
                Assert.Equal(new object[] { 0m, 5000000m, 5m, 0m, false, new DateTime(2024, 7, 1) }, Values(Saved(name).Rows[0],
                    "IncomeFrom", "IncomeTo", "TaxPercent", "ProgressiveAmount", "SurTax", "EffectDate"));

                // The double 7.5 is converted to the decimal column's type.
                Row(Table(form, "dtTax"), "TaxName", name)["TaxPercent"] = 7.5;
                Press(form, "btnFWSave");
                Assert.Equal(7.5m, Assert.Single(Saved(name).Rows.Cast<DataRow>())["TaxPercent"]);
                Assert.False(Dirty(form));
            });
        }

        [Fact]
        public void SaveRefusesABracketWithoutName()
        {
            string description = Unique();
            On(form =>
            {
                Press(form, "btnFWAdd");
                // Only a description is set, so the name is empty; the row is searched by that
                // description.
                Last(form, "dtTax")["Description"] = description;
                Assert.Contains("Please enter the required data.", Press(form, "btnFWSave"));
                Assert.Empty(Query("select * from tblTaxSetting where Description = @D", "@D", description).Rows);
                Assert.True(Dirty(form));
            });
        }

        [Fact]
        public void DeleteAsksForASelectionThenDeletesTheSelectedBrackets()
        {
            string name = Unique(), other = Unique();
            Insert(name, 15);
            Insert(other, 15);
            On(form =>
            {
                // An unsaved edit to another bracket, made before the delete, which the delete
                // must not throw away.
                Row(Table(form, "dtTax"), "TaxName", other)["TaxPercent"] = 30;
                Assert.Contains("The data has been deleted.",
                    Delete(form, "grvTax", "dtTax", "TaxName", name, () => Assert.Single(Saved(name).Rows)));
                // the unsaved edit of another bracket stays
                Assert.Equal(30m, Row(Table(form, "dtTax"), "TaxName", other)["TaxPercent"]);
                // Still dirty, since that edit was never saved.
                Assert.True(Dirty(form));
            });
            // Checked after closing: the deletion reached the database.
            Assert.Empty(Saved(name).Rows);
        }

        [Fact]
        public void ResetPutsBackTheLoadedBrackets()
        {
            string name = Unique();
            Insert(name, 20);
            On(form => ResetPutsBack(form, "dtTax", "TaxName", name, "TaxPercent", 25));
        }
    }

    public class OvertimeSettingTests : MasterDataScreen
    {
        private static void On(Action<Form> test) => On("OvertimeSetting", "Overtime setting", test);

        /// <summary>
        /// Field names of the screen's two tables, the overtime bands and the deducted times.
        /// </summary>
        private const string BANDS = "m_dtOvertimeSetting", DEDUCTIONS = "m_dtOTDeductedTime";

        /// <summary>
        /// Times are DateTime values on one fixed day, so values read back compare equal only with
        /// the same date part; At(17) is 17:00 on that day.
        /// </summary>
        private static DateTime At(int hour) => new DateTime(1900, 1, 1, hour, 0, 0);

        private static void Insert(int dayType, int shift, string description)
        {
            // The band and the deduction share the description, so both are found by the token.
            TestSupport.Db.exec("MD_OverTimeSetting_Update", "@DayType", dayType, "@OvFrom", At(17), "@OvTo", At(22),
                "@Description", description, "@OvValue", 150, "@LoginID", 1);
            TestSupport.Db.exec("MD_OverTimeDeducted_Update", "@ShiftID", shift, "@DeductedStart", At(12), "@DeductedEnd", At(13),
                "@DeductedValue", 1, "@Description", description, "@LoginID", 1);
        }

        private static DataTable Saved(string table, string description) => Query("select * from " + table + " where Description = @D", "@D", description);

        [Fact]
        public void OpenListsBandsDeductionsDayTypesAndShifts()
        {
            string u = Unique();
            // The day type is a tblHolidayStatus row, offered by the rpeOTKindList lookup.
            int dayType = NewKey("tblHolidayStatus", "HolidayStatusID", "HolidayDescription", "Day " + u);
            int shift = NewShift(u);
            Insert(dayType, shift, u);
            On(form =>
            {
                Assert.Equal(new object[] { dayType, At(17), At(22), 150m },
                    Values(Row(Table(form, BANDS), "Description", u), "DayType", "OvFrom", "OvTo", "OvValue"));
                Assert.Equal(new object[] { shift, At(12), At(13), 1m }, Values(Row(Table(form, DEDUCTIONS), "Description", u),
                    "ShiftID", "DeductedStart", "DeductedEnd", "DeductedValue"));
                DataTable days = Lookup(form, "rpeOTKindList");
                DataTable shifts = Lookup(form, "rpeShiftList");
                Assert.Equal("Day " + u, Row(days, "HolidayStatusID", dayType)["HolidayDescription"]);
                Assert.Equal("Shift " + u, Row(shifts, "ShiftID", shift)["ShiftName"]);
            });
        }

        [Fact]
        public void AnAddedBandIsSavedAndSavingAgainUpdatesIt()
        {
            string u = Unique();
            On(form =>
            {
                // Each grid has its own add button, while btnFWSave saves both tables.
                Press(form, "btnOvertimeAdd");
                DataRow row = Last(form, BANDS);
                // A new band starts with day type 0 and is saved with it, as the assertion below
                // checks.
                Assert.Equal(0, row["DayType"]);
                Set(row, "OvFrom", At(18), "OvTo", At(23), "OvValue", 200, "Description", u);
                Assert.Contains("The data has been saved.", Press(form, "btnFWSave"));
                Assert.Equal(new object[] { 0, At(18), At(23), 200m }, Values(Saved("tblOvertimeSetting", u).Rows[0], "DayType", "OvFrom", "OvTo", "OvValue"));

                Row(Table(form, BANDS), "Description", u)["OvValue"] = 300;
                Press(form, "btnFWSave");
                Assert.Equal(300m, Assert.Single(Saved("tblOvertimeSetting", u).Rows.Cast<DataRow>())["OvValue"]);
                Assert.False(Dirty(form));
            });
        }

        [Fact]
        public void AnAddedDeductionIsSaved()
        {
            string u = Unique();
            int shift = NewShift(u);
            On(form =>
            {
                Press(form, "btnDeductionAdd");
                DataRow row = Last(form, DEDUCTIONS);
                // A new deduction starts with shift 0 before the test sets one.
                Assert.Equal(0, row["ShiftID"]);
                Set(row, "ShiftID", shift, "DeductedStart", At(12), "DeductedEnd", At(13), "DeductedValue", 1, "Description", u);
                Press(form, "btnFWSave");
                // Assert.Single shows the deduction was saved exactly once.
                Assert.Equal(new object[] { shift, At(12), At(13), 1m }, Values(Assert.Single(Saved("tblOverTimeDeducted", u).Rows.Cast<DataRow>()),
                    "ShiftID", "DeductedStart", "DeductedEnd", "DeductedValue"));
            });
        }

        [Fact]
        public void TimesTypedIntoTheEmptyCellsOfANewBandAreSaved()
        {
            string u = Unique();
            On(form =>
            {
                Press(form, "btnOvertimeAdd");
                Set(Last(form, BANDS), "OvValue", 200, "Description", u);
                GridView view = TestSupport.Field<GridView>(form, "grvOvertimeSetting");
                GridControl grid = TestSupport.Field<GridControl>(form, "grdOvertimeSetting");
                // Focuses the new row, which Add placed last.
                view.FocusedRowHandle = view.RowCount - 1;
                foreach (string[] typed in new[] { new[] { "OvFrom", "17:00" }, new[] { "OvTo", "21:30" } })
                {
                    // The first key opens the cell's editor, which takes the rest.
                    view.FocusedColumn = view.Columns.Cast<GridColumn>().Single(c => c.FieldName == typed[0]);
                    // The first character goes to the grid's inner control while the cell is
                    // focused.
                    TestSupport.Type(grid.Controls.OfType<DataGridView>().Single(), typed[1].Substring(0, 1));
                    // The open editor is the one visible BaseEdit in the grid, and the remaining
                    // keys go to its first child control.
                    Control editor = grid.Controls.OfType<BaseEdit>().Single(e => e.Visible).Controls[0];
                    TestSupport.Type(editor, typed[1].Substring(1));
                    // Enter closes the editor and commits the typed time to the row.
                    TestSupport.Key(editor, Keys.Enter);
                }
                Press(form, "btnFWSave");
                DataRow saved = Saved("tblOvertimeSetting", u).Rows[0];
                // Only times of day are compared, so the date part the editor gives doesn't
                // matter; "21:30" must become 21 hours 30 minutes.
                Assert.Equal(new[] { new TimeSpan(17, 0, 0), new TimeSpan(21, 30, 0) }, new[] { ((DateTime)saved["OvFrom"]).TimeOfDay, ((DateTime)saved["OvTo"]).TimeOfDay });
            });
        }

        [Fact]
        public void DeletedBandsAndDeductionsGoOnSaveAfterTheConfirmation()
        {
            string u = Unique();
            // Day type 0 and shift 0, the same defaults a new row gets.
            Insert(0, 0, u);
            On(form =>
            {
                DataRow band = Row(Table(form, BANDS), "Description", u);
                DataRow deduction = Row(Table(form, DEDUCTIONS), "Description", u);
                Select(form, "grvOvertimeSetting", band);
                // Answering No leaves the band untouched.
                Press(form, "btnOvertimeDelete", DialogResult.No);
                Assert.Equal(DataRowState.Unchanged, band.RowState);

                Press(form, "btnOvertimeDelete", DialogResult.Yes);
                Select(form, "grvDeductionTime", deduction);
                Press(form, "btnDeductionDel", DialogResult.Yes);
                Assert.Equal(new[] { DataRowState.Deleted, DataRowState.Deleted }, new[] { band.RowState, deduction.RowState });
                Assert.Single(Saved("tblOvertimeSetting", u).Rows);

                // The one save removes both rows from their tables.
                Press(form, "btnFWSave");
                Assert.Empty(Saved("tblOvertimeSetting", u).Rows);
                Assert.Empty(Saved("tblOverTimeDeducted", u).Rows);
            });
        }

        [Fact]
        public void ResetPutsBackBothTables()
        {
            string u = Unique();
            Insert(0, 0, u);
            On(form =>
            {
                DataTable bands = Table(form, BANDS);
                int count = bands.Rows.Count;
                DataRow band = Row(bands, "Description", u);
                DataRow deduction = Row(Table(form, DEDUCTIONS), "Description", u);
                // Three pending changes across both tables: an edit, an added band and a deleted
                // deduction.
                band["OvValue"] = 400;
                Press(form, "btnOvertimeAdd");
                Select(form, "grvDeductionTime", deduction);
                Press(form, "btnDeductionDel", DialogResult.Yes);
                Press(form, "btnFWReset");
                // Reset undoes all three: the old value 150, the old count and an unchanged
                // deduction.
                Assert.Equal(new object[] { 150m, count, DataRowState.Unchanged }, new object[] { band["OvValue"], bands.Rows.Count, deduction.RowState });
                Assert.False(Dirty(form));
            });
        }
    }

    public class DataSettingTests : MasterDataScreen
    {
        /// <summary>Opens the table editor from the main window's menu item of the table.</summary>
        private static void On(string item, Action<Form> test)
        {
            // Builds the main window on the test database with user 1, "admin"; 63L is passed as
            // it stands.
            MainForm main = new MainForm(TestSupport.Db, new LoginForm { UserID = 1, UserName = "admin" }, 63L);
            main.Show();
            // Searches every second-level menu item for the given text; First throws if there is
            // none.
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(part => part.DropDownItems.OfType<ToolStripMenuItem>())
                .First(i => i.Text == item).PerformClick();
            // Processes pending messages so the form opened by the click exists before
            // ActiveMdiChild is read.
            Application.DoEvents();
            // The login's user name must reach the main window's object manager.
            Assert.Equal("admin", TestSupport.Field<CRunableObjectManager>(main, "m_objManager").UserName);
            // On closes the MainForm too, because this form is its MDI child.
            On(main.ActiveMdiChild, test);
        }

        private static void On(Action<Form> test) => On("Working shifts", test);

        private static DataTable Rows(Form form) => Table(form, "m_dtTableData");

        private static DataTable Shift(int id) => Query("select * from tblWorkingShift where ShiftID = @ID", "@ID", id);

        /// <summary>
        /// The highest log id before the test, or 0 on an empty log. Log(since) then sees only
        /// newer entries.
        /// </summary>
        private static int LastLog() => Convert.ToInt32(Query("select coalesce(max(LogID), 0) from tblEZLogMasterData").Rows[0][0]);

        /// <summary>The entries logged on the table of shifts since the given one.</summary>
        private static DataRow[] Log(int since) => Query("select * from tblEZLogMasterData where LogID > @Since and FunctionClassName = 'DataSetting.tblWorkingShift' and ScreenName = 'Working shifts' and LoginID = 1",
                "@Since", since).Rows.Cast<DataRow>().ToArray();

        [Fact]
        public void OpenListsTheTableAndFollowsItsSetting()
        {
            string u = Unique();
            int shift = NewShift(u);
            On(form =>
            {
                Assert.Equal("Working shifts", form.Text);
                Assert.Equal("Shift " + u, Row(Rows(form), "ShiftID", shift)["ShiftName"]);
                GridView view = TestSupport.Field<GridView>(form, "grvTableEditor");
                // The grid shows exactly the table's key and name columns, in that order.
                Assert.Equal(new[] { "ShiftID", "ShiftName" }, view.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Select(c => c.FieldName));
                // The second column is captioned "Shift name", not with its field name.
                Assert.Equal("Shift name", view.Columns[1].Caption);
                Assert.True(TestSupport.Field<SimpleButton>(form, "btnFWAdd").Enabled);
            });

            // A setting can lock columns and forbid adding and deleting.
            TestSupport.Db.exec("insert into tblDataSetting (TableName, ViewName, AllowAdd, ReadOnlyColumns) values ('tblUIMessage', 'tblUIMessage', 0, 'MessageText')");
            try
            {
                // Here the menu item's text is the table name itself.
                On("tblUIMessage", form =>
                {
                    Assert.True(Rows(form).Columns["MessageText"].ReadOnly);
                    // Passes only if both Add and Delete are disabled.
                    Assert.False(TestSupport.Field<SimpleButton>(form, "btnFWAdd").Enabled || TestSupport.Field<SimpleButton>(form, "btnFWDelete").Enabled);
                });
            }
            finally { TestSupport.Db.exec("delete from tblDataSetting where TableName = 'tblUIMessage'"); }
        }

        [Fact]
        public void AnAddedRowIsInsertedAndLogged()
        {
            string u = Unique();
            // NewShift took the maximum plus one, so one more is the next free key for the new
            // row.
            int shift = NewShift(u) + 1, since = LastLog();
            On(form =>
            {
                Press(form, "btnFWAdd");
                DataRow row = Last(form, "m_dtTableData");
                Set(row, "ShiftID", shift, "ShiftName", "New " + u);
                // Saving on this screen asks for confirmation, answered Yes.
                Assert.Contains("The data has been saved.", Press(form, "btnFWSave", DialogResult.Yes));
                Assert.Equal("New " + u, Shift(shift).Rows[0]["ShiftName"]);
                // An add is logged with the key column's name, an empty old value and the key in
                // brackets, e.g. "[8]".
                Assert.Equal(new object[] { "Add new", "ShiftID", "", "[" + shift + "]" },
                    Values(Assert.Single(Log(since)), "Action", "KeyName", "OldValue", "NewValue"));
                // The saved row stays listed, and the form is clean afterwards.
                Assert.NotNull(Row(Rows(form), "ShiftID", shift));
                Assert.False(Dirty(form));
            });
        }

        [Fact]
        public void AnEditedRowIsUpdatedAndTheChangeLogged()
        {
            string u = Unique();
            int shift = NewShift(u), since = LastLog();
            On(form =>
            {
                Row(Rows(form), "ShiftID", shift)["ShiftName"] = "Night " + u;
                Press(form, "btnFWSave", DialogResult.Yes);
                Assert.Equal("Night " + u, Shift(shift).Rows[0]["ShiftName"]);
                // An edit is logged with "([key] , column)" as key name, e.g. "([8] , ShiftName)",
                // and the cell's old and new texts.
                Assert.Equal(new object[] { "Modified", "([" + shift + "] , ShiftName)", "Shift " + u, "Night " + u },
                    Values(Assert.Single(Log(since)), "Action", "KeyName", "OldValue", "NewValue"));
            });
        }

        [Fact]
        public void AnAddedRowWithAKeyInUseIsRefused()
        {
            string u = Unique();
            int shift = NewShift(u), since = LastLog();
            On(form =>
            {
                // A new row before the refused one is not saved either, and both stay to be mended.
                Press(form, "btnFWAdd");
                Set(Last(form, "m_dtTableData"), "ShiftID", shift + 1, "ShiftName", "Next " + u);
                Press(form, "btnFWAdd");
                DataRow row = Last(form, "m_dtTableData");
                // This second new row reuses the key of the shift that already exists.
                Set(row, "ShiftID", shift, "ShiftName", "Copy " + u);
                Assert.Contains("This key already exists.", Press(form, "btnFWSave", DialogResult.Yes));
                // The existing row keeps its name and has no duplicate.
                Assert.Equal("Shift " + u, Assert.Single(Shift(shift).Rows.Cast<DataRow>())["ShiftName"]);
                Assert.Empty(Shift(shift + 1).Rows);
                Assert.Empty(Log(since));
                // Both added rows are still pending, to be corrected and saved again.
                Assert.Equal(2, Rows(form).GetChanges().Rows.Count);
                Assert.True(Dirty(form));
            });
        }

        [Fact]
        public void EmptyCellsAreSavedAsNullAndAnEditedKeyMovesTheRow()
        {
            // Seeds a row with only ShiftID and DeductedValue set. LAST_INSERT_ID() is MySQL's
            // function giving the key this connection just inserted.
            TestSupport.Db.exec("insert into tblOverTimeDeducted (ShiftID, DeductedValue) values (1, 5)");
            int id = Convert.ToInt32(Query("select LAST_INSERT_ID()").Rows[0][0]);
            // A setting that allows adding and locks no columns, removed again in the finally
            // below.
            TestSupport.Db.exec("insert into tblDataSetting (TableName, ViewName, AllowAdd, ReadOnlyColumns) values ('tblOverTimeDeducted', 'tblOverTimeDeducted', 1, '')");
            try
            {
                On("tblOverTimeDeducted", form =>
                {
                    // Moves the row's key from id to id + 2 and clears DeductedValue.
                    Set(Row(Rows(form), "DeductedID", id), "DeductedID", id + 2, "DeductedValue", DBNull.Value);
                    Press(form, "btnFWAdd");
                    // The added row takes id + 1, the key between, with only ShiftID filled in.
                    Set(Last(form, "m_dtTableData"), "DeductedID", id + 1, "ShiftID", 2);
                    Assert.Contains("The data has been saved.", Press(form, "btnFWSave", DialogResult.Yes));
                });
                DataTable saved = Query("select * from tblOverTimeDeducted where DeductedID between @ID and @ID + 2 order by DeductedID", "@ID", id);
                // After the save the old key id is gone; only id + 1 and id + 2 exist.
                Assert.Equal(new object[] { id + 1, id + 2 }, saved.Rows.Cast<DataRow>().Select(r => r["DeductedID"]));
                // Both rows hold null in DeductedStart and DeductedValue: the added row never had
                // them, and the edited row had its value cleared.
                Assert.All(saved.Rows.Cast<DataRow>(), r => Assert.Equal(new object[] { DBNull.Value, DBNull.Value }, Values(r, "DeductedStart", "DeductedValue")));
            }
            finally { TestSupport.Db.exec("delete from tblDataSetting where TableName = 'tblOverTimeDeducted'"); }
        }

        [Fact]
        public void DeleteAsksForASelectionThenDeletesAndLogsTheSelectedRows()
        {
            string u = Unique();
            // Created first, so it gets the lower key and sorts after the tested shift below.
            int other = NewKey("tblWorkingShift", "ShiftID", "ShiftName", "Other " + u);
            int shift = NewShift(u), since = LastLog();
            // Sorted newest first, the grid shows the shift where the table holds another row.
            On(form =>
            {
                // The grid follows the table's DefaultView sort, which is what Select's walk over
                // row handles handles.
                Rows(form).DefaultView.Sort = "ShiftID DESC";
                Delete(form, "grvTableEditor", "m_dtTableData", "ShiftID", shift, () => Assert.Single(Shift(shift).Rows));
            });
            Assert.Empty(Shift(shift).Rows);
            Assert.Single(Shift(other).Rows);
            // A delete is logged with the key column and the deleted key in brackets as the old
            // value.
            Assert.Equal(new object[] { "Delete", "ShiftID", "[" + shift + "]" }, Values(Assert.Single(Log(since)), "Action", "KeyName", "OldValue"));
        }

        [Fact]
        public void ResetPutsBackTheLoadedRows()
        {
            string u = Unique();
            int shift = NewShift(u);
            On(form => ResetPutsBack(form, "m_dtTableData", "ShiftID", shift, "ShiftName", "Changed"));
        }

        [Fact]
        public void ExportWritesTheListedRows()
        {
            string u = Unique();
            NewShift(u);
            // A temporary .xls path unique to this run, deleted after reading.
            string file = Path.Combine(Path.GetTempPath(), "taltetra-shifts-" + u + ".xls");
            // Given a delegate instead of a DialogResult, Answer lets this code handle the dialogs
            // the Export button opens.
            On(form => TestSupport.Answer(() => TestSupport.Field<IButtonControl>(form, "btnExport").PerformClick(), delegate
            {
                // The export dialog asks for the file in a save dialog of its own; anything else is closed.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is TALTETRA.Common.ExportData)).ToList())
                {
                    // Any other modal window is closed so the export can go on.
                    if (dialog.Text != "Export to Excel file...") { dialog.Close(); continue; }
                    // The combo box the user can type in (not DropDownList) takes the file path.
                    foreach (ComboBox box in All(dialog).OfType<ComboBox>().Where(c => c.DropDownStyle != ComboBoxStyle.DropDownList)) box.Text = file;
                    // The "&" is stripped because a mnemonic can appear in the button text as
                    // "&Save".
                    foreach (Button button in All(dialog).OfType<Button>().Where(b => b.Text.Replace("&", "") == "Save")) button.PerformClick();
                }
            }));
            ISheet sheet;
            // Reads the workbook with NPOI's HSSF reader for the .xls format and takes the first
            // sheet.
            using (FileStream fs = File.OpenRead(file)) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            File.Delete(file);
            // Row 0 holds the column captions; cell 1 is the name column.
            Assert.Equal("Shift name", sheet.GetRow(0).GetCell(1).ToString());
            // Rows 1 to LastRowNum hold the data, and the new shift's name must be among them.
            Assert.Contains("Shift " + u, Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r).GetCell(1).ToString()));
        }

        /// <summary>
        /// Yields every descendant control depth-first, each child before its own children, so
        /// controls nested in panels are found too.
        /// </summary>
        private static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
                foreach (Control c in new[] { child }.Concat(All(child))) yield return c;
        }
    }
}

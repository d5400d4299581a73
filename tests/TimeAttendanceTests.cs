using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TALTETRA.Component.Framework;
using TALTETRA.Component.MainFrame;
using Xunit;
using static TALTETRA.Tests.TA;
using static TALTETRA.Tests.TestSupport;

namespace TALTETRA.Tests
{
    // What the time-attendance tests share. Each test has its own employee and shift.
    internal static class TA
    {
        public static readonly int Year = DateTime.Now.Year - 3;

        public static DateTime Day(int month, int day) => new DateTime(Year, month, day);
        public static string Unique() => "TA" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public static void Exec(string sql, params object[] args) => Db.exec(sql, args);
        public static DataTable Query(string sql, params object[] args) => Db.execReturnDataTable(sql, args);
        public static T F<T>(Form form, string name) => Field<T>(form, name);
        public static bool Dirty(Form form) => ((CCommonForm)form).DirtyData;
        public static void Lock(bool on) => Exec(on ? "insert ignore into tblSalaryLock values (11, @Year, 'x')"
            : "delete from tblSalaryLock where Month = 11 and Year = @Year", "@Year", Year);

        public static int Employee(string id)
        {
            Exec("insert into tblEmployee (EmployeeID, FullName, HireDate) values (@ID, @Name, '2010-01-01')", "@ID", id, "@Name", "Name " + id);
            int shift = Convert.ToInt32(Query("select coalesce(max(ShiftID), 0) + 1 from tblWorkingShift").Rows[0][0]);
            Exec("insert into tblWorkingShift (ShiftID, ShiftName) values (@ID, @Name)", "@ID", shift, "@Name", "Shift " + id);
            Exec("insert into tblShiftTime values (@ID, '2000-01-01 08:00', '2000-01-01 17:00')", "@ID", shift);
            return shift;
        }

        public static void Attend(string id, DateTime day, int shift, string start, string end, int holiday = 0) =>
            Exec("insert into tblCheckTime (EmployeeID, AttDate, ShiftID, AttStart, AttEnd, HolidayStatus) values (@ID, @Day, @Shift, @In, @Out, @Holiday)",
                "@ID", id, "@Day", day, "@Shift", shift, "@In", At(day, start), "@Out", At(day, end), "@Holiday", holiday);

        // The employee's saved days: day, half, times, leave, leave status, time status, approved.
        public static string[] Saved(string id) => Query("select * from tblCheckTime where EmployeeID = @ID order by AttDate, Half", "@ID", id).Rows.Cast<DataRow>()
            .Select(r => string.Join(" ", ((DateTime)r["AttDate"]).Day, r["Half"], Time(r["AttStart"]), Time(r["AttEnd"]), r["LeaveCode"], r["LeaveStatus"], r["TimeStatus"], r["Approve"])).ToArray();

        private static string Time(object t) => t is DateTime ? ((DateTime)t).ToString("dd HH:mm") : "-";

        private static object At(DateTime day, string time) => time == null ? (object)DBNull.Value : day + TimeSpan.Parse(time);

        // Opens the screen from the main window's menu (signed in with the rights), runs the test on it and closes the window.
        public static void On(string caption, Action<Form> test, long rights = 63)
        {
            MainForm main = new MainForm(Db, new LoginForm { UserID = 1, UserName = "admin" }, rights);
            main.Show();
            ToolStripMenuItem part = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Time attendance");
            Answer(() => part.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick(), DialogResult.OK);
            Application.DoEvents();
            try { test(main.ActiveMdiChild); }
            finally { Answer(() => main.Close(), DialogResult.OK); }
        }

        public static string Press(Form form, string button, DialogResult answer = DialogResult.Yes) =>
            string.Join("|", Answer(() => F<IButtonControl>(form, button).PerformClick(), answer));

        public static string Load(Form form, string id, DateTime from, DateTime to, DialogResult answer = DialogResult.Yes)
        {
            F<DateEdit>(form, "dtpFromDate").EditValue = from;
            F<DateEdit>(form, "dtpToDate").EditValue = to;
            F<TextEdit>(form, "txtEmployeeID").Text = id;
            Call(form, "txtEmployeeID_Leave", null, EventArgs.Empty);
            return Press(form, "btnLoad", answer);
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public static void WithFile(Action action, string file) => Answer(action, dialog =>
        {
            if (dialog is TALTETRA.Common.ExportData) return;
            ComboBox name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
            Button ok = All(dialog).OfType<Button>().FirstOrDefault(b => new[] { "Save", "Open" }.Contains(b.Text.Replace("&", "")));
            if (name != null && ok != null) { name.Text = file; ok.PerformClick(); }
            else dialog.DialogResult = DialogResult.OK;
        });

        // Presses Export, saving to a new file; gives back the texts of the first cells of its rows.
        public static string[] Export(Form form)
        {
            string file = Path.Combine(Path.GetTempPath(), Unique() + ".xls");
            WithFile(() => F<IButtonControl>(form, "btnExport").PerformClick(), file);
            using (FileStream fs = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => string.Join(",", sheet.GetRow(r).Cells.Take(3))).ToArray();
            }
        }
    }

    public class IOApprovalTests
    {
        private static string Id, Email;

        // An employee late 10 minutes on the 4th (also in November), early 30 minutes on the 5th and on time on the 6th.
        private static void Days()
        {
            Id = Unique();
            Email = Id + "@taltetra.test";
            int shift = Employee(Id);
            Exec("insert into tblEmployeeEmail values (@ID, @Email)", "@ID", Id, "@Email", Email);
            Attend(Id, Day(3, 4), shift, "08:10", "17:00");
            Attend(Id, Day(3, 5), shift, "08:00", "16:30");
            Attend(Id, Day(3, 6), shift, "07:55", "17:05");
            Attend(Id, Day(11, 4), shift, "08:10", "17:00");
        }

        private static string Load(Form f, int month = 3, DialogResult answer = DialogResult.Yes) => TA.Load(f, Id, Day(month, 1), Day(month, 30), answer);
        private static object Cell(Form f, string column, int row = 0) => F<DataTable>(f, "m_dtIOList").Rows[row][column];
        private static GridView View(Form f) => F<GridView>(f, "grvIOApprovalList");
        private static object[] Shown(Form f, string box, bool on, string column)
        {
            F<CheckBox>(f, box).Checked = on;
            return Enumerable.Range(0, View(f).RowCount).Select(h => View(f).GetDataRow(h)[column]).ToArray();
        }
        private static DataTable Approvals() => Query("select * from tblInLateOutEarly where EmployeeID = @ID order by IODate", "@ID", Id);

        [Fact]
        public void LoadListsLateAndEarlyDaysFilteredByTheBoxesAndExportsThem()
        {
            Days();
            TA.On("Late arrival and early leave", f =>
            {
                Assert.Equal(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), F<DateEdit>(f, "dtpFromDate").EditValue);
                Assert.True(F<CheckBox>(f, "ckbInlate").Checked && F<CheckBox>(f, "ckbOutEarly").Checked && F<SimpleButton>(f, "btnSendmail").Visible);
                Assert.Equal("", Load(f));
                Assert.Equal("Name " + Id, F<TextEdit>(f, "txtFullName").Text);
                Assert.Equal(new[] { "4 Shift " + Id + " 10 10 0 0", "5 Shift " + Id + " 0 0 30 30" }, F<DataTable>(f, "m_dtIOList").Rows.Cast<DataRow>()
                    .Select(r => string.Join(" ", ((DateTime)r["IODate"]).Day, r["ShiftName"], r["Late"], r["Late_Appr"], r["Early"], r["Early_Appr"])));
                Assert.Equal(new object[] { 10L }, Shown(f, "ckbOutEarly", false, "Late"));
                Assert.Empty(Shown(f, "ckbInlate", false, "Late"));
                Assert.Equal(new object[] { 30L }, Shown(f, "ckbOutEarly", true, "Early"));
                Assert.Equal(2, Shown(f, "ckbInlate", true, "Early").Length);
                Assert.Equal(new[] { "Employee ID,Full name", Id + ",Name " + Id, Id + ",Name " + Id }, Export(f).Select(r => r.Remove(r.LastIndexOf(','))));
                Assert.Contains("The from date must not be after the to date.", TA.Load(f, Unique(), Day(3, 31), Day(3, 1)));
                Assert.Equal("", F<TextEdit>(f, "txtFullName").Text);
            });
        }

        [Fact]
        public void ApprovalsAreSavedButNotInALockedMonthAndResetDropsThem()
        {
            Days();
            Lock(true);
            try
            {
                TA.On("Late arrival and early leave", f =>
                {
                    Load(f);
                    GridView view = View(f);
                    view.SetRowCellValue(0, "Late_Appr", 5);
                    view.SetRowCellValue(0, "Approve_Late", true);
                    view.SetRowCellValue(0, "StatusID", 3);
                    view.SetRowCellValue(0, "IsPermission", true);
                    view.SetRowCellValue(0, "Reason_Late", "Bus");
                    view.SetRowCellValue(1, "Approve_Early", true);
                    Assert.Contains("Do you want to save the changes?", Press(f, "btnFWSave"));
                    Assert.Equal(new[] { "5 True 0  3 True Bus", "0  30 True   " }, Approvals().Rows.Cast<DataRow>().Select(r =>
                        string.Join(" ", r["Late_Appr"], r["Approve_Late"], r["Early_Appr"], r["Approve_Early"], r["StatusID"], r["IsPermission"], r["Reason_Late"])));
                    Assert.False(Dirty(f));

                        view.SetRowCellValue(0, "Late_Appr", 1);
                    Assert.Contains("Do you want to save the changes?", Load(f, 3, DialogResult.Cancel));
                    Assert.Equal(1L, Cell(f, "Late_Appr"));
                    Press(f, "btnFWSave", DialogResult.No);
                    Assert.Equal(5L, Cell(f, "Late_Appr"));
                    view.SetRowCellValue(0, "Late_Appr", 2);
                    Load(f, 11);
                    Assert.Equal(2, Approvals().Rows[0]["Late_Appr"]);

                    View(f).SetRowCellValue(0, "Late_Appr", 5);
                    Assert.Contains("The data of this period is locked.", Press(f, "btnFWSave"));
                    Assert.Equal(2, Approvals().Rows.Count);
                    Assert.Equal(10L, Cell(f, "Late_Appr"));
                    // Saving before a reload is refused too; the edit kept, the list is not reloaded.
                    View(f).SetRowCellValue(0, "Late_Appr", 6);
                    Answer(() => F<IButtonControl>(f, "btnLoad").PerformClick(), d => d.DialogResult = Texts(d).Contains("will be lost") ? DialogResult.No : DialogResult.Yes);
                    Assert.Equal(6L, Cell(f, "Late_Appr"));
                    View(f).SetRowCellValue(0, "Late_Appr", 7);
                    Assert.Contains("The changes will be lost. Continue?", Press(f, "btnFWReset"));
                    Assert.Equal(10L, Cell(f, "Late_Appr"));
                    Assert.False(Dirty(f));
                });
            }
            finally { Lock(false); }
        }

        [Fact]
        public void SendMailWarnsEachDayOfTheListAndIsOfferedOnlyWhenSet()
        {
            Days();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process sink = Process.Start(new ProcessStartInfo("python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:" + port)
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            try
            {
                for (int i = 0; i < 100; i++)
                    try { new TcpClient("127.0.0.1", port).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
                if (Query("MD_Company_List").Rows.Count == 0) Exec("insert into tblCompany (ComAcronymName) values ('TAL')");
                Exec("update tblEmailSetting set Username = 'hr@taltetra.test', Smtp = @Smtp, Title = @ID", "@Smtp", "127.0.0.1:" + port, "@ID", Id);
                TA.On("Late arrival and early leave", f =>
                {
                    Load(f);
                    Assert.Contains("The data has been processed.", Press(f, "btnSendmail", DialogResult.OK));
                });
                sink.Kill();  // each mail was printed before the sink answered it
                sink.WaitForExit();
                string[] mails = Mails(sink.StandardOutput.ReadToEnd());
                Assert.All(mails, m => Assert.Contains("|To: " + Email + "|Subject: " + Id + "|", m));
                Assert.EndsWith(" 4/3/" + Year + " Đi trễ 10 phút Về sớm 0 phút </h2>", mails[0]);
                Assert.EndsWith(" 5/3/" + Year + " Đi trễ 0 phút Về sớm 30 phút </h2>", mails[1]);

                Exec("update tblParameter set ParameterValue = '0' where ParameterName = 'EMAIL'");
                TA.On("Late arrival and early leave", f => Assert.False(F<SimpleButton>(f, "btnSendmail").Visible));
            }
            finally
            {
                if (!sink.HasExited) sink.Kill();
                Exec("update tblParameter set ParameterValue = '1' where ParameterName = 'EMAIL'; update tblEmailSetting set Username = '', Smtp = 'localhost'");
            }
        }

        // The mails the sink printed, a line as a Python bytes literal: the headers, then the body decoded.
        private static string[] Mails(string output)
        {
            return output.Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None).Skip(1).Select(m =>
            {
                string[] lines = m.Split('\n').Where(l => l.StartsWith("b'")).Select(l => l.TrimEnd().Substring(2).TrimEnd('\'')).ToArray();
                int body = Array.IndexOf(lines, "");
                return string.Join("|", lines.Take(body)) + "|" + Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(lines.Skip(body + 1))));
            }).ToArray();
        }
    }

    public class ImportWorkingScheduleTests
    {
        // A schedule laid out as the template: dates in row 16 from column E, employees from row 18 in column B, each day's code under its date.
        private static string Schedule(DateTime[] days, params object[][] rows)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Schedule");
            IRow head = sheet.CreateRow(15);
            for (int c = 0; c < 4; c++) head.CreateCell(c).SetCellValue("Title");
            for (int d = 0; d < days.Length; d++) head.CreateCell(4 + d).SetCellValue(days[d]);
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(17 + r);
                row.CreateCell(1).SetCellValue((string)rows[r][0]);
                for (int d = 1; d < rows[r].Length; d++)
                    if (rows[r][d] != null) row.CreateCell(3 + d).SetCellValue(rows[r][d].ToString());
            }
            string file = Path.Combine(Path.GetTempPath(), Unique() + ".xls");
            using (FileStream fs = File.Create(file)) book.Write(fs);
            return file;
        }

        private static string Import(Form f, string file)
        {
            WithFile(() => All(F<ButtonEdit>(f, "xbePath")).OfType<Button>().First().PerformClick(), file);
            return Press(f, "btnImport", DialogResult.OK);
        }

        private static string Leave(bool needBudget)
        {
            string code = "L" + Unique().Substring(2, 7);
            Exec("insert into tblLeaveSetting values (@Code, 'Annual leave', 1, @Need)", "@Code", code, "@Need", needBudget);
            return code;
        }

        [Fact]
        public void ImportWritesEachDayOfTheSchedule()
        {
            string id = Unique(), leave = Leave(false);
            int shift = Employee(id);
            string file = Schedule(new[] { Day(3, 4), Day(3, 5) }, new object[] { id, shift, leave });
            TA.On("Import working schedule", f =>
            {
                Assert.Contains("The data has been imported.", Import(f, file));
                Assert.Equal(new[] { 18, 18, 6 }, new[] { "speStartRow", "speEndRow", "speEndCol" }.Select(n => Convert.ToInt32(F<SpinEdit>(f, n).EditValue)));
                Assert.Equal("Success: 2 records updated.", F<Label>(f, "lblInfo").Text);
                Assert.Equal(new[] { "4 0 - -  0 1 True", "5 0 - - " + leave + " 3 1 True" }, Saved(id));
                Assert.Equal(shift, Query("select ShiftID from tblCheckTime where EmployeeID = @ID", "@ID", id).Rows[0][0]);
            });
        }

        [Fact]
        public void CellsThatCannotBeImportedAreLogged()
        {
            string id = Unique(), leave = Leave(true), unknown = Unique();
            int shift = Employee(id);
            Attend(id, Day(3, 4), shift + 1000, null, null);
            string file = Schedule(new[] { Day(3, 4), Day(3, 5), Day(11, 4) },
                new object[] { id, shift, leave, shift }, new object[] { unknown, shift, null, shift });
            Lock(true);
            try
            {
                TA.On("Import working schedule", f =>
                {
                    F<CheckBox>(f, "chkOverwrite").Checked = false;
                    Assert.Contains("Some data could not be imported; see the log.", Import(f, file));
                    Assert.Equal(new[] { "Dont overwrite data", "Employee does not have leave budget", "Cant not insert data which was backup",
                        "Employee does not Exist", "Value in excel file is null", "Employee does not Exist" },
                        F<ListBox>(f, "lstLog").Items.Cast<string>().Skip(1).Select(l => l.Split('\t').Last()));
                    Assert.Equal("Error: 6 records.", F<Label>(f, "lblError").Text);
                    Assert.Equal(new object[] { shift + 1000 }, Query("select ShiftID from tblCheckTime where EmployeeID = @ID", "@ID", id).Rows.Cast<DataRow>().Select(r => r[0]));
                });
            }
            finally { Lock(false); }
        }
    }

    public class ModifyTADataTests
    {
        private static string Id, Leave, Trip;
        private static int Month;

        // Opens the screen on an employee's days: 4 normal, 5 no time in, 6 no out, 7 none, 8 holiday, 9 work on holiday, 10 leave.
        private static void On(Action<Form> test, long rights = 63, int month = 3)
        {
            Id = Unique();
            Month = month;
            int shift = Employee(Id);
            Leave = "L" + Id.Substring(2);
            Trip = "T" + Id.Substring(2);
            Exec("insert into tblLeaveSetting values (@L, 'Annual leave', 1, 1), (@T, 'Business trip', 0, 0)", "@L", Leave, "@T", Trip);
            Exec("insert into tblLeaveBudget values (@ID, @Year, @L, 2)", "@ID", Id, "@Year", Year, "@L", Leave);
            string[] times = { "08:00", "17:00", null, "17:00", "08:00", null, null, null, null, null, "08:00", "12:00" };
            for (int d = 0; d < 6; d++) Attend(Id, Day(month, 4 + d), shift, times[2 * d], times[2 * d + 1], d < 4 ? 0 : 1);
            Exec("insert into tblCheckTime (EmployeeID, AttDate, ShiftID, LeaveCode, LeaveStatus, TimeStatus) values (@ID, @Day, @Shift, @L, 3, 3)", "@ID", Id, "@Day", Day(month, 10), "@Shift", shift, "@L", Leave);
            TA.On("Modify attendance data", f => { Load(f); test(f); }, rights);
        }

        private static string Load(Form f, string id = null, int from = 1) => TA.Load(f, id ?? Id, Day(Month, from), Day(Month, 31 - from));
        private static GridView View(Form f) => F<GridView>(f, "xgvActualList");
        private static int[] Days(Form f) => Enumerable.Range(0, View(f).RowCount).Select(h => ((DateTime)View(f).GetDataRow(h)["AttDate"]).Day).ToArray();
        private static int Handle(Form f, int day) => Array.IndexOf(Days(f), day);
        private static object Cell(Form f, int day, string column) => View(f).GetDataRow(Handle(f, day))[column];
        private static object[] Cells(Form f, int day, params string[] columns) => columns.Select(c => Cell(f, day, c)).ToArray();

        private static void Set(Form f, int day, string field, object value, int next = 0)
        {
            View(f).FocusedRowHandle = Handle(f, day) + next;
            View(f).SetRowCellValue(Handle(f, day) + next, field, value);
        }

        private static string Pick(Form f, string code, params int[] days)
        {
            View(f).ClearSelection();
            View(f).FocusedRowHandle = Handle(f, days[0]);
            foreach (int d in days) View(f).SelectRow(Handle(f, d));
            return string.Join("|", Answer(() => Call(f, "rxleLeaveKind_CloseUp", null, new CloseUpEventArgs(code)), DialogResult.OK));
        }

        [Fact]
        public void LoadListsTheDaysOfTheSituationsAndUnitsAsked()
        {
            string unit = Unique();
            Exec("insert into tblDepartment (DepartmentCode, DepartmentName) values (@C, @C); insert into tblSection (SectionCode, SectionName, DepartmentID) values (@C, @C, last_insert_id())", "@C", unit);
            int dept = (int)Query("select max(DepartmentID) from tblDepartment").Rows[0][0];
            On(f =>
            {
                Assert.Equal("Name " + Id, F<TextEdit>(f, "txtFullName").Text);
                Assert.Equal(new[] { 4, 5, 6, 7, 8, 9, 10 }, Days(f));
                F<CheckBox>(f, "ckbNormal").Checked = F<CheckBox>(f, "ckbHoliday").Checked = false;
                Load(f);
                Assert.Equal(new[] { 5, 6, 7, 9, 10 }, Days(f));
                Exec("update tblEmployee set DepartmentID = @Dept where EmployeeID = @ID", "@Dept", dept, "@ID", Id);
                F<LookUpEdit>(f, "cbxDepartment").EditValue = dept;
                Assert.Equal(new object[] { DBNull.Value, unit }, F<DataView>(f, "m_dvSection").Cast<DataRowView>().Select(r => r["SectionCode"]));
                Load(f, "");
                Assert.Equal(5, View(f).RowCount);
                Assert.Contains("The from date must not be after the to date.", Load(f, null, 30));
            });
        }

        [Fact]
        public void EditedTimesAreSavedAndUnapprovedOnesRejected()
        {
            On(f =>
            {
                Set(f, 7, "AttStart", new DateTime(1900, 1, 1, 8, 5, 0));
                Assert.Equal(1, Cell(f, 7, "TimeStatus"));
                Set(f, 7, "AttEnd", new DateTime(1900, 1, 1, 17, 10, 0));
                Assert.Equal(3, Cell(f, 7, "TimeStatus"));
                Set(f, 4, "Approve", false);
                Assert.Equal(DBNull.Value, Cell(f, 4, "AttStart"));
                Set(f, 6, "Approve", false);
                Set(f, 6, "Approve", true);
                Assert.Equal(Day(3, 6).AddHours(8), Cell(f, 6, "AttStart"));
                Assert.Contains("Do you want to save the changes?", Press(f, "btnFWSave"));
                Assert.Equal(new[] { "4 0 - -  0 1 False", "5 0 - 05 17:00  0 1 True", "6 0 06 08:00 -  0 1 True", "7 0 07 08:05 07 17:10  0 3 True" }, Saved(Id).Take(4));
                Assert.False(Dirty(f));
            });
        }

        [Fact]
        public void ALeaveIsPutOnTheSelectedRowsWithinItsBudget()
        {
            On(f =>
            {
                Assert.Equal(Id + " has no budget to register. Leave registration failed.", Pick(f, Leave, 5, 6, 8).Split('|')[1]);
                Assert.Equal(new object[] { Leave, 3, DBNull.Value }, Cells(f, 5, "LeaveCode", "LeaveStatus", "AttEnd"));
                Assert.Equal(new[] { DBNull.Value, DBNull.Value }, new[] { Cell(f, 6, "LeaveCode"), Cell(f, 8, "LeaveCode") });
                Pick(f, Trip, 7);
                Assert.Equal(new object[] { Trip, 0, Day(3, 7).AddHours(8), Day(3, 7).AddHours(17), "Business trip" },
                    Cells(f, 7, "LeaveCode", "LeaveStatus", "AttStart", "AttEnd", "Description"));
                Pick(f, "ZL", 10);
                Press(f, "btnFWSave");
                Assert.Equal(new[] { "5 0 - - " + Leave + " 3 3 True", "6 0 06 08:00 -  0 1 True", "7 0 07 08:00 07 17:00 " + Trip + " 0 3 True" }, Saved(Id).Skip(1).Take(3));
                Assert.Equal("10 0 - -  0 3 True", Saved(Id).Last());
            });
        }

        [Fact]
        public void AHalfDayLeaveSplitsTheDayAndAWholeDayJoinsIt()
        {
            On(f =>
            {
                Pick(f, Leave, 6);
                Set(f, 6, "LeaveStatus", 1);
                Assert.Equal(new[] { 4, 5, 6, 6, 7, 8, 9, 10 }, Days(f));
                Assert.Equal(Day(3, 6).AddHours(8), View(f).GetDataRow(Handle(f, 6) + 1)["AttStart"]);
                Press(f, "btnFWSave");
                Assert.Equal(new[] { "6 0 06 08:00 -  0 3 True", "6 1 - - " + Leave + " 1 3 True" }, Saved(Id).Skip(2).Take(2));
                Assert.Equal(new[] { 4, 5, 6, 6, 7, 8, 9, 10 }, Days(f));
                Set(f, 6, "LeaveStatus", 3, 1);
                Assert.Equal(new[] { 4, 5, 6, 7, 8, 9, 10 }, Days(f));
                Press(f, "btnFWSave");
                Assert.Equal(new[] { "6 0 - - " + Leave + " 3 3 True", "7 0 - -  0 1 True" }, Saved(Id).Skip(2).Take(2));
            });
        }

        [Fact]
        public void OnlyASuperUserChoosesOrEditsTheCompleteStatus()
        {
            foreach (long rights in new[] { 7L, 63L })
                On(f =>
                {
                    View(f).FocusedRowHandle = Handle(f, 5);
                    LookUpEdit status = new LookUpEdit();
                    status.Properties.DataSource = F<RepositoryItemLookUpEdit>(f, "rxleStatus").DataSource;
                    status.Properties.ValueMember = "StatusID";
                    status.EditValue = 3;
                    CloseUpEventArgs closeUp = new CloseUpEventArgs(3);
                    List<string> shown = Answer(() => Call(f, "rxleStatus_CloseUp", status, closeUp), DialogResult.OK);
                    View(f).FocusedRowHandle = Handle(f, 10);
                    CancelEventArgs e = new CancelEventArgs();
                    Call(f, "xgvActualList_ShowingEditor", View(f), e);
                    Assert.Equal(rights == 7, string.Concat(shown).Contains("Only a super user can choose this status."));
                    Assert.Equal(rights == 7 ? 1 : 3, status.EditValue);
                    Assert.Equal(rights != 7, closeUp.AcceptValue);
                    Assert.Equal(rights == 7, e.Cancel);
                }, rights);
        }

        [Fact]
        public void SaveRefusesBadTimesAndLockedDatesWhoseEditsAreReset()
        {
            Lock(true);
            try
            {
                On(f =>
                {
                    Set(f, 6, "AttStartDate", DBNull.Value);
                    Assert.Contains("Please enter the date.", Press(f, "btnFWSave"));
                    Set(f, 6, "AttStartDate", Day(11, 6));
                    Set(f, 4, "AttEnd", Day(11, 4).AddHours(7));
                    Set(f, 5, "Description", "x");
                    Assert.Contains("The time in must not be after the time out.", Press(f, "btnFWSave"));
                    Assert.Equal(Handle(f, 4), View(f).FocusedRowHandle);
                    Set(f, 4, "AttEnd", Day(11, 4).AddHours(17));
                    string shown = Press(f, "btnFWSave");
                    Assert.Contains("The data of this period is locked.", shown);
                    Assert.Contains("The changes will be lost. Continue?", shown);
                    Assert.Equal(DBNull.Value, Cell(f, 5, "Description"));
                    Assert.Empty(Query("select * from tblCheckTime where EmployeeID = @ID and Description is not null", "@ID", Id).Rows);
                    Assert.False(Dirty(f));
                }, 63, 11);
            }
            finally { Lock(false); }
        }

        [Fact]
        public void DoubleClickListsThePunchesAndExportWritesTheList()
        {
            On(f =>
            {
                Exec("insert into tblTmpAttend values (@ID, @T1, 1, 7), (@ID, @T2, 2, 8), (@ID, @T3, 1, 7)", "@ID", Id,
                    "@T1", Day(3, 4).AddMinutes(475), "@T2", Day(3, 5).AddHours(1), "@T3", Day(3, 6).AddHours(8));
                Load(f);
                View(f).FocusedRowHandle = Handle(f, 4);
                // The menu has a loop of its own: its items are read and it is closed from the message queue.
                string[] items = null;
                BindingFlags own = BindingFlags.Instance | BindingFlags.NonPublic;
                MethodInvoker close = delegate
                {
                    object tracker = typeof(Control).GetProperty("ActiveTracker", own).GetValue(f);
                    items = ((Menu)tracker.GetType().GetField("TopMenu").GetValue(tracker)).MenuItems.Cast<MenuItem>().Select(i => i.Text).ToArray();
                    tracker.GetType().GetMethod("Deactivate", own).Invoke(tracker, null);
                };
                new Thread(() => { Thread.Sleep(500); f.BeginInvoke(close); }).Start();
                Call(f, "xgvActualList_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(new[] { "04/03/" + Year + " 07:55:00, MachineNo = 7, In", "05/03/" + Year + " 01:00:00, MachineNo = 8, Out" }, items);
                Assert.Equal(Id + ",Name " + Id + ",Shift " + Id, Export(f)[1]);
            });
        }
    }
}

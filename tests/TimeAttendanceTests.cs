using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TALTETRA.Component.Framework;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>Data and steps the time-attendance tests share. Each test has its own employee and shift.</summary>
    internal static class TA
    {
        public static readonly int Year = DateTime.Now.Year - 3;

        public static DateTime Day(int month, int day) => new DateTime(Year, month, day);
        public static string Unique() => "TA" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public static void Exec(string sql, params object[] args) => TestSupport.Db.exec(sql, args);
        public static DataTable Query(string sql, params object[] args) => TestSupport.Db.execReturnDataTable(sql, args);
        public static T F<T>(Form form, string name) => TestSupport.Field<T>(form, name);

        /// <summary>A new employee with a shift of its own from 08:00 to 17:00; gives back the shift.</summary>
        public static int Employee(string id)
        {
            Exec("insert into tblEmployee (EmployeeID, FullName, HireDate) values (@ID, @Name, '2010-01-01')", "@ID", id, "@Name", "Name " + id);
            int shift = Convert.ToInt32(Query("select coalesce(max(ShiftID), 0) + 1 from tblWorkingShift").Rows[0][0]);
            Exec("insert into tblWorkingShift (ShiftID, ShiftName) values (@ID, @Name)", "@ID", shift, "@Name", "Shift " + id);
            Exec("insert into tblShiftTime (ShiftID, WorkStart, WorkEnd) values (@ID, '2000-01-01 08:00', '2000-01-01 17:00')", "@ID", shift);
            return shift;
        }

        /// <summary>A day of attendance with its times in and out ("hh:mm" or null).</summary>
        public static void Attend(string id, DateTime day, int shift, string start, string end, int holiday = 0)
        {
            Exec("insert into tblCheckTime (EmployeeID, AttDate, ShiftID, AttStart, AttEnd, HolidayStatus) values (@ID, @Day, @Shift, @In, @Out, @Holiday)",
                "@ID", id, "@Day", day, "@Shift", shift, "@In", At(day, start), "@Out", At(day, end), "@Holiday", holiday);
        }

        public static object At(DateTime day, string time) => time == null ? (object)DBNull.Value : day + TimeSpan.Parse(time);

        /// <summary>Opens the screen as the menu does (with the given rights), runs the test on it and closes it.</summary>
        public static void On(string screen, Action<Form> test, long rights = 63)
        {
            CRunableObjectManager manager = TestSupport.Manager();
            manager.UserRights = rights;
            object none;
            TestSupport.Answer(() => manager.OpenObject("TALTETRA.TimeAttendance", screen, false, screen, out none), DialogResult.OK);
            Application.DoEvents();
            Form form = manager.Parent.ActiveMdiChild;
            try { test(form); }
            finally { TestSupport.Answer(() => form.Close(), DialogResult.OK); }
        }

        /// <summary>Presses the button, answering every message box with the answer; gives back their texts.</summary>
        public static string Press(Form form, string button, DialogResult answer = DialogResult.Yes) =>
            string.Join("|", TestSupport.Answer(() => F<IButtonControl>(form, button).PerformClick(), answer));

        /// <summary>Types the period and the employee, and presses Load.</summary>
        public static string Load(Form form, string id, DateTime from, DateTime to, DialogResult answer = DialogResult.Yes)
        {
            F<DateEdit>(form, "dtpFromDate").EditValue = from;
            F<DateEdit>(form, "dtpToDate").EditValue = to;
            F<TextEdit>(form, "txtEmployeeID").Text = id;
            TestSupport.Call(form, "txtEmployeeID_Leave", null, EventArgs.Empty);
            return Press(form, "btnLoad", answer);
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Answers a file dialog with the file (other message boxes with OK); gives back their texts.</summary>
        public static string WithFile(Action action, string file) => string.Join("|", TestSupport.Answer(action, dialog =>
        {
            if (dialog is TALTETRA.Common.ExportData) return;
            ComboBox name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
            Button ok = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
            if (name != null && ok != null) { name.Text = file; ok.PerformClick(); }
            else dialog.DialogResult = DialogResult.OK;
        }));

        /// <summary>Presses Export, saving to a new file; gives back the texts of the cells of its first sheet.</summary>
        public static string[][] Export(Form form)
        {
            string file = Path.Combine(Path.GetTempPath(), Unique() + ".xls");
            WithFile(() => F<IButtonControl>(form, "btnExport").PerformClick(), file);
            using (FileStream fs = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r).Cells.Select(c => c.ToString()).ToArray()).ToArray();
            }
        }
    }

    public class IOApprovalTests
    {
        private static string Id, Email;
        private static int Shift;

        /// <summary>An employee late 10 minutes on 4 March, early 30 minutes on 5 March and on time on 6 March.</summary>
        private static void Days(int month = 3)
        {
            Id = TA.Unique();
            Email = Id + "@taltetra.test";
            Shift = TA.Employee(Id);
            TA.Exec("insert into tblEmployeeEmail (EmployeeID, Email) values (@ID, @Email)", "@ID", Id, "@Email", Email);
            TA.Attend(Id, TA.Day(month, 4), Shift, "08:10", "17:00");
            TA.Attend(Id, TA.Day(month, 5), Shift, "08:00", "16:30");
            TA.Attend(Id, TA.Day(month, 6), Shift, "07:55", "17:05");
        }

        private static DataTable List(Form f) => TA.F<DataTable>(f, "m_dtIOList");
        private static GridView View(Form f) => TA.F<GridView>(f, "grvIOApprovalList");
        private static DataTable Saved() => TA.Query("select * from tblInLateOutEarly where EmployeeID = @ID order by IODate", "@ID", Id);

        [Fact]
        public void LoadListsTheLateAndEarlyDaysAndTheBoxesFilterThem()
        {
            Days();
            TA.On("IOApproval", f =>
            {
                DateTime now = DateTime.Now;
                Assert.Equal(new DateTime(now.Year, now.Month, 1), TA.F<DateEdit>(f, "dtpFromDate").EditValue);
                Assert.True(TA.F<CheckBox>(f, "ckbInlate").Checked && TA.F<CheckBox>(f, "ckbOutEarly").Checked);
                Assert.True(TA.F<SimpleButton>(f, "btnSendmail").Visible);
                Assert.Equal("", TA.Load(f, Id, TA.Day(3, 1), TA.Day(3, 31)));
                Assert.Equal("Name " + Id, TA.F<TextEdit>(f, "txtFullName").Text);
                Assert.Equal(new[] { "4 10 10 0 0", "5 0 0 30 30" }, List(f).Rows.Cast<DataRow>().Select(r =>
                    ((DateTime)r["IODate"]).Day + " " + r["Late"] + " " + r["Late_Appr"] + " " + r["Early"] + " " + r["Early_Appr"]));
                Assert.Equal("Shift " + Id, List(f).Rows[0]["ShiftName"]);

                TA.F<CheckBox>(f, "ckbOutEarly").Checked = false;
                Assert.Equal(new object[] { 10L }, Enumerable.Range(0, View(f).RowCount).Select(h => View(f).GetDataRow(h)["Late"]));
                TA.F<CheckBox>(f, "ckbInlate").Checked = false;
                Assert.Equal(0, View(f).RowCount);
                TA.F<CheckBox>(f, "ckbOutEarly").Checked = true;
                Assert.Equal(new object[] { 30L }, Enumerable.Range(0, View(f).RowCount).Select(h => View(f).GetDataRow(h)["Early"]));
            });
        }

        [Fact]
        public void AnUnknownEmployeeOrAReversedPeriodLoadsNothing()
        {
            TA.On("IOApproval", f =>
            {
                Assert.Contains("The from date must not be after the to date.", TA.Load(f, "", TA.Day(3, 31), TA.Day(3, 1)));
                Assert.Null(List(f));
                TA.Load(f, TA.Unique(), TA.Day(3, 1), TA.Day(3, 31));
                Assert.Equal("", TA.F<TextEdit>(f, "txtFullName").Text);
            });
        }

        [Fact]
        public void ApprovalsAreSavedAndNoDropsThem()
        {
            Days();
            TA.On("IOApproval", f =>
            {
                TA.Load(f, Id, TA.Day(3, 1), TA.Day(3, 31));
                GridView view = View(f);
                view.SetRowCellValue(0, "Late_Appr", 5);
                view.SetRowCellValue(0, "Approve_Late", true);
                view.SetRowCellValue(0, "StatusID", 3);
                view.SetRowCellValue(0, "IsPermission", true);
                view.SetRowCellValue(0, "Reason_Late", "Bus");
                view.SetRowCellValue(1, "Approve_Early", true);
                Assert.Contains("Do you want to save the changes?", TA.Press(f, "btnFWSave"));
                Assert.Equal(new[] { "5 True 0  3 True Bus", "0  30 True   " }, Saved().Rows.Cast<DataRow>().Select(r =>
                    string.Join(" ", r["Late_Appr"], r["Approve_Late"], r["Early_Appr"], r["Approve_Early"], r["StatusID"], r["IsPermission"], r["Reason_Late"])));
                Assert.False(((CCommonForm)f).DirtyData);

                // Unsaved edits: Load asks first (Cancel keeps them), and the save question's No drops them.
                view.SetRowCellValue(0, "Late_Appr", 1);
                Assert.Contains("Do you want to save the changes?", TA.Load(f, Id, TA.Day(3, 1), TA.Day(3, 31), DialogResult.Cancel));
                Assert.Equal(1L, List(f).Rows[0]["Late_Appr"]);
                TA.Press(f, "btnFWSave", DialogResult.No);
                Assert.Equal(5L, List(f).Rows[0]["Late_Appr"]);
                Assert.Equal(5, Saved().Rows[0]["Late_Appr"]);
                view.SetRowCellValue(0, "Late_Appr", 2);
                TA.Load(f, Id, TA.Day(3, 1), TA.Day(3, 31));
                Assert.Equal(2, Saved().Rows[0]["Late_Appr"]);
                Assert.Equal(2L, List(f).Rows[0]["Late_Appr"]);
            });
        }

        [Fact]
        public void ALockedMonthIsNotSavedAndResetDropsTheEdits()
        {
            Days(11);
            TA.Exec("insert ignore into tblSalaryLock (Month, Year, Password) values (11, @Year, 'x')", "@Year", TA.Year);
            try
            {
                TA.On("IOApproval", f =>
                {
                    TA.Load(f, Id, TA.Day(11, 1), TA.Day(11, 30));
                    View(f).SetRowCellValue(0, "Late_Appr", 5);
                    Assert.Contains("The data of this period is locked.", TA.Press(f, "btnFWSave"));
                    Assert.Empty(Saved().Rows);
                    Assert.Equal(10L, List(f).Rows[0]["Late_Appr"]);

                    View(f).SetRowCellValue(0, "Late_Appr", 7);
                    Assert.Contains("The changes will be lost. Continue?", TA.Press(f, "btnFWReset"));
                    Assert.Equal(10L, List(f).Rows[0]["Late_Appr"]);
                    Assert.False(((CCommonForm)f).DirtyData);
                });
            }
            finally { TA.Exec("delete from tblSalaryLock where Month = 11 and Year = @Year", "@Year", TA.Year); }
        }

        [Fact]
        public void ExportWritesTheList()
        {
            Days();
            TA.On("IOApproval", f =>
            {
                TA.Load(f, Id, TA.Day(3, 1), TA.Day(3, 31));
                string[][] cells = TA.Export(f);
                Assert.Equal("Employee ID", cells[0][0]);
                Assert.Equal(new[] { Id, Id }, cells.Skip(1).Select(r => r[0]));
            });
        }

        [Fact]
        public void SendMailWarnsEveryEmployeeOfTheListAndIsOfferedOnlyWhenSet()
        {
            Days();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            StringBuilder mails = new StringBuilder();
            Process sink = Process.Start(new ProcessStartInfo("python3", "-u -m smtpd -n -c DebuggingServer 127.0.0.1:" + port)
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            sink.OutputDataReceived += (s, e) => { lock (mails) mails.AppendLine(e.Data); };
            sink.BeginOutputReadLine();
            sink.BeginErrorReadLine();
            try
            {
                for (int i = 0; i < 100; i++)
                    try { new TcpClient("127.0.0.1", port).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
                if (TA.Query("MD_Company_List").Rows.Count == 0)
                    TA.Exec("insert into tblCompany (ComAcronymName, CompanyFullName) values ('TAL', 'Taltetra Co')");
                TA.Exec("update tblEmailSetting set Username = 'hr@taltetra.test', Smtp = @Smtp, Title = @Title", "@Smtp", "127.0.0.1:" + port, "@Title", "Warning " + Id);
                TA.On("IOApproval", f =>
                {
                    TA.Load(f, Id, TA.Day(3, 1), TA.Day(3, 31));
                    Assert.Contains("The data has been processed.", TA.Press(f, "btnSendmail", DialogResult.OK));
                });
                for (int i = 0; i < 50 && Count(mails, "To: " + Email) < 2; i++) Thread.Sleep(100);
                Assert.Equal(2, Count(mails, "To: " + Email));
                Assert.Equal(2, Count(mails, "Subject: Warning " + Id));
                string[] bodies = Bodies(mails);
                Assert.Contains(" 4/3/" + TA.Year + " Đi trễ 10 phút Về sớm 0 phút", bodies[0]);
                Assert.Contains(" 5/3/" + TA.Year + " Đi trễ 0 phút Về sớm 30 phút", bodies[1]);

                TA.Exec("update tblParameter set ParameterValue = '0' where ParameterName = 'EMAIL'");
                TA.On("IOApproval", f => Assert.False(TA.F<SimpleButton>(f, "btnSendmail").Visible));
            }
            finally
            {
                sink.Kill();
                TA.Exec("update tblParameter set ParameterValue = '1' where ParameterName = 'EMAIL'");
                TA.Exec("update tblEmailSetting set Username = '', Smtp = 'localhost', Title = 'Late arrival and early leave'");
            }
        }

        // The sink prints each line of a mail as a Python bytes literal; a mail's body follows its first empty line.
        private static int Count(StringBuilder text, string line)
        {
            lock (text) return text.ToString().Split('\n').Count(l => l.TrimEnd() == "b'" + line + "'");
        }

        private static string[] Bodies(StringBuilder text)
        {
            lock (text) return text.ToString().Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None).Skip(1).Select(m => Encoding.UTF8.GetString(Convert.FromBase64String(
                string.Concat(m.Split('\n').SkipWhile(l => l.TrimEnd() != "b''").Skip(1).TakeWhile(l => l.StartsWith("b'")).Select(l => l.TrimEnd().Substring(2).TrimEnd('\''))))))
                .ToArray();
        }
    }

    public class ImportWorkingScheduleTests
    {
        /// <summary>
        /// A schedule as the template lays it out: the dates in row 16 from column E, the employees from row
        /// 18 in column B, each day's shift or leave code under its date.
        /// </summary>
        private static string Schedule(DateTime[] days, params object[][] rows)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Schedule");
            IRow head = sheet.CreateRow(15);
            string[] titles = { "No", "Employee", "Name", "Unit" };
            for (int c = 0; c < 4; c++) head.CreateCell(c).SetCellValue(titles[c]);
            for (int d = 0; d < days.Length; d++) head.CreateCell(4 + d).SetCellValue(days[d]);
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(17 + r);
                row.CreateCell(1).SetCellValue((string)rows[r][0]);
                for (int d = 1; d < rows[r].Length; d++)
                    if (rows[r][d] is string) row.CreateCell(3 + d).SetCellValue((string)rows[r][d]);
                    else if (rows[r][d] != null) row.CreateCell(3 + d).SetCellValue(Convert.ToDouble(rows[r][d]));
            }
            string file = Path.Combine(Path.GetTempPath(), TA.Unique() + ".xls");
            using (FileStream fs = File.Create(file)) book.Write(fs);
            return file;
        }

        /// <summary>Chooses the file through the path box's button and presses Import; gives back the messages.</summary>
        private static string Import(Form f, string file)
        {
            TA.WithFile(() => TA.All(TA.F<ButtonEdit>(f, "xbePath")).OfType<Button>().First().PerformClick(), file);
            return TA.Press(f, "btnImport", DialogResult.OK);
        }

        private static string Leave(bool needBudget)
        {
            string code = "L" + TA.Unique().Substring(2, 7);
            TA.Exec("insert into tblLeaveSetting (LeaveCode, Description, LeaveCategory, NeedBudget) values (@Code, 'Annual leave', 1, @Need)", "@Code", code, "@Need", needBudget);
            return code;
        }

        private static string[] Days(string id) => TA.Query("select * from tblCheckTime where EmployeeID = @ID order by AttDate", "@ID", id).Rows.Cast<DataRow>()
            .Select(r => string.Join(" ", ((DateTime)r["AttDate"]).ToString("MM-dd"), r["ShiftID"], r["LeaveCode"], r["LeaveStatus"])).ToArray();

        [Fact]
        public void ImportWritesEachDayOfTheSchedule()
        {
            string id = TA.Unique(), leave = Leave(false);
            int shift = TA.Employee(id);
            string file = Schedule(new[] { TA.Day(3, 4), TA.Day(3, 5) }, new object[] { id, shift, leave });
            TA.On("ImportWorkingSchedule", f =>
            {
                Assert.Contains("The data has been imported.", Import(f, file));
                Assert.Equal(new[] { 18, 18, 6 }, new[] { "speStartRow", "speEndRow", "speEndCol" }.Select(n => Convert.ToInt32(TA.F<SpinEdit>(f, n).EditValue)));
                Assert.Equal("Success: 2 records updated.", TA.F<Label>(f, "lblInfo").Text);
                Assert.Equal(new[] { "03-04 " + shift + "  0", "03-05  " + leave + " 3" }, Days(id));
            });
        }

        [Fact]
        public void CellsThatCannotBeImportedAreLogged()
        {
            string id = TA.Unique(), leave = Leave(true), unknown = TA.Unique();
            int shift = TA.Employee(id);
            TA.Attend(id, TA.Day(3, 4), shift + 1000, null, null);
            string file = Schedule(new[] { TA.Day(3, 4), TA.Day(3, 5), TA.Day(11, 4) },
                new object[] { id, shift, leave, shift }, new object[] { unknown, shift, null, shift });
            TA.Exec("insert ignore into tblSalaryLock (Month, Year, Password) values (11, @Year, 'x')", "@Year", TA.Year);
            try
            {
                TA.On("ImportWorkingSchedule", f =>
                {
                    TA.F<CheckBox>(f, "chkOverwrite").Checked = false;
                    Assert.Contains("Some data could not be imported; see the log.", Import(f, file));
                    Assert.Equal(new[] { "Dont overwrite data", "Employee does not have leave budget", "Cant not insert data which was backup",
                        "Employee does not Exist", "Value in excel file is null", "Employee does not Exist" },
                        TA.F<ListBox>(f, "lstLog").Items.Cast<string>().Skip(1).Select(l => l.Split('\t').Last()));
                    Assert.Equal("Error: 6 records.", TA.F<Label>(f, "lblError").Text);
                    Assert.Equal(new[] { "03-04 " + (shift + 1000) + "  0" }, Days(id));
                });
            }
            finally { TA.Exec("delete from tblSalaryLock where Month = 11 and Year = @Year", "@Year", TA.Year); }
        }
    }

    public class ModifyTADataTests
    {
        private static string Id;
        private static int Shift;

        /// <summary>An employee's week: normal, no time in, no time out, no times, a holiday, work on a holiday, leave.</summary>
        private static void Week()
        {
            Id = TA.Unique();
            Shift = TA.Employee(Id);
            TA.Attend(Id, TA.Day(3, 4), Shift, "08:00", "17:00");
            TA.Attend(Id, TA.Day(3, 5), Shift, null, "17:00");
            TA.Attend(Id, TA.Day(3, 6), Shift, "08:00", null);
            TA.Attend(Id, TA.Day(3, 7), Shift, null, null);
            TA.Attend(Id, TA.Day(3, 8), Shift, null, null, 1);
            TA.Attend(Id, TA.Day(3, 9), Shift, "08:00", "12:00", 1);
            TA.Exec("insert into tblCheckTime (EmployeeID, AttDate, ShiftID, LeaveCode, LeaveStatus) values (@ID, @Day, @Shift, 'XX', 3)", "@ID", Id, "@Day", TA.Day(3, 10), "@Shift", Shift);
        }

        private static DataTable List(Form f) => TA.F<DataTable>(f, "m_dtActualList");
        private static GridView View(Form f) => TA.F<GridView>(f, "xgvActualList");
        private static string Load(Form f) => TA.Load(f, Id, TA.Day(3, 1), TA.Day(3, 31));
        private static int Handle(Form f, int day) => Enumerable.Range(0, View(f).RowCount).First(h => ((DateTime)View(f).GetDataRow(h)["AttDate"]).Day == day);

        [Fact]
        public void Explore()
        {
            Week();
            TA.Exec("insert into tblTmpAttend (EmployeeID, AttTime, AttState, MachineNo) values (@ID, @T1, 1, 7), (@ID, @T2, 2, 8), (@ID, @T3, 1, 7)", "@ID", Id,
                "@T1", TA.Day(3, 4).AddHours(7.9), "@T2", TA.Day(3, 5).AddHours(1), "@T3", TA.Day(3, 6).AddHours(8));
            TA.On("ModifyTAData", f =>
            {
                Console.WriteLine("load: " + Load(f));
                View(f).FocusedRowHandle = Handle(f, 4);
                string[] items = null;
                MethodInvoker close = delegate
                {
                    object tracker = typeof(Control).GetProperty("ActiveTracker", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                    items = ((Menu)tracker.GetType().GetField("TopMenu").GetValue(tracker)).MenuItems.Cast<MenuItem>().Select(i => i.Text).ToArray();
                    tracker.GetType().GetMethod("Deactivate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tracker, null);
                };
                new Thread(() => { Thread.Sleep(500); f.BeginInvoke(close); }).Start();
                TestSupport.Call(f, "xgvActualList_DoubleClick", null, EventArgs.Empty);
                Console.WriteLine("items: " + (items == null ? "null" : string.Join(" / ", items)));
            });
        }
    }
}

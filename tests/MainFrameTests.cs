/*
 * Drives the login dialog and the main window through their real controls against the test
 * database. SignIn fills the login form with the user and the next password and clicks OK. It
 * cancels once the passwords run out and answers any other form with OK. The login it returns
 * carries the user ID and rights, which the clock test hands to MainForm before opening the clock
 * from the menu.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TALTETRA.Component.MainFrame;
using Xunit;

namespace TALTETRA.Tests
{
    public class MainFrameTests
    {
        private static LoginForm SignIn(string strUser, params string[] passwords)
        {
            LoginForm login = new LoginForm { DBEngine = TestSupport.Db };
            // Counts the passwords typed so far; each time the login form comes back, the next one
            // is used.
            int attempt = 0;
            TestSupport.Answer(() => login.Login(), form =>
            {
                if (form != login) { form.DialogResult = DialogResult.OK; return; }
                // With every password tried, Cancel ends Login, so ("admin", "wrong") leaves
                // UserID null.
                if (attempt == passwords.Length) { form.DialogResult = DialogResult.Cancel; return; }
                TestSupport.Field<TextBox>(login, "txtUserName").Text = strUser;
                TestSupport.Field<TextBox>(login, "txtPassword").Text = passwords[attempt++];
                TestSupport.Field<Button>(login, "btnOK").PerformClick();
            });
            return login;
        }

        [Fact]
        public void SeededUserSignsInAfterAWrongPassword()
        {
            // Traced: "wrong" is refused, the form returns with attempt at 1, and "admin" signs
            // in.
            LoginForm login = SignIn("admin", "wrong", "admin");
            Assert.Equal(1, Convert.ToInt32(login.UserID));
            Assert.Equal(63L, Convert.ToInt64(login.UserRights));

            Assert.Null(SignIn("admin", "wrong").UserID);
        }

        [Fact]
        public void ClockMenuItemOpensTheClockShowingEachCityTime()
        {
            MainForm main = new MainForm(TestSupport.Db, SignIn("admin", "admin"), 63L);
            main.Show();
            ToolStripMenuItem item = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(part => part.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == "Clock");
            item.PerformClick();
            Form clock = main.ActiveMdiChild;
            Assert.Equal("clock", clock.Name);
            Assert.Equal("Home - clock", clock.Text);
            // Pumps messages for a second so the clock window can update its dials before they are
            // read.
            DateTime until = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < until) Application.DoEvents();
            DateTime utc = DateTime.UtcNow;
            // A dial may lag the UTC time read after pumping by up to two seconds but never lead
            // it; Hanoi is checked as UTC+7 and New York as UTC-4.
            Assert.InRange((utc - TestSupport.Field<AnalogClock.AnalogClock>(clock, "clockUTC").Time).TotalSeconds, 0, 2);
            Assert.InRange((utc.AddHours(7) - TestSupport.Field<AnalogClock.AnalogClock>(clock, "clockHanoi").Time).TotalSeconds, 0, 2);
            Assert.InRange((utc.AddHours(-4) - TestSupport.Field<AnalogClock.AnalogClock>(clock, "clockNewYork").Time).TotalSeconds, 0, 2);
            main.Close();
        }
    }
}

/*
 * A fixed dialog that callers show through Login, which returns true only after a successful
 * sign-in. DBEngine must be set before OK is pressed, because btnOK_Click queries it. OK passes
 * the typed name and password to sp_Login as parameters. It takes the user's properties from the
 * first result row and closes with OK. A database error is shown and keeps the dialog open, the
 * same as a wrong pair. Logoff clears the three user properties and does not touch the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TALTETRA.Common;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Component.MainFrame
{
    /// <summary>
    /// Signs the user in: user name and password are checked by sp_Login; a wrong pair shows
    /// WRONG_PASSWORD and asks again. The signed-in user gives UserID, UserName and UserRights.
    /// </summary>
    public class LoginForm : Form, ILogin
    {
        private Label lblUserName = new Label();
        private Label lblPassword = new Label();
        private TextBox txtUserName = new TextBox();
        private TextBox txtPassword = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public IDatabaseEngine DBEngine { get; set; }
        public object UserID { get; set; }
        public object UserName { get; set; }
        public object UserRights { get; set; }

        public LoginForm()
        {
            Name = "LoginForm";
            Text = "TALTETRA";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 120);
            lblUserName.Name = "lblUserName";
            lblUserName.Text = "User name";
            lblUserName.SetBounds(10, 15, 90, 20);
            txtUserName.Name = "txtUserName";
            txtUserName.SetBounds(100, 12, 185, 20);
            lblPassword.Name = "lblPassword";
            lblPassword.Text = "Password";
            lblPassword.SetBounds(10, 45, 90, 20);
            txtPassword.Name = "txtPassword";
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.SetBounds(100, 42, 185, 20);
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.SetBounds(110, 80, 80, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            // Cancel closes the modal dialog with Cancel, so Login returns false and the user
            // properties keep their earlier values.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(205, 80, 80, 26);
            Controls.AddRange(new Control[] { lblUserName, txtUserName, lblPassword, txtPassword, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Control.ControlCollection ctr = Controls;
            // LoadLableName must come after AddRange, because only controls already in the
            // collection get their captions.
            UIMessage.LoadLableName(ref ctr);
        }

        public bool Login()
        {
            // Each call shows the dialog again; the text boxes keep whatever was left in them from
            // the previous showing.
            return ShowDialog() == DialogResult.OK;
        }

        public bool Logoff(object objUserID)
        {
            UserID = UserName = UserRights = null;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The name and password go in as parameter values, not as parts of the SQL text.
                DataTable dt = DBEngine.execReturnDataTable("sp_Login", "@UserName", txtUserName.Text, "@Password", txtPassword.Text);
                if (dt.Rows.Count == 0)
                {
                    // Only the password is cleared, so the user name stays for the retry.
                    UIMessage.ShowMessage(CommontConst.WRONG_PASSWORD, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }
                UserID = dt.Rows[0]["UserID"];
                UserName = dt.Rows[0]["UserName"];
                UserRights = dt.Rows[0]["UserRights"];
                // Only this path sets OK, which ends ShowDialog and makes Login return true.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DialogResult stays unset here, so the dialog remains open after the error.
                Helper.ShowException(ex, Name + ".btnOK_Click()");
            }
        }
    }
}

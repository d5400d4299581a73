/*
 * Starts the desktop client by opening one database engine and loading UI messages from it. It
 * then hands that same engine to the login form and the main window, so later screens share the
 * connection opened here.
 */
using System;
using System.Windows.Forms;
using EzSqlCollection;
using TALTETRA.Common;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Component.MainFrame
{
    static class Program
    {
        /// <summary>
        /// Reads Paradise.ini, opens the database, loads the message store, signs the user in and
        /// shows the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            IDatabaseEngine objEngine;
            try
            {
                string strServer, strDatabase, strUser, strPassword;
                new DBConnection().getDBConnectionInfo(out strServer, out strDatabase, out strUser, out strPassword);
                objEngine = new EzSql2(strServer, strDatabase, strUser, strPassword);
                objEngine.open();
                UIMessage.Load(objEngine);
            }
            catch (Exception ex)
            {
                // A failure while connecting or loading messages ends the program before any login
                // is shown.
                Helper.ShowException(ex, "TALTETRA.Main()");
                return;
            }
            LoginForm objLogin = new LoginForm();
            objLogin.DBEngine = objEngine;
            // A false result from Login ends the program without running the main window.
            if (!objLogin.Login()) return;
            Application.Run(new MainForm(objEngine, objLogin, objLogin.UserRights));
        }
    }
}

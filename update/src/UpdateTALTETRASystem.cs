/*
 * Runs an unattended update of the main program. The constructor opens the database connection,
 * kills running instances of the main executable and starts the timer. Load reads the FTP settings
 * and the installed database version, and the first timer tick then runs getupdate. getupdate
 * chains the FTP_getfile steps, applies SQL scripts, copies newer files into the application
 * folder, appends a client record to a download-info file, uploads it, and restarts the main
 * program. Everything runs on the UI thread, so the Refresh calls are what repaint the status
 * label between blocking steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using TALTETRA.Common;
using TALTETRA.Component.Framework.Base;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;

namespace update
{
    public partial class UpdateTALTETRASystem : Form
    {
        /// <summary>
        /// Holds the database engine opened in InitDatabaseConnection; Load, UpdateDatabase and
        /// WriteDownloadInfo all query through it.
        /// </summary>
        protected TALTETRA.Component.Framework.CRunableObjectManager m_objManager = null;
        /// <summary>
        /// Stays null unless Load finds a configuration row; timer1_Tick treats null as "close
        /// without updating".
        /// </summary>
        private FTP_getfile fileDownload = null;
        /// <summary>
        /// Pause in milliseconds after each status message, so the text stays readable.
        /// </summary>
        private int SleepInterval = 1000;
        private const string ClientDownloadInfo = "ClientDownloadInfo.txt";
        private string FtpClientFolder = "";
        private const string FtpClientID = "ClientID";
        /// <summary>
        /// Installed version read in Load and trimmed; UpdateDatabase skips every script when it
        /// equals the first line of DBVersion.txt.
        /// </summary>
        private string strDBVersion = "";
        /// <summary>
        /// Column names read from the first row of the configuration result in Load.
        /// </summary>
        private const string DatabaseVersion = "DatabaseVersion";
        private const string ftpServerIP = "ftpServerIP";
        private const string ftpUserID = "ftpUserID";

        private string strServer;
        private string strDatabase;
        private string strUser;
        private string strPassword;
        /// <summary>
        /// Starts with a backslash because it is appended directly to path strings.
        /// </summary>
        private const string DBFolder = "\\DBFolder";
        private const string DBVersionFileName = "DBVersion.txt";

        /// <summary>
        /// KillMainProgram uses only the part before the first dot, the name without the extension,
        /// because process names carry no extension.
        /// </summary>
        private const string MainProgram = "TALTETRA.exe";
        private const string TemplatesFolder = "\\Templates";
        /// <summary>
        /// The connection must exist before Load runs its query. The timer is enabled last, inside
        /// KillMainProgram, so its first tick comes after Load, once the message loop is running.
        /// </summary>
        public UpdateTALTETRASystem()
        {
            InitializeComponent();
            InitDatabaseConnection();
            KillMainProgram();

        }
        private void KillMainProgram()
        {
            foreach (Process p in Process.GetProcessesByName(MainProgram.Split(new char[] { '.' })[0]))
            {
                p.Kill();
            }
            timer1.Enabled = true;
        }
        /// <summary>
        /// getDBConnectionInfo runs outside the try, so its exceptions leave the constructor.
        /// Failures while creating or opening the engine are swallowed; Load's query then fails
        /// into its own catch, which exits the application.
        /// </summary>
        private void InitDatabaseConnection()
        {
            m_objManager = new TALTETRA.Component.Framework.CRunableObjectManager();
            TALTETRA.Common.DBConnection objDBConnection = new DBConnection();
            objDBConnection.getDBConnectionInfo(out strServer, out strDatabase, out strUser, out strPassword);
            try
            {
                m_objManager.Parent = this;
                m_objManager.DBEngine = new EzSqlCollection.EzSql2(strServer, strDatabase, strUser, strPassword);
                m_objManager.DBEngine.open();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Each step runs only when the previous one returned true. If the download or the
        /// extraction fails, the form closes without restarting the main program. If the temp
        /// folder cannot be created or the zip cannot be deleted, nothing happens and the form
        /// stays open with the last status.
        /// </summary>
        private void getupdate()
        {
            lblInformation.Text = "Connecting to Talrirex server ....";
            this.Refresh();
            string templeteFolder = Application.StartupPath + TemplatesFolder;
            bool flagTemplet = Directory.Exists(templeteFolder);
            if (!flagTemplet)
            {
                // update_Folder later copies into this folder, and File.Copy needs the destination
                // directory to exist.
                Directory.CreateDirectory(templeteFolder);
            }

            lblInformation.Text = "Created Temp Folder....";
            this.Refresh();
            if (fileDownload.create_Temp_Folder(Application.StartupPath + updateFile.TempFolder))
            {
                lblInformation.Text = "Download File ....";
                this.Refresh();
                if (fileDownload.Download(Application.StartupPath + updateFile.TempFolder, "tempFile.zip"))
                {
                    lblInformation.Text = "Extract Zip File ....";
                    this.Refresh();
                    if (fileDownload.extract_Zip("<ZIP_PASSWORD>"))
                    {
                        lblInformation.Text = "Delete Zip....";
                        this.Refresh();
                        if (fileDownload.delete_Ziptemp())
                        {
                            lblInformation.Text = "Updating database ....";
                            this.Refresh();
                            // Blocks the UI thread, so the form does not respond during the pause.
                            Thread.Sleep(SleepInterval);
                            UpdateDatabase();
                            lblInformation.Text = "Updating program ....";
                            this.Refresh();
                            Thread.Sleep(SleepInterval);
                            UpdateNewFile();

                            lblInformation.Text = "Updated successfully";
                            this.Refresh();
                            Thread.Sleep(SleepInterval);

                            // Repoints FtpFile to the info file in the same client folder, so the
                            // next Download fetches it and UploadUpdateinfo later writes back to
                            // the same address. This Download also overwrites the tempFile field,
                            // and its result is not checked.
                            fileDownload.FtpFile = string.Format("ftp://{0}/{1}/{2}", fileDownload.FtpServerIP, FtpClientFolder, ClientDownloadInfo);
                            fileDownload.Download(Application.StartupPath + updateFile.TempFolder, ClientDownloadInfo);
                            // Must run before the upload: in its append branch it copies the
                            // updated file into the application folder, which is the copy
                            // UploadUpdateinfo sends.
                            WriteDownloadInfo();
                            UploadUpdateinfo(); 
                            resetProgram();
                        }
                    }
                    else
                    {
                        Close();
                    }
                }
                else
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Sends the application-folder copy, not the temp one, to the address set in getupdate;
        /// the bool result is ignored.
        /// </summary>
        private void UploadUpdateinfo()
        {
            fileDownload.Upload(Application.StartupPath + "\\ClientDownloadInfo.txt");
        }
        /// <summary>
        /// Builds one tab-separated line from the first company row, for example "ClientName:
        /// A\tAddress: B\tPhone: C\tUpdate time: ...". With no rows updateInfo stays empty, and a
        /// blank line is written.
        /// </summary>
        private void WriteDownloadInfo()
        {
            const string sepa = "\t";
            string updateInfo = "";
            try
            {
                DataTable dt = m_objManager.DBEngine.execReturnDataTable("MD_Company_List");

                if (dt != null && dt.Rows.Count > 0)
                {
                    updateInfo = "ClientName: " + dt.Rows[0]["ComAcronymName"].ToString() + sepa
                    + "Address: " + dt.Rows[0]["Address"].ToString() + sepa
                    + "Phone: " + dt.Rows[0]["PhoneNumber"].ToString() + sepa
                    + "Update time: " + DateTime.Now.ToString();
                }

                string appPath = Application.StartupPath + updateFile.TempFolder + "\\ClientDownloadInfo.txt";
                if (!File.Exists(appPath))
                {
                    using (StreamWriter sw = File.CreateText(appPath))
                    {
                        sw.WriteLine(updateInfo);
                    }
                }
                else
                {
                    // This text is always added, making the file longer over time

                    using (StreamWriter sw = File.AppendText(appPath))
                    {
                        sw.WriteLine(updateInfo);
                        // Flushing and disposing here releases the write handle before File.Copy
                        // reads the file; the using block's own Dispose afterwards repeats this.
                        // The copy overwrites the application-folder file.
                        sw.AutoFlush = true;
                        sw.Flush();
                        sw.Dispose();
                        sw.Close();
                        Thread.Sleep(SleepInterval);
                        File.Copy(appPath, Application.StartupPath + "\\ClientDownloadInfo.txt", true);
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are shown and then swallowed, so getupdate goes on to upload and restart.
                TALTETRA.Component.Helper.ShowException(ex, Name, "");
            }

        }
        /// <summary>
        /// First copies newer top-level files from the temp root into the application folder, then
        /// from the temp Templates subfolder. If that subfolder is missing, GetFiles throws and the
        /// error is shown after the root copy has already happened.
        /// </summary>
        private void UpdateNewFile()
        {
            try
            {
                updateFile f = new updateFile();
                f.update_Folder(Application.StartupPath + updateFile.TempFolder, Application.StartupPath);
                f.update_Folder(Application.StartupPath + updateFile.TempFolder + TemplatesFolder, Application.StartupPath + TemplatesFolder);
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name, "");
            }
        }
        /// <summary>
        /// Works only when the extracted content has DBFolder. If the trimmed first line of
        /// DBVersion.txt equals strDBVersion, nothing runs. Otherwise every other file there runs
        /// as a script in ordinal, case-insensitive name order, where "10.sql" sorts before
        /// "2.sql". The new version is then stored, with single quotes doubled for the SQL literal.
        /// A failing script skips the remaining scripts and the version update, so the next run
        /// starts again from the first script.
        /// </summary>
        private void UpdateDatabase()
        {
            try
            {
                string DBPath = Application.StartupPath + updateFile.TempFolder + DBFolder;
                if (Directory.Exists(DBPath))
                {
                    string[] fileNames = Directory.GetFiles(DBPath);
                    Array.Sort(fileNames, StringComparer.OrdinalIgnoreCase);
                    StreamReader fileOpen = new StreamReader(DBPath + "\\DBVersion.txt");

                    // ReadLine returns null for an empty file, and Trim then throws into the catch
                    // below.
                    string newDBVersion = fileOpen.ReadLine().Trim();
                    fileOpen.Close();
                    if (strDBVersion.Equals(newDBVersion)) return;
                    foreach (string f in fileNames)
                    {
                        if (f.EndsWith(DBVersionFileName)) continue;
                        fileOpen = new StreamReader(f);
                        string script = fileOpen.ReadToEnd();
                        fileOpen.Close();
                        m_objManager.DBEngine.exec(script);
                    }
                    m_objManager.DBEngine.exec(string.Format("update tblUpdateInformation set DatabaseVersion = '{0}'", newDBVersion.Replace("'", "''")));
                }

            }
            catch (Exception ex)
            {
                // Relative path, so it resolves against the current working directory; the file is
                // overwritten each time.
                StreamWriter sw = new StreamWriter("log.txt");
                sw.Write(ex.Message);
                sw.Close();

                TALTETRA.Component.Helper.ShowException(ex, Name, "");
            }
        }
        /// <summary>
        /// Stops the timer, removes the temp folder without checking the result, then starts the
        /// main executable and closes this form, which ends the updater. This runs even when
        /// earlier steps reported errors inside their own catches.
        /// </summary>
        private void resetProgram()
        {
            try
            {
                timer1.Enabled = false;
                fileDownload.delete_Temp_Folder();

                string appPath = Path.Combine(Application.StartupPath, MainProgram);
                Process p = new Process();
                p.StartInfo.FileName = appPath;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                Close();
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name, "");
            }

        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UpdateTALTETRASystem_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first row is used; with no rows fileDownload stays null and the first
                // tick closes the form.
                System.Data.DataTable objDataTable = m_objManager.DBEngine.execReturnDataTable("sp_Update_GetConfiguratuon", "@LoginID", 3);
                if (objDataTable != null && objDataTable.Rows.Count>0)
                {
                    fileDownload = new FTP_getfile();
                    fileDownload.FtpServerIP = objDataTable.Rows[0][ftpServerIP].ToString();
                    // The password is a fixed value in code; only the server, user and client
                    // folder come from the row.
                    fileDownload.FtpPassword = "<FTP_PASSWORD>";
                    fileDownload.FtpUserID = objDataTable.Rows[0][ftpUserID].ToString();
                    FtpClientFolder=objDataTable.Rows[0][FtpClientID].ToString();
                    fileDownload.FtpFile = string.Format("ftp://{0}/{1}/TALTETRA.zip", fileDownload.FtpServerIP, FtpClientFolder);
                    strDBVersion = objDataTable.Rows[0][DatabaseVersion].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, Name, "");
                // A failed query leaves fileDownload null and shuts the application down.
                Application.Exit();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the update runs only once.
            timer1.Enabled = false;
            if (fileDownload == null)
            {
                Close();
                return;
            }
            this.Refresh();
            getupdate();
        }

        /// <summary>
        /// Starts the main program without updating and closes. Because getupdate blocks the UI
        /// thread, a click is handled only before the first tick or after getupdate returns with
        /// the form still open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                string appPath = Path.Combine(Application.StartupPath, MainProgram);
                Process p = new Process();
                p.StartInfo.FileName = appPath;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                Close();
            }
            catch (Exception)
            {
                Close();
            }

        }
    }
}

/*
 * Runs the updater form end to end against a real FTP server on loopback. Each test writes the
 * update configuration row through TestSupport.Db and publishes a password-protected TALTETRA.zip
 * into a client folder on that server. It then runs the form until the form disposes itself, with
 * TestSupport.Answer confirming any message boxes, and checks the files under
 * Application.StartupPath, the configuration row and the client download log. All tests of the
 * class share one FtpServer, so each test uses its own GUID-named client folder and file names.
 * Clean removes installed files afterwards so every test starts from the same local state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using update;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>An FTP server (Debian's pyftpdlib) on this machine with the updater's user and password.</summary>
    public sealed class FtpServer : IDisposable
    {
        /// <summary>
        /// A fresh GUID-named temp folder, so the server never sees files from another run; Dispose
        /// deletes it with everything uploaded into it.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "ftp" + Guid.NewGuid().ToString("N"));
        public readonly string Address;
        private readonly Process m_objProcess;

        public FtpServer()
        {
            Directory.CreateDirectory(Root);
            // A listener bound to port 0 gets an unused port from the operating system; the port
            // is read back and released so the server process can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Address = "127.0.0.1:" + port;
            // Serves Root on loopback with write access (-w), so the updater can upload its client
            // log as well as download.
            m_objProcess = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d \"" + Root + "\" -u \"<FTP_USER>\" -P \"<FTP_PASSWORD>\"")
                { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected and drained asynchronously with an empty handler, so
            // the server's log output cannot fill the pipe and stall it.
            m_objProcess.ErrorDataReceived += delegate { };
            m_objProcess.BeginErrorReadLine();
            // Tries to connect up to 100 times, 100 ms apart, and returns as soon as a connection
            // succeeds, so tests begin only once the server accepts connections.
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                try { new TcpClient("127.0.0.1", port).Close(); return; } catch (SocketException) { }
        }

        public void Dispose()
        {
            // The process is killed and awaited before Root is deleted, so the server no longer
            // holds the folder.
            m_objProcess.Kill();
            m_objProcess.WaitForExit();
            Directory.Delete(Root, true);
        }
    }

    public class UpdateTALTETRASystemTests : IClassFixture<FtpServer>
    {
        private readonly FtpServer m_objFtp;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own file name for the
        /// program file, its .keep twin and the template.
        /// </summary>
        private readonly string m_strName = "upd" + Guid.NewGuid().ToString("N") + ".txt";

        public UpdateTALTETRASystemTests(FtpServer ftp)
        {
            m_objFtp = ftp;
        }

        /// <summary>Points the configuration row at the test server and a new client folder; returns the folder.</summary>
        private string Configure(string strClient, string strVersion)
        {
            // The statement has no WHERE clause, so every configuration row is pointed at this
            // server, user, client and version.
            TestSupport.Db.exec("UPDATE tblUpdateInformation SET ftpServerIP = @IP, ftpUserID = @User, ClientID = @Client, DatabaseVersion = @Version",
                "@IP", m_objFtp.Address, "@User", "<FTP_USER>", "@Client", strClient, "@Version", strVersion);
            return Directory.CreateDirectory(Path.Combine(m_objFtp.Root, strClient)).FullName;
        }

        /// <summary>Puts TALTETRA.zip into the client folder: a program file, a template and DBFolder with a version and three scripts.</summary>
        private void Publish(string strFolder, string strPassword, string strVersion)
        {
            using (ZipFile zip = new ZipFile())
            {
                // The password is set before the entries are added, so each entry is encrypted
                // with it; a different password makes the archive unreadable to the updater.
                zip.Password = strPassword;
                zip.AddEntry(m_strName, "new");
                // Same content as the main file; the first test dates the local copy later so it
                // can check that a newer local file is left alone.
                zip.AddEntry(m_strName + ".keep", "new");
                zip.AddEntry("Templates/" + m_strName, "template");
                zip.AddEntry("DBFolder/DBVersion.txt", strVersion);
                // the scripts run in name order, whatever order the folder lists them in
                foreach (string strStep in new[] { "c", "b", "a" })
                    zip.AddEntry("DBFolder/0" + strStep + "_step.sql", "UPDATE tblUpdateInformation SET ClientID = CONCAT(ClientID, '-" + strStep + "')");
                // Example: with client C1, the three scripts run in the order a, b, c and leave
                // ClientID as C1-a-b-c.
                zip.Save(Path.Combine(strFolder, "TALTETRA.zip"));
            }
        }

        private static DataRow Configuration()
        {
            // Reads the first row that the configuration procedure returns for login 3.
            return TestSupport.Db.execReturnDataTable("sp_Update_GetConfiguratuon", "@LoginID", 3).Rows[0];
        }

        /// <summary>The main programs (TALTETRA.exe of this folder, as the updater starts it) running now.</summary>
        private static List<int> MainPrograms()
        {
            string exe = Path.Combine(Application.StartupPath, "TALTETRA.exe");
            List<int> ids = new List<int>();
            // Any process whose command line contains the full path of this folder's TALTETRA.exe
            // counts; processes that vanish or cannot be read throw and are skipped.
            foreach (string dir in Directory.GetDirectories("/proc"))
                try { if (File.ReadAllText(dir + "/cmdline").Contains(exe)) ids.Add(int.Parse(Path.GetFileName(dir))); } catch (Exception) { }
            return ids;
        }

        /// <summary>
        /// Runs update.exe's form as its Program does, until it closes, answering its message boxes (returned);
        /// ends the main programs it started and returns their number in started.
        /// </summary>
        private static List<string> Run(Action<UpdateTALTETRASystem> act, out int started)
        {
            // A snapshot taken first, so only main programs started during this run are counted
            // and killed.
            List<int> before = MainPrograms();
            List<string> shown = TestSupport.Answer(() =>
            {
                UpdateTALTETRASystem form = new UpdateTALTETRASystem();
                act(form);
                // Pumps the message loop every 10 ms for up to 60 seconds, because the form closes
                // itself when it is done.
                for (DateTime end = DateTime.Now.AddSeconds(60); !form.IsDisposed && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
                Assert.True(form.IsDisposed, "the updater did not close");
            }, DialogResult.OK);
            List<int> mine = new List<int>();
            // Polls up to 20 times, 100 ms apart, since the started program may appear in /proc
            // only after the form has closed.
            for (int i = 0; i < 20 && mine.Count == 0; i++, Thread.Sleep(100))
                mine = MainPrograms().Except(before).ToList();
            foreach (int id in mine)
                try { Process.GetProcessById(id).Kill(); } catch (Exception) { }
            started = mine.Count;
            return shown;
        }

        private void Clean()
        {
            // Each of these paths may be absent, depending on how far the test got.
            foreach (string file in new[] { m_strName, m_strName + ".keep", "Templates/" + m_strName, "ClientDownloadInfo.txt" })
                File.Delete(Path.Combine(Application.StartupPath, file));
            if (Directory.Exists(Path.Combine(Application.StartupPath, "Temp_update")))
                Directory.Delete(Path.Combine(Application.StartupPath, "Temp_update"), true);
        }

        [Fact]
        public void UpdateInstallsNewerFilesRunsTheNewScriptOnceAndUploadsTheClientLine()
        {
            // The uploaded client line is built from the first company row, so the test makes sure
            // one exists.
            if (TestSupport.Db.execReturnDataTable("MD_Company_List").Rows.Count == 0)
                TestSupport.Db.exec("INSERT INTO tblCompany (ComAcronymName, Address, PhoneNumber) VALUES (@Name, @Address, @Phone)",
                    "@Name", "TAL", "@Address", "1 Main Street", "@Phone", "555-0100");
            DataRow company = TestSupport.Db.execReturnDataTable("MD_Company_List").Rows[0];
            // A unique version, so the second run finds the database version equal to the
            // published one.
            string client = "C" + Guid.NewGuid().ToString("N"), version = "2." + Guid.NewGuid().ToString("N");
            string folder = Configure(client, "1.0");
            Publish(folder, "<ZIP_PASSWORD>", version);
            File.WriteAllText(Path.Combine(folder, "ClientDownloadInfo.txt"), "Earlier client" + Environment.NewLine);
            string file = Path.Combine(Application.StartupPath, m_strName);
            File.WriteAllText(file, "old");
            // An old timestamp makes the zipped copy newer, so it replaces the local file; the
            // .keep file, dated a day ahead, must survive.
            File.SetLastWriteTime(file, new DateTime(2001, 1, 1));
            File.WriteAllText(file + ".keep", "mine");
            File.SetLastWriteTime(file + ".keep", DateTime.Now.AddDays(1));
            try
            {
                int started;
                Assert.Empty(Run(form => form.Show(), out started));
                Assert.Equal(1, started);
                Assert.Equal("new", File.ReadAllText(file));
                Assert.Equal("mine", File.ReadAllText(file + ".keep"));
                Assert.Equal("template", File.ReadAllText(Path.Combine(Application.StartupPath, "Templates", m_strName)));
                Assert.Equal(version, Configuration()["DatabaseVersion"]);
                // The suffixes come out as a-b-c although the zip holds the scripts in the order
                // c, b, a.
                Assert.Equal(client + "-a-b-c", Configuration()["ClientID"]);
                string[] lines = File.ReadAllLines(Path.Combine(folder, "ClientDownloadInfo.txt"));
                Assert.Equal("Earlier client", lines[0]);
                Assert.StartsWith("ClientName: " + company["ComAcronymName"] + "\tAddress: " + company["Address"] +
                    "\tPhone: " + company["PhoneNumber"] + "\tUpdate time: ", lines[1]);
                // The updater's local log must match the server copy line for line.
                Assert.Equal(lines, File.ReadAllLines(Path.Combine(Application.StartupPath, "ClientDownloadInfo.txt")));

                // the same version again: the files are looked at, the script does not run again
                Configure(client, version);
                // Configure has just reset ClientID to the bare client, so if it is still bare
                // afterwards, no script ran; the log still gains a third line.
                Assert.Empty(Run(form => form.Show(), out started));
                Assert.Equal(1, started);
                Assert.Equal(client, Configuration()["ClientID"]);
                Assert.Equal(3, File.ReadAllLines(Path.Combine(folder, "ClientDownloadInfo.txt")).Length);
            }
            finally { Clean(); }
        }

        [Fact]
        public void ZipWithAnotherPasswordClosesWithoutInstalling()
        {
            string client = "C" + Guid.NewGuid().ToString("N");
            // A password different from the one the updater uses: it must close silently, start
            // nothing, install nothing and leave the row as Configure wrote it.
            Publish(Configure(client, "1.0"), "another password", "3.0");
            try
            {
                int started;
                Assert.Empty(Run(form => form.Show(), out started));
                Assert.Equal(0, started);
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, m_strName)));
                Assert.Equal("1.0", Configuration()["DatabaseVersion"]);
                Assert.Equal(client, Configuration()["ClientID"]);
            }
            finally { Clean(); }
        }

        [Fact]
        public void AFailingScriptLeavesTheVersionSoThatTheNextRunRunsTheScriptsAgain()
        {
            string client = "C" + Guid.NewGuid().ToString("N");
            string folder = Configure(client, "1.0");
            Publish(folder, "<ZIP_PASSWORD>", "5.0");
            // 0b_broken.sql sorts after 0a_step.sql and before 0b_step.sql, so script a runs, the
            // broken one fails, and the run stops with ClientID ending in -a.
            using (ZipFile zip = ZipFile.Read(Path.Combine(folder, "TALTETRA.zip")))
            {
                zip.Password = "<ZIP_PASSWORD>";
                zip.AddEntry("DBFolder/0b_broken.sql", "not a statement");
                zip.Save();
            }
            try
            {
                int started;
                // The failure shows a message box, and DatabaseVersion stays 1.0, so the next run
                // will run the scripts again.
                Assert.NotEmpty(Run(form => form.Show(), out started));
                Assert.Equal("1.0", Configuration()["DatabaseVersion"]);
                Assert.Equal(client + "-a", Configuration()["ClientID"]);
            }
            finally { Clean(); File.Delete("log.txt"); }
        }

        [Fact]
        public void CancelStartsTheMainProgramAndCloses()
        {
            int started;
            Assert.Empty(Run(form =>
            {
                // Disabling timer1 before Show keeps the form from running its timed work, so only
                // the Cancel click drives this run.
                TestSupport.Field<System.Windows.Forms.Timer>(form, "timer1").Enabled = false;
                form.Show();
                TestSupport.Field<Button>(form, "btnCancel").PerformClick();
            }, out started));
            Assert.Equal(1, started);
        }
    }
}

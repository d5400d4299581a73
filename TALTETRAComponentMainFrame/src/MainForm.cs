/*
 * Builds the MDI main window and its menu from the fixed MENU table, and opens screens through one
 * CRunableObjectManager. The constructor copies the engine, the signed-in user and the rights into
 * that manager, which every menu item shares. It also queries the database for the master-data
 * tables, so the engine must work at construction. Every item's click goes through newItem, which
 * may swap the manager's UserName for a table name while OpenObject runs.
 */
using System;
using System.Windows.Forms;
using TALTETRA.Component.Framework;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Component.MainFrame
{
    /// <summary>
    /// The main window: an MDI parent whose menu opens each screen by assembly and class name
    /// through the form manager, non-modal, with its caption as the SetData parameter.
    /// </summary>
    public class MainForm : Form
    {
        // Part menu key, then the screens of the part: assembly, class, caption key.
        private static readonly string[][] MENU =
        {
            new[] { "MunHOM", "TALTETRA", "clock", "MunHOM010" },
            new[] { "MunDSI", "TALTETRA.DeclareSI", "SI3AApproval", "MunDSI010" },
            new[] { "MunHRM", "TALTETRA.HumanResource", "Health", "MunHRM010", "TALTETRA.HumanResource", "InsuranceInfo", "MunHRM020", "TALTETRA.HumanResource", "Internaltraining", "MunHRM030", "TALTETRA.HumanResource", "SalaryInformation", "MunHRM040", "TALTETRA.HumanResource", "WorkingHistory", "MunHRM050", "TALTETRA.HumanResource", "EducationStatistic", "MunHRM060" },
            new[] { "MunMST", "TALTETRA.MasterData", "AllowanceSetting", "MunMST010", "TALTETRA.MasterData", "OvertimeSetting", "MunMST020", "TALTETRA.MasterData", "TaxSetting", "MunMST030" },
            new[] { "MunPAY", "TALTETRA.Payroll", "Adjustment", "MunPAY010", "TALTETRA.Payroll", "Allowance", "MunPAY020", "TALTETRA.Payroll", "SalaryCalculation", "MunPAY030", "TALTETRA.Payroll", "SalaryUnlock", "MunPAY040" },
            new[] { "MunRCM", "TALTETRA.Recruitment", "CandidateInfor", "MunRCM010", "TALTETRA.Recruitment", "InterviewResult", "MunRCM020", "TALTETRA.Recruitment", "RecruitmentTerm", "MunRCM030" },
            new[] { "MunTAT", "TALTETRA.TimeAttendance", "IOApproval", "MunTAT010", "TALTETRA.TimeAttendance", "ImportWorkingSchedule", "MunTAT020", "TALTETRA.TimeAttendance", "ModifyTAData", "MunTAT030" },
            new[] { "MunUPD", "TALTETRA.Update", "ImportData", "MunUPD010" },
        };

        /// <summary>
        /// One manager serves the whole window. newItem changes its UserName only for the span of a
        /// single open and then restores it.
        /// </summary>
        private readonly CRunableObjectManager m_objManager = new CRunableObjectManager();

        public MainForm(IDatabaseEngine objEngine, ILogin objLogin, object objUserRights)
        {
            Name = "MainForm";
            Text = "TALTETRA";
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            m_objManager.Parent = this;
            m_objManager.DBEngine = objEngine;
            m_objManager.UserID = objLogin.UserID;
            m_objManager.UserName = objLogin.UserName;
            // The rights come from the constructor parameter, not from objLogin.UserRights as the
            // ID and name do.
            m_objManager.UserRights = objUserRights;

            MenuStrip menu = new MenuStrip();
            // Menu captions are read here at construction, so UIMessage.Load must already have
            // run; otherwise each key shows as itself.
            ToolStripMenuItem file = new ToolStripMenuItem(UIMessage.Get_Message("MunFile"));
            file.DropDownItems.Add(UIMessage.Get_Message("MunExit"), null, delegate { Close(); });
            menu.Items.Add(file);
            foreach (string[] screens in MENU)
            {
                ToolStripMenuItem part = new ToolStripMenuItem(UIMessage.Get_Message(screens[0]));
                // i steps over triplets. For the MunMST row, which has 10 entries, i takes 1, 4
                // and 7, giving AllowanceSetting, OvertimeSetting and TaxSetting. The test i + 2 <
                // Length drops any incomplete trailing group.
                for (int i = 1; i + 2 < screens.Length; i += 3)
                    part.DropDownItems.Add(newItem(screens[i], screens[i + 1], UIMessage.Get_Message(screens[i + 2])));
                // The table editor: one item for each table of tblDataSetting, opened with the table as its UserName.
                if (screens[0] == "MunMST")
                    foreach (System.Data.DataRow row in objEngine.execReturnDataTable("MD_DataSetting_List").Rows)
                        part.DropDownItems.Add(newItem("TALTETRA.MasterData", "DataSetting", UIMessage.Get_Message(row["TableName"].ToString()), row["TableName"]));
                menu.Items.Add(part);
            }
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        /// <summary>
        /// objTable, when given, is the value the manager's UserName carries while that screen
        /// opens.
        /// </summary>
        private ToolStripMenuItem newItem(string strAssembly, string strClass, string strCaption, object objTable = null)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(strCaption);
            item.Click += delegate
            {
                // The name is saved before the swap so that the finally block restores the
                // signed-in user's name even when OpenObject throws.
                object objUserName = m_objManager.UserName;
                try
                {
                    object objOut;
                    if (objTable != null) m_objManager.UserName = objTable;
                    // strCaption is passed as the call's data, and objOut is not used afterwards.
                    m_objManager.OpenObject(strAssembly, strClass, false, strCaption, out objOut);
                }
                catch (Exception ex)
                {
                    // The error is shown with the class name and is not rethrown, so the menu
                    // keeps working.
                    Helper.ShowException(ex, Name + ".OpenObject()", strClass);
                }
                finally
                {
                    m_objManager.UserName = objUserName;
                }
            };
            return item;
        }
    }
}

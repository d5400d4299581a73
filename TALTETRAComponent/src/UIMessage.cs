/*
 * Keeps one case-insensitive table from key to display text and uses it for message boxes and
 * control captions. Load must run before any lookup. It reads sp_UIMessage_List for languageID
 * into a new dictionary and swaps it in whole, so a load that throws leaves the previous texts in
 * place. The message helpers turn numeric ids into their decimal text and show the looked-up text
 * under a fixed caption. LoadLableName walks a control tree and replaces the captions stored under
 * control and grid column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Component
{
    /// <summary>
    /// The message and caption store: texts by key (a message key, a numeric id or a control name)
    /// for languageID, loaded from the database at the program's start. A key with no text shows
    /// the key itself.
    /// </summary>
    public static class UIMessage
    {
        public const int ASKCONFIRMDELETE = 3;
        public const int CANCELCONFIRM = 5;
        private const string CAPTION = "TALTETRA";

        /// <summary>
        /// languageID is read only by Load, so changing it has no effect until Load runs again.
        /// </summary>
        public static int languageID = 0;
        /// <summary>
        /// Keys compare ignoring case, so btnOK and BTNOK find the same text.
        /// </summary>
        private static Dictionary<string, string> m_dicTexts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static class MessageID
        {
            public const int CONFIRMDELETE = 3;
            public const int CONFIRM_RESET = 5;
        }

        public enum HRCommonLabelResource
        {
            DELETEQUESTION = 3,
            IDENTIFICATION_DATA_CHANGED = 5,
            HR_LST_INVALIDAMOUNT = 4001,
            INVALID_PERCENTAGE = 4002
        }

        public static void Load(IDatabaseEngine objEngine)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in objEngine.execReturnDataTable("sp_UIMessage_List", "@LanguageID", languageID).Rows)
                texts[row["MessageKey"].ToString()] = row["MessageText"].ToString();
            m_dicTexts = texts;
        }

        public static string Get_Message(string strKey)
        {
            string text;
            // Example: with no entry for MunFile, the caller gets the text MunFile itself. A null
            // key returns null.
            return strKey != null && m_dicTexts.TryGetValue(strKey, out text) ? text : strKey;
        }

        public static DialogResult ShowMessage(string strKey, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(Get_Message(strKey), CAPTION, buttons, icon);
        }

        public static DialogResult ShowMessage(int iID, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The id is looked up as its decimal text, so 5 is looked up as "5".
            return ShowMessage(iID.ToString(), buttons, icon);
        }

        public static void Alert(string strKey)
        {
            ShowMessage(strKey, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Alert(int iID)
        {
            Alert(iID.ToString());
        }

        public static void Error(string strKey)
        {
            ShowMessage(strKey, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Gives each control, and each grid column, the caption stored under its name; a name with
        /// no caption keeps its text.
        /// </summary>
        public static void LoadLableName(ref Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string text;
                // Controls without a name are not looked up.
                if (control.Name != "" && m_dicTexts.TryGetValue(control.Name, out text)) control.Text = text;
                GridControl grid = control as GridControl;
                // Only a GridControl whose main view is a GridView has its column captions
                // replaced; other views are left alone.
                if (grid != null && grid.MainView is GridView)
                    foreach (GridColumn column in ((GridView)grid.MainView).Columns)
                        if (column.Name != "" && m_dicTexts.TryGetValue(column.Name, out text)) column.Caption = text;
                Control.ControlCollection children = control.Controls;
                // Recursion reaches controls nested in panels and other containers. The ref
                // parameter needs a local variable to pass.
                LoadLableName(ref children);
            }
        }
    }
}

/*
 * Builds the bottom command bar shared by editing screens and routes each button to a virtual
 * method that a screen overrides. The base OnAdd and OnDelete only test the user's rights bits.
 * OnSave is the one base virtual with real work, as described above. DirtyData ties saving to
 * closing: OnSave clears it only on success, and OnFormClosing reads it. The button handlers
 * ignore the values the virtuals return.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Component.Framework
{
    /// <summary>
    /// A screen with the command bar: each button calls its virtual. Save runs OnValidate, then
    /// Commit, then clears DirtyData; Commit opens its own transaction. Closing asks before unsaved
    /// changes are dropped.
    /// </summary>
    public class CCommonForm : CBaseForm
    {
        protected Panel pnlFWCommand = new Panel();
        protected Panel pnlFWClose = new Panel();
        protected Label lblFWDecorateingLine = new Label();
        protected SimpleButton btnFWAdd = new SimpleButton();
        protected SimpleButton btnFWSave = new SimpleButton();
        protected SimpleButton btnFWDelete = new SimpleButton();
        protected SimpleButton btnFWReset = new SimpleButton();
        protected SimpleButton btnExport = new SimpleButton();
        protected SimpleButton btnFWClose = new SimpleButton();

        public bool DirtyData { get; set; }

        public CCommonForm()
        {
            // Each button docks left, and the control added last is docked first. So the bar reads
            // Add, Save, Delete, Reset, Export from the left.
            SimpleButton[] buttons = { btnExport, btnFWReset, btnFWDelete, btnFWSave, btnFWAdd };
            string[] names = { "btnExport", "btnFWReset", "btnFWDelete", "btnFWSave", "btnFWAdd" };
            string[] texts = { "Export", "Reset", "Delete", "Save", "Add" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Text = texts[i];
                buttons[i].Size = new Size(80, 28);
                buttons[i].Dock = DockStyle.Left;
                pnlFWCommand.Controls.Add(buttons[i]);
            }
            btnFWClose.Name = "btnFWClose";
            btnFWClose.Text = "Close";
            btnFWClose.Dock = DockStyle.Fill;
            pnlFWClose.Name = "pnlFWClose";
            pnlFWClose.Size = new Size(90, 28);
            pnlFWClose.Dock = DockStyle.Right;
            pnlFWClose.Controls.Add(btnFWClose);
            // The Close button sits in its own right-docked panel, which keeps it at the right
            // edge apart from the left-docked buttons.
            pnlFWCommand.Controls.Add(pnlFWClose);
            pnlFWCommand.Name = "pnlFWCommand";
            pnlFWCommand.Padding = new Padding(4);
            pnlFWCommand.Size = new Size(600, 38);
            pnlFWCommand.Dock = DockStyle.Bottom;
            lblFWDecorateingLine.Name = "lblFWDecorateingLine";
            lblFWDecorateingLine.BorderStyle = BorderStyle.Fixed3D;
            lblFWDecorateingLine.Size = new Size(600, 2);
            lblFWDecorateingLine.Dock = DockStyle.Bottom;
            Controls.Add(pnlFWCommand);
            Controls.Add(lblFWDecorateingLine);
            ClientSize = new Size(600, 400);

            btnFWAdd.Click += delegate { OnAdd(); };
            btnFWSave.Click += delegate { OnSave(); };
            btnFWDelete.Click += delegate { OnDelete(); };
            btnFWReset.Click += delegate { OnReset(); };
            btnExport.Click += delegate { OnExport(); };
            // Close() goes through OnFormClosing as a user close, so unsaved changes are confirmed
            // here too.
            btnFWClose.Click += delegate { Close(); };
        }

        private bool hasRight(ESecurityRights right)
        {
            // With no rights set, every action is allowed. Otherwise UserRights is read as an
            // unsigned bit mask, and every bit of the requested right must be set: a mask of 6
            // grants a flag of 4 but not a flag of 1. A value Convert.ToUInt64 cannot convert
            // throws.
            return UserRights == null || ((ESecurityRights)Convert.ToUInt64(UserRights) & right) == right;
        }

        public virtual bool OnAdd()
        {
            // The base version returns only the rights check; the actual adding is left to
            // overrides.
            return hasRight(ESecurityRights.ADD);
        }

        public virtual bool OnDelete()
        {
            return hasRight(ESecurityRights.DELETE);
        }

        public virtual bool OnSave()
        {
            // Having nothing to save returns false, just like a failed validation, so the caller
            // cannot tell the two apart.
            if (!DirtyData || !OnValidate()) return false;
            try
            {
                if (!Commit()) return false;
            }
            catch (Exception ex)
            {
                // An exception from Commit is shown and leaves DirtyData set, so saving can be
                // tried again and closing still asks.
                Helper.ShowException(ex, Name + ".OnSave()");
                return false;
            }
            DirtyData = false;
            return true;
        }

        public virtual bool OnValidate()
        {
            return true;
        }

        public virtual bool Commit()
        {
            return true;
        }

        public virtual bool OnReset()
        {
            return true;
        }

        public virtual bool OnExport()
        {
            return true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close with CloseReason.UserClosing asks. A close caused by the MDI parent, by
            // Windows shutdown or by another reason drops the changes without asking.
            if (DirtyData && e.CloseReason == CloseReason.UserClosing &&
                UIMessage.ShowMessage(UIMessage.CANCELCONFIRM, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}

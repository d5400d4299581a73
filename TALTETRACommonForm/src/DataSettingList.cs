/*
 * Shows a modal list of the rows of one named database table and returns the first-column value of
 * the row the user picks. The constructor only stores the table name and filter and takes the
 * engine. InitializeData must run before the dialog is shown, because it checks the name, loads
 * the rows and binds the grid. Double-click and OK both go through choose, which stores the key
 * and closes with OK. Cancel leaves m_objKey at its initial value.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TALTETRA.Component;
using TALTETRA.Component.Framework;

namespace TALTETRA.CommonForm
{
    /// <summary>
    /// The picker of a row of a master-data table (tblProvince, tblHospital, tblHR_Candidate…),
    /// made with new and shown with ShowDialog. It lists the table's rows, narrowed by the row
    /// filter when one is given, through the program's engine (CRunableObjectManager.Current);
    /// GetData() gives the key (first column) of the row chosen by double-click or OK, "" when
    /// nothing was chosen.
    /// </summary>
    public class DataSettingList : CBaseForm
    {
        private DataGridView grdData;
        private Button btnOK;
        private Button btnCancel;
        private Panel pnlButton;

        private string m_strTable;
        private string m_strRowFilter;
        private DataTable m_dtData;
        /// <summary>
        /// GetData returns this field; it changes only when choose runs.
        /// </summary>
        private object m_objKey = "";

        public DataSettingList(string strTable) : this(strTable, "")
        {
        }

        public DataSettingList(string strTable, string strRowFilter)
        {
            m_strTable = strTable;
            m_strRowFilter = strRowFilter;
            // The engine is taken from the manager current when the picker is created; with no
            // current manager it is not assigned here.
            if (CRunableObjectManager.Current != null) DBEngine = CRunableObjectManager.Current.DBEngine;
            InitializeComponent();
            Control.ControlCollection controls = Controls;
            // Captions are applied after InitializeComponent has created the controls. A control
            // with no stored caption keeps the text set there.
            UIMessage.LoadLableName(ref controls);
        }

        private void InitializeComponent()
        {
            grdData = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            pnlButton = new Panel();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            SuspendLayout();

            grdData.Name = "grdData";
            grdData.Dock = DockStyle.Fill;
            grdData.ReadOnly = true;
            grdData.AllowUserToAddRows = false;
            grdData.AllowUserToDeleteRows = false;
            grdData.MultiSelect = false;
            grdData.RowHeadersVisible = false;
            grdData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdData.CellDoubleClick += new DataGridViewCellEventHandler(grdData_CellDoubleClick);

            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Size = new Size(80, 26);
            btnOK.Location = new Point(320, 6);
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Size = new Size(80, 26);
            btnCancel.Location = new Point(408, 6);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;

            pnlButton.Name = "pnlButton";
            pnlButton.Dock = DockStyle.Bottom;
            pnlButton.Size = new Size(500, 38);
            pnlButton.Controls.Add(btnOK);
            pnlButton.Controls.Add(btnCancel);

            Name = "DataSettingList";
            Text = m_strTable;
            ClientSize = new Size(500, 360);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(grdData);
            Controls.Add(pnlButton);
            ((System.ComponentModel.ISupportInitialize)grdData).EndInit();
            ResumeLayout(false);
        }

        public override bool InitializeData()
        {
            try
            {
                // A table name can't be a parameter: only a table of this database is listed, by the
                // name the database gives back.
                DataTable dtTable = DBEngine.execReturnDataTable("Gen_Table_Check", "@TableName", m_strTable);
                // No row from Gen_Table_Check means the name was not accepted. The exception ends
                // in the catch, which shows it and returns false.
                if (dtTable.Rows.Count == 0) throw new ArgumentException("Unknown table: " + m_strTable);
                // The first column of that first row gives the name used in the query, and the
                // brackets quote it as an identifier.
                m_dtData = DBEngine.execReturnDataTable("select * from [" + dtTable.Rows[0][0] + "]");
                // The filter uses DataView expression syntax: a blank filter shows every row, and
                // an invalid one throws into the catch.
                m_dtData.DefaultView.RowFilter = m_strRowFilter;
                grdData.DataSource = m_dtData.DefaultView;
                return true;
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, Name + ".InitializeData()");
                return false;
            }
        }

        public override object GetData()
        {
            return m_objKey;
        }

        private void grdData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is double-clicked, and that must not pick a row.
            if (e.RowIndex >= 0) choose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            choose();
        }

        private void choose()
        {
            DataRowView objRow = grdData.CurrentRow == null ? null : grdData.CurrentRow.DataBoundItem as DataRowView;
            if (objRow == null) return;
            // Column 0 of the table is taken as the key, of whatever type that column holds.
            m_objKey = objRow[0];
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

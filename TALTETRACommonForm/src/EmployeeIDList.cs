/*
 * Lets the user pick one employee from a grid bound to the view of the Employee_List_Code result
 * and narrows the list as they type. Typing does nothing until InitializeData has loaded the
 * table, because the filter handler checks for it. The search text is escaped by likeText and
 * becomes a DataView RowFilter over EmployeeID and FullName. choose copies the picked row's two
 * fields into m_strResult, which GetData returns and which stays null until a row is chosen.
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
    /// The employee picker, opened modally through OpenObject("TALTETRA.CommonForm", "EmployeeIDList").
    /// It lists the employees (Employee_List_Code), filters them by ID or name as the user types,
    /// and hands back string[]{EmployeeID, FullName} of the row chosen by double-click or OK; null
    /// when cancelled. The constructor does not touch the database: the screens make and drop one.
    /// </summary>
    public class EmployeeIDList : CBaseForm
    {
        /// <summary>
        /// These column names are used both in the filter expression and for reading the chosen
        /// row, so the procedure's result must contain them.
        /// </summary>
        private const string EmployeeID = "EmployeeID";
        private const string FullName = "FullName";

        private Label lblSearch;
        private TextBox txtSearch;
        private DataGridView grdEmployee;
        private Button btnOK;
        private Button btnCancel;
        private Panel pnlButton;

        private DataTable m_dtEmployee;
        /// <summary>
        /// Holds {EmployeeID, FullName} once chosen; it is null before that.
        /// </summary>
        private string[] m_strResult;

        public EmployeeIDList()
        {
            InitializeComponent();
            Control.ControlCollection controls = Controls;
            UIMessage.LoadLableName(ref controls);
        }

        private void InitializeComponent()
        {
            lblSearch = new Label();
            txtSearch = new TextBox();
            grdEmployee = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            pnlButton = new Panel();
            ((System.ComponentModel.ISupportInitialize)grdEmployee).BeginInit();
            SuspendLayout();

            lblSearch.Name = "lblSearch";
            lblSearch.Text = "Search";
            lblSearch.Location = new Point(8, 11);
            lblSearch.Size = new Size(60, 20);

            txtSearch.Name = "txtSearch";
            txtSearch.Location = new Point(70, 8);
            txtSearch.Size = new Size(300, 20);
            txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);

            grdEmployee.Name = "grdEmployee";
            grdEmployee.Location = new Point(8, 36);
            grdEmployee.Size = new Size(364, 280);
            grdEmployee.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdEmployee.ReadOnly = true;
            grdEmployee.AllowUserToAddRows = false;
            grdEmployee.AllowUserToDeleteRows = false;
            grdEmployee.MultiSelect = false;
            grdEmployee.RowHeadersVisible = false;
            grdEmployee.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdEmployee.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdEmployee.CellDoubleClick += new DataGridViewCellEventHandler(grdEmployee_CellDoubleClick);

            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Size = new Size(80, 26);
            btnOK.Location = new Point(200, 6);
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Size = new Size(80, 26);
            btnCancel.Location = new Point(288, 6);
            btnCancel.DialogResult = DialogResult.Cancel;

            pnlButton.Name = "pnlButton";
            pnlButton.Dock = DockStyle.Bottom;
            pnlButton.Size = new Size(380, 38);
            pnlButton.Controls.Add(btnOK);
            pnlButton.Controls.Add(btnCancel);

            Name = "EmployeeIDList";
            Text = "Employee";
            ClientSize = new Size(380, 360);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(grdEmployee);
            Controls.Add(txtSearch);
            Controls.Add(lblSearch);
            Controls.Add(pnlButton);
            ((System.ComponentModel.ISupportInitialize)grdEmployee).EndInit();
            ResumeLayout(false);
        }

        public override bool InitializeData()
        {
            try
            {
                m_dtEmployee = DBEngine.execReturnDataTable("Employee_List_Code", "@ListType", -1);
                grdEmployee.DataSource = m_dtEmployee.DefaultView;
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
            return m_strResult;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (m_dtEmployee == null) return;
            try
            {
                string strText = likeText(txtSearch.Text.Trim());
                // Typing ab%c gives "EmployeeID like '%ab[%]c%' or FullName like '%ab[%]c%'". A
                // search of only spaces trims to nothing and clears the filter.
                m_dtEmployee.DefaultView.RowFilter = strText == "" ? "" :
                    string.Format("{0} like '%{2}%' or {1} like '%{2}%'", EmployeeID, FullName, strText);
            }
            catch (Exception ex)
            {
                // An expression the DataView still rejects is shown to the user instead of
                // escaping the TextChanged event.
                Helper.ShowException(ex, Name + ".txtSearch_TextChanged()");
            }
        }

        /// <summary>The text as a literal inside a RowFilter like pattern.</summary>
        private static string likeText(string strText)
        {
            string strResult = "";
            foreach (char c in strText)
            {
                // Wildcards and brackets are wrapped in brackets so they match literally, and a
                // single quote is doubled so it stays inside the quoted pattern. For example,
                // O'Neil* becomes O''Neil[*].
                if (c == '*' || c == '%' || c == '[' || c == ']') strResult += "[" + c + "]";
                else if (c == '\'') strResult += "''";
                else strResult += c;
            }
            return strResult;
        }

        private void grdEmployee_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) choose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            choose();
        }

        private void choose()
        {
            // CurrentRow is null when the grid is empty or everything is filtered out. Then
            // nothing is chosen and the dialog stays open.
            DataRowView objRow = grdEmployee.CurrentRow == null ? null : grdEmployee.CurrentRow.DataBoundItem as DataRowView;
            if (objRow == null) return;
            // ToString turns a DBNull field into an empty string, not null.
            m_strResult = new string[] { objRow[EmployeeID].ToString(), objRow[FullName].ToString() };
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

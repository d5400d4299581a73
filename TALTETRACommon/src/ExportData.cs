/*
 * Exports a grid view to an Excel file from a small modal dialog, starting as soon as the dialog
 * appears. OnShown asks for the path, then calls Export. It closes the form through DialogResult:
 * OK after a write, Cancel when no file was picked, and Abort after an error that
 * Helper.ShowException has already reported. Export first gathers the headers and the shown values
 * into one two-dimensional array. Only then does it start Excel and write the whole array to one
 * worksheet range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TALTETRA.Component;

namespace TALTETRA.Common
{
    /// <summary>
    /// The export dialog that the screens' Export buttons open: it asks for an .xls file, writes the
    /// grid view's visible columns in their order under their captions, then its rows as shown
    /// (lookup columns by their display text), and closes.
    /// </summary>
    public class ExportData : Form
    {
        /// <summary>
        /// This view is set once by the constructor and read only by Export.
        /// </summary>
        private readonly GridView m_view;

        public ExportData(GridView view)
        {
            m_view = view;
            Name = "ExportData";
            Text = "Export";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 40);
            Label label = new Label();
            label.Text = "Exporting...";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
        }

        protected override void OnShown(EventArgs e)
        {
            // OnShown runs after the form is displayed, so the save dialog opens over the
            // "Exporting..." label. Setting DialogResult in every branch closes this modal form.
            base.OnShown(e);
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = "Export to Excel file...";
                dlg.Filter = "Excel file (*.xls)|*.xls";
                dlg.DefaultExt = "xls";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                try
                {
                    Export(dlg.FileName);
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    Helper.ShowException(ex, Name, "Export");
                    DialogResult = DialogResult.Abort;
                }
            }
        }

        private void Export(string fileName)
        {
            List<GridColumn> columns = new List<GridColumn>();
            foreach (GridColumn column in m_view.Columns)
                if (column.Visible && column.VisibleIndex >= 0) columns.Add(column);
            columns.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));

            List<DataRow> rows = new List<DataRow>();
            // Handles 0 to RowCount-1 follow the view's current sorting and filtering. A handle
            // with no DataRow is left out.
            for (int handle = 0; handle < m_view.RowCount; handle++)
            {
                DataRow row = m_view.GetDataRow(handle);
                if (row != null) rows.Add(row);
            }

            // Row 0 of the array holds the headers and row r+1 holds data row r. The width is kept
            // at least 1 so the range is never zero-wide; with no visible columns, column A is
            // written with only empty cells.
            object[,] cells = new object[rows.Count + 1, Math.Max(columns.Count, 1)];
            for (int c = 0; c < columns.Count; c++)
            {
                cells[0, c] = string.IsNullOrEmpty(columns[c].Caption) ? columns[c].FieldName : columns[c].Caption;
                for (int r = 0; r < rows.Count; r++) cells[r + 1, c] = Shown(rows[r], columns[c]);
            }

            Excel.Application app = new Excel.ApplicationClass();
            Excel._Workbook wb = app.Workbooks.Add(Type.Missing);
            Excel._Worksheet ws = (Excel._Worksheet)wb.Worksheets[1];
            // Excel cells are 1-based, so a 3-by-2 array fills A1:B3 in one assignment.
            ws.get_Range(ws.Cells[1, 1], ws.Cells[cells.GetLength(0), cells.GetLength(1)]).Value2 = cells;
            // SaveCopyAs writes the workbook to the chosen path. Close(false) then discards it
            // without a prompt, and Quit ends the Excel instance.
            wb.SaveCopyAs(fileName);
            wb.Close(false, Type.Missing, Type.Missing);
            app.Quit();
        }

        /// <summary>
        /// Returns the value as the column shows it. That is null when the row's table lacks the
        /// field. For a lookup editor it is the DisplayMember of the lookup row whose key matches,
        /// or null when none matches. Otherwise it is the raw value, with DBNull kept as it is.
        /// </summary>
        private static object Shown(DataRow row, GridColumn column)
        {
            if (!row.Table.Columns.Contains(column.FieldName)) return null;
            object value = row[column.FieldName];
            RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
            if (lookUp == null || value == DBNull.Value) return value;
            DataRowView shown = lookUp.GetDataSourceRowByKeyValue(value) as DataRowView;
            return shown == null ? null : shown[lookUp.DisplayMember];
        }
    }
}

using System;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace TALTETRA.Common
{
    /// <summary>Row helpers for the screens' DataTables and grids.</summary>
    public static class CRowUtility
    {
        /// <summary>
        /// Adds a row (state Added) to the table, setting the columns named in the pairs
        /// "Column", value, … (names matched without case); the other columns keep their defaults.
        /// </summary>
        public static void addNewRow(DataTable dt, params object[] columnValuePairs)
        {
            DataRow row = dt.NewRow();
            for (int i = 0; i + 1 < columnValuePairs.Length; i += 2)
                row[columnValuePairs[i].ToString()] = columnValuePairs[i + 1] ?? DBNull.Value;
            dt.Rows.Add(row);
        }

        /// <summary>The largest value of the column over the rows not deleted, skipping empty cells; 0 when there is none.</summary>
        public static long getMaxID(DataTable dt, string column)
        {
            long? max = null;
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.IsNull(column)) continue;
                long value = Convert.ToInt64(row[column]);
                if (max == null || value > max) max = value;
            }
            return max ?? 0;
        }

        /// <summary>Puts the value still in the grid's open editor into its DataRow and ends the row's edit.</summary>
        public static void updateDataRow(GridView view)
        {
            view.CloseEditor();
            view.UpdateCurrentRow();
        }
    }
}

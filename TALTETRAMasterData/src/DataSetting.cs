/*
 * Shows one database table, or a view configured for it in tblDataSetting, in an editable grid and
 * writes the user's edits back with SQL text built from the rows. LoadDataAndShow reads the key
 * list, column metadata and data, keeps a copy of the loaded rows, builds the grid columns and
 * hooks change events that set DirtyData. OnSave hands over to Commit, which sends inserts and
 * updates inside one DBEngine transaction, logs each change through sp_EZLogMasterData and then
 * reloads. OnDelete sends its deletes at once, row by row, and then reloads. The key list, the
 * column metadata and the loaded copy are shared by every query builder and log call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TALTETRA.Component;
using TALTETRA.Component.Framework;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.MasterData
{
    public partial class DataSetting : CCommonForm
    {
        #region Constant
        /// <summary>
        /// Lower-case database type names, matched against the lower-cased DataType metadata value
        /// to pick each grid column's editor and number format.
        /// </summary>
        private const string strBIT = "bit";
        private const string strDATETIME = "datetime";
        private const string strINT = "int";
        private const string strMONEY = "money";
        private const string strBIGINT = "bigint";
        private const string strSMALLMONEY = "smallmoney";
        private const string strSMALLINT = "smallint";
        private const string strTINYINT = "tinyint";
        private const string strREAL = "real";
        private const string strFLOAT = "float";
        private const string strNUMERIC = "numeric";
        /// <summary>
        /// Columns of the rows returned by sp_TableEditor_Columns: NAME gives the column name,
        /// LENGTH gives the width source and DATATYPE selects the editor.
        /// </summary>
        private const string NAME = "name";
        private const string LENGTH = "length";
        private const string DATATYPE = "DataType";
        private const string TABLETYPE = "TableType";
        private const string ASSEMBLY_NAME = "DataSetting";
        #endregion

        #region Define Variables
        /// <summary>
        /// One row per key column, with the key column name in column 0; the empty-row check, the
        /// duplicate filter, the WHERE clauses and the log key all read dpk[0].
        /// </summary>
        private DataTable m_dtPrimaryKeys;
        private DataTable m_dtTableData;
        /// <summary>
        /// Copy of the rows as loaded. Commit and OnDelete read it by the same row index as
        /// m_dtTableData to get the values from before the edits for the log.
        /// </summary>
        private DataTable dt_OldValue;
        /// <summary>
        /// One metadata row per column, in column order; MakeInsertNewQuery and getValidValue
        /// assume row i describes column i of a data row.
        /// </summary>
        private DataTable m_dtColumnsName;
        /// <summary>
        /// Set on each load and used only to build the log's function class name.
        /// </summary>
        private string tableName="";
        private string strViewName="";
        /// <summary>
        /// These keep their defaults (no view, adding allowed, a single empty read-only entry)
        /// unless a tblDataSetting row is found for the table.
        /// </summary>
        private bool isAllowAdd=true;
        private string[] strColumnReadOnly = new string[] { "" };
        #endregion

        #region Constructor
        public DataSetting()
        {
            // Captions are loaded after InitializeComponent so the designer's controls exist when
            // UIMessage.LoadLableName walks the collection.
            InitializeComponent();
            Control.ControlCollection coV = Controls;
            UIMessage.LoadLableName(ref coV);
        }
        #endregion

        #region Event Handles

        #endregion

        #region Business logic

        /// <summary>
        /// Loads the data, reapplies the captions to the rebuilt grid columns and fits the column
        /// widths; on error it shows the exception and returns false.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                LoadDataAndShow();
                Control.ControlCollection coV = Controls;
                UIMessage.LoadLableName(ref coV);
                grvTableEditor.BestFitColumns();
            }
            catch (Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".InitializeData()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. it's
        /// becomes it''s. A null value is returned as null.
        /// </summary>
        private static string EscapeQuote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// The name is placed into the text unchanged, so it may be a table or a view.
        /// </summary>
        private string MakeLoadAllDataQuery(string tblName)
        {
            return string.Format("Select * from {0}",tblName);
        }

        /// <summary>
        /// The keys always come from the table named by UserName, while the columns and data come
        /// from the configured view when one exists. Inserts, updates and deletes therefore always
        /// target the table, even when the grid shows the view.
        /// </summary>
        private void LoadDataAndShow()
        {
            DataTable dtTemp = null;
            try
            {
                // UserName, cast to string, serves as the table name for loading and for every
                // insert, update and delete in this class.
                tableName = ((string)this.UserName).ToString();
                m_dtPrimaryKeys = this.DBEngine.execReturnDataTable("sp_TableEditor_GetPrimaryKeys", "@Tablename", ((string)this.UserName).ToString());
                dtTemp = this.DBEngine.execReturnDataTable(string.Format("select * from tblDataSetting where TableName = '{0}'", EscapeQuote(((string)this.UserName).ToString())));
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    strViewName = dtTemp.Rows[0]["ViewName"].ToString();
                    // Convert.ToBoolean throws on a DBNull AllowAdd value, so the settings row
                    // must hold a value there.
                    isAllowAdd = Convert.ToBoolean(dtTemp.Rows[0]["AllowAdd"]);
                    // Entries are split on commas with no trimming, so "A, B" yields " B", which
                    // matches no column name.
                    strColumnReadOnly = dtTemp.Rows[0]["ReadOnlyColumns"].ToString().Split(',');
                    m_dtColumnsName = this.DBEngine.execReturnDataTable("sp_TableEditor_Columns", "@Tablename", strViewName);
                    m_dtTableData = this.DBEngine.execReturnDataTable(MakeLoadAllDataQuery(strViewName));
                }
                else{
                    m_dtColumnsName = this.DBEngine.execReturnDataTable("sp_TableEditor_Columns", "@Tablename", ((string)this.UserName).ToString());
                    m_dtTableData = this.DBEngine.execReturnDataTable(MakeLoadAllDataQuery(((string)this.UserName).ToString()));
                }
                // The copy is taken before binding and before the events are hooked, so it holds
                // exactly the loaded values and shares row positions with m_dtTableData.
                dt_OldValue = m_dtTableData.Copy();
                BuildVisibleColumns();
                grdTableEditor.DataSource = m_dtTableData;

                RegisterEvents();
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Removing the handlers first keeps them from being attached twice when the same table
        /// object is registered again.
        /// </summary>
        private void RegisterEvents()
        {
            m_dtTableData.ColumnChanged -= new DataColumnChangeEventHandler(m_dtTableData_ColumnChanged);
            m_dtTableData.RowChanged -= new DataRowChangeEventHandler(m_dtTableData_RowChanged);
            m_dtTableData.ColumnChanged += new DataColumnChangeEventHandler(m_dtTableData_ColumnChanged);
            m_dtTableData.RowChanged += new DataRowChangeEventHandler(m_dtTableData_RowChanged);
        }

        void m_dtTableData_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Any cell change marks the form dirty; OnReset asks for confirmation only when this
            // flag is set.
            DirtyData = true;
        }

        void m_dtTableData_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            DirtyData = true;
        }

        /// <summary>
        /// Builds one grid column per metadata row, in metadata order, so each column's visible
        /// index equals its position. The width is four times the metadata length with a floor of
        /// 100: a length of 50 gives 200, and a length of 10 gives 40, which is raised to 100.
        /// </summary>
        private void BuildVisibleColumns()
        {
            int nVisibleIndex = 0;
            DevExpress.XtraGrid.Columns.GridColumn[] gridCols = new DevExpress.XtraGrid.Columns.GridColumn[m_dtColumnsName.Rows.Count];

            foreach (DataRow dr in m_dtColumnsName.Rows)
            {
                DevExpress.XtraGrid.Columns.GridColumn gridCol = new GridColumn();
                gridCol.FieldName = dr[NAME].ToString();
                gridCol.Caption = dr[NAME].ToString();
                gridCol.Name = dr[NAME].ToString();

                foreach (string colName in strColumnReadOnly)
                {
                    // The match ignores case. The data-table column is made read-only, so edits
                    // are refused for that column in every view of the table.
                    if (colName.ToLower().Equals(dr[NAME].ToString().ToLower()))
                    {
                        m_dtTableData.Columns[colName].ReadOnly = true;
                        break;
                    }
                }

                // bit gets a true/false check box, datetime gets a date editor shown as
                // dd/MM/yyyy, float and real use "f" fixed-point, and the integer and money types
                // use "n0" (1234.56 is shown as 1,235 in a culture with comma grouping). Any other
                // type keeps the plain editor.
                switch (dr[DATATYPE].ToString().ToLower())
                {
                    case strBIT:
                        {
                            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit item = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();                            
                            item.AllowFocused = false;
                            item.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                            item.ValueChecked = true;
                            item.ValueUnchecked = false;
                            gridCol.ColumnEdit = item;
                            gridCol.VisibleIndex = nVisibleIndex;
                        }
                        break;
                    case strDATETIME:
                        {
                            DevExpress.XtraEditors.Repository.RepositoryItemDateEdit item = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
                            item.Mask.EditMask = "dd/MM/yyyy";
                            item.Mask.UseMaskAsDisplayFormat = true;
                            item.AllowFocused = false;
                            item.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                            gridCol.ColumnEdit = item;
                            gridCol.VisibleIndex = nVisibleIndex;
                        }
                        break;
                    case strFLOAT:
                    case strREAL:
                        {
                            gridCol.DisplayFormat.FormatString = "f";
                            gridCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridCol.VisibleIndex = nVisibleIndex;
                        }
                        break;
                    case strBIGINT:
                    case strINT:
                    case strMONEY:
                    case strNUMERIC:
                    case strSMALLINT:
                    case strSMALLMONEY:
                    case strTINYINT:
                        {
                            gridCol.DisplayFormat.FormatString = "n0";
                            gridCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridCol.VisibleIndex = nVisibleIndex;
                        }
                        break;
                    default:
                        gridCol.VisibleIndex = nVisibleIndex;
                        break;

                }
                // Convert.ToInt16 throws for lengths over 32767; a negative length falls back to
                // the 100 minimum.
                int W = Convert.ToInt16(dr[LENGTH]) * 4;
                gridCol.Width = W > 100 ? W : 100;
                gridCols[nVisibleIndex++] = gridCol;
            }

            // Existing columns are replaced wholesale on every load.
            grvTableEditor.Columns.Clear();
            grvTableEditor.Columns.AddRange(gridCols);
            // The buttons are only disabled here, never re-enabled.
            if (!isAllowAdd)
            {
                btnFWAdd.Enabled = false;
                btnFWDelete.Enabled = false;
            }
            
        }

        public override bool OnExport()
        {
            try
            {
                // The export dialog is given the grid view, so it works from the view's columns
                // and rows.
                Common.ExportData objExport = new TALTETRA.Common.ExportData(grvTableEditor);
                objExport.ShowDialog();
            }
            catch (Exception ExportExc)
            {
                TALTETRA.Component.Helper.ShowException(ExportExc, this.Name + ".OnExport()");
                return false;
            }            
            return true;
        }

        /// <summary>
        /// Returns false when the base check refuses the add. Sorting is cleared so that the row
        /// appended to the table shows up as the last grid row, which is then selected and focused
        /// on its first column.
        /// </summary>
        public override bool OnAdd()
        {
            if (!base.OnAdd())
                return false;
            try
            {
                grvTableEditor.ClearSorting();
                // Closing the editor and posting the current row first keeps a pending cell edit
                // from being lost when the new row is added.
                grvTableEditor.CloseEditor();
                grvTableEditor.UpdateCurrentRow();
                DataRow drNew = m_dtTableData.NewRow();
                m_dtTableData.Rows.Add(drNew);

                grvTableEditor.ClearSelection();
                grvTableEditor.SelectRow(grvTableEditor.RowCount - 1);
                grvTableEditor.Focus();
                grvTableEditor.FocusedRowHandle = grvTableEditor.RowCount - 1;
                grvTableEditor.FocusedColumn = grvTableEditor.Columns[0];

                DirtyData = true;
            }
            catch (Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".OnAdd()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing unless the data is dirty and the user confirms. RejectChanges restores
        /// every edited row and removes rows added since the last save or load.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                DialogResult rsl;
                if (DirtyData)
                {
                    rsl = UIMessage.ShowMessage(5, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (rsl == DialogResult.OK)
                    {
                        m_dtTableData.RejectChanges();
                        DirtyData = false;                        
                    }
                }
            }
            catch (Exception ee)
            {
                TALTETRA.Component.Helper.ShowException(ee, this.Name + ".OnReset()");
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when any key column's text is empty; a DBNull key also gives "", so it counts as
        /// empty. With no key rows, the result is false. Commit skips these rows.
        /// </summary>
        private bool IsEmptyRow(DataRow dr) {
            foreach (DataRow dpk in m_dtPrimaryKeys.Rows)
            {
                if (dr[dpk[0].ToString()].ToString().Equals(""))
                {                    
                    return true;
                }
            }
            return false;        
        }

        /// <summary>
        /// Builds a DataTable filter over the key columns, e.g. "[Code] = 'A1'" for one key. The
        /// trailing " and" is removed by the Substring. More than one match means a duplicate,
        /// because the row being checked matches itself.
        /// </summary>
        private bool IsDupplication(DataRow dr)
        {
            string strFillter = "";
            foreach (DataRow dpk in m_dtPrimaryKeys.Rows)
            {
                strFillter += "[" + dpk[0].ToString()+"] = '"+EscapeQuote(dr[dpk[0].ToString()].ToString())+"' and";
            }
            // Pending grid edits are posted before Select so that the filter sees them.
            grvTableEditor.UpdateCurrentRow();
            strFillter = strFillter.Substring(0, strFillter.Length - 4);
            
            if (m_dtTableData.Select(strFillter).Length > 1)
                return true;
            return false;
        }

        /// <summary>
        /// The type test here is an exact, case-sensitive "bit". A null bit is written back into
        /// the row as 0, which also fires ColumnChanged, and the result is returned as "0" or "1".
        /// </summary>
        private string getValidValue(DataRow dr, int index)
        {
            if (strBIT.Equals(m_dtColumnsName.Rows[index][DATATYPE].ToString()))
            {
                if (dr[index] == DBNull.Value)
                    dr[index] = 0;
                return Convert.ToInt16(dr[index]).ToString();
            }
            else
                return dr[index].ToString();
        }

        /// <summary>
        /// Returns an empty string when any key is empty. Column names come from column 0 of each
        /// metadata row, and values are taken by position. For columns Code, Note, Active(bit) and
        /// the row (A1, null, true), the result is Insert into T ([Code],[Note],[Active])  Values
        /// (N'A1',NULL,N'1').
        /// </summary>
        private string MakeInsertNewQuery(DataRow dr)
        {
            string result = string.Empty;
            foreach (DataRow drPk in m_dtPrimaryKeys.Rows)
            {
                if (dr[drPk[0].ToString()].ToString().Equals(""))
                    return result;
            }           
            string strTab = string.Format("Insert into {0} (",((string)this.UserName).ToString());
            string strCol = "";
            string strValues = " Values (";
            for (int col = 0; col < m_dtColumnsName.Rows.Count; col++)
            {
                strCol += "[" + m_dtColumnsName.Rows[col][0].ToString() + "],";
                string strValue = getValidValue(dr, col);
                // The null test runs after getValidValue, so a null bit has already become 0 and
                // is sent as N'0', not NULL.
                strValues += dr[col] == DBNull.Value ? "NULL," : "N'" + EscapeQuote(strValue) + "',";
                
            }
            strCol = strCol.Substring(0, strCol.Length - 1) + ") ";
            strValues = strValues.Substring(0, strValues.Length - 1) + ")";
            result = strTab+strCol+strValues;
            return result;        
        }

        /// <summary>
        /// Joins the key values of the row, e.g. keys Code and Branch with values A1 and 02 give
        /// "[A1 , 02]".
        /// </summary>
        private string GetKeyValue(DataRow drOld)
        {
            string strKeyValue = "[";

            foreach (DataRow dp in m_dtPrimaryKeys.Rows)
            {
                strKeyValue = strKeyValue + drOld[dp[0].ToString()].ToString() + " , ";
            }

            return strKeyValue.Substring(0,strKeyValue.Length-3) + "]";
        }

        /// <summary>
        /// Joins the key column names, e.g. "Code ; Branch".
        /// </summary>
        private string GetKeyName()
        {
            string strKeyName = string.Empty;

            foreach (DataRow dp in m_dtPrimaryKeys.Rows)
            {
                strKeyName = strKeyName + dp[0].ToString() + " ; ";
            }
            return strKeyName.Substring(0, strKeyName.Length - 3);
        }

        private void EZLog(string Action, string keyName, string oldValue, string newValue)
        {
            try
            {
                // Sends one log entry. @FunctionClassName is "DataSetting.<table>", and
                // @ScreenName is the form caption set by SetData.
                this.DBEngine.exec("sp_EZLogMasterData", "@Action", Action
                                                , "@KeyName",keyName
                                                , "@OldValue",oldValue
                                                , "@NewValue",newValue
                                                , "@FunctionClassName", string.Format("{0}.{1}",ASSEMBLY_NAME,tableName)
                                                , "@ScreenName",this.Text
                                                , "@LoginID",this.UserID);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Picks the entry by the state of dr. Deleted rows log their key values as old, and added
        /// rows log them as new. Modified rows log one entry per column whose text differs from the
        /// old row, with a key such as "([A1 , 02] , Price)". Any other state is logged as Delete;
        /// OnDelete passes the same copy row twice, so it ends up in that branch unless the copy
        /// row is itself added, modified or deleted.
        /// </summary>
        private void EZLog(DataRow drOld, DataRow dr)
        {
            string strkeyName = string.Empty;
            string strKeyValue = string.Empty;
            string strfieldName = string.Empty;
            try
            {
                strKeyValue = GetKeyValue(drOld);

                switch (dr.RowState)
                {
                    case DataRowState.Deleted:
                        strkeyName = GetKeyName();
                        EZLog("Delete",strkeyName,strKeyValue,"");
                        break;
                    case DataRowState.Added:
                        strkeyName = GetKeyName();
                        EZLog("Add new", strkeyName, "", strKeyValue);
                        break;
                    case DataRowState.Modified:
                        //Trong đó chỉ ghi nhũng cột nào thay đổi thì mới ghi
                        for (int colIndex = 0; colIndex < m_dtTableData.Columns.Count; colIndex++)
                        {
                            if (!dr[colIndex].ToString().Equals(drOld[colIndex].ToString()))
                            {
                                strfieldName = m_dtTableData.Columns[colIndex].Caption;
                                strkeyName = "(" + strKeyValue + " , " + strfieldName + ")";
                                EZLog("Modified", strkeyName, drOld[colIndex].ToString(), dr[colIndex].ToString());
                            }
                        }
                        break;
                    default:
                        strkeyName = GetKeyName();
                        EZLog("Delete", strkeyName, strKeyValue, "");
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sets every column of the row. Caption serves as the column name, and for a DataColumn it
        /// equals ColumnName unless set otherwise. Nulls become NULL, dates become unpadded
        /// year/month/day hour:minute:second.millisecond text, and all other values become N'...'
        /// literals.
        /// </summary>
        private string MakeUpdateQuery(string TableName, DataRow dr)
        {
            string strResult = "";
            string strUpdate = string.Format("Update {0} set ",TableName);
            string strSet = "";
            string strWhere = " where ";
            for (int colIndex = 0; colIndex < m_dtTableData.Columns.Count; colIndex++)
            {
                if (dr[colIndex] == DBNull.Value)
                    strSet += "[" + m_dtTableData.Columns[colIndex].Caption + "] = NULL,";
                else if (m_dtTableData.Columns[colIndex].DataType.Name == "DateTime")
                {
                    DateTime dt = Convert.ToDateTime(dr[colIndex]);
                    string strD = dt.Year.ToString() + "/" + dt.Month.ToString() + "/" + dt.Day.ToString() + " " + dt.Hour.ToString() + ":" + dt.Minute.ToString() + ":" + dt.Second.ToString() + "." + dt.Millisecond.ToString();
                    strSet += "[" + m_dtTableData.Columns[colIndex].Caption + "] = '" + strD + "',";            
                }
                else
                    strSet += "[" + m_dtTableData.Columns[colIndex].Caption + "] = N'" + EscapeQuote(dr[colIndex].ToString()) + "',";            
            }
            // Drops the last comma; the WHERE clause below drops its trailing "and " the same way.
            strSet = strSet.Substring(0, strSet.Length - 1) + " ";
            // The row is found by the key it was loaded with, so an edited key is updated too.
            foreach (DataRow drPk in m_dtPrimaryKeys.Rows)
            {
                strWhere += "[" + drPk[0].ToString() + "] = '" + EscapeQuote(dr[drPk[0].ToString(), DataRowVersion.Original].ToString()) + "' and ";
            }
            strWhere = strWhere.Substring(0, strWhere.Length - 4);
            strResult = strUpdate + strSet + strWhere;
            return strResult;
        }

        /// <summary>
        /// Walks the rows in table order inside one transaction and skips rows with an empty key.
        /// Added rows are checked for duplicates within the grid, then inserted and logged.
        /// Modified rows are updated and logged against the loaded copy. Only a clean pass commits,
        /// accepts the changes and reloads. Any exception rolls back, resets the cursor, shows the
        /// error and returns false.
        /// </summary>
        public override bool Commit()
        {
            bool duplicationExitst = false;
            DataRow drOld = null, dr = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    this.DBEngine.beginTransaction();
                    if (m_dtTableData != null && m_dtTableData.Rows.Count > 0)
                    {
                        for (int rowIndex = 0; rowIndex < m_dtTableData.Rows.Count; rowIndex++)
                        {
                            dr = m_dtTableData.Rows[rowIndex];
                            
                            if (IsEmptyRow(dr))
                                continue;

                            if (dr.RowState == DataRowState.Added)
                            {                                
                                // Only added rows are checked; edits to existing rows are not
                                // checked for duplicate keys here.
                                duplicationExitst = IsDupplication(dr);
                                if (duplicationExitst)
                                {
                                    UIMessage.ShowMessage(3319, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    // Stops at the first duplicate; the flag then sends control to
                                    // the rollback below.
                                    break;
                                }
                                string strSQLInsert = MakeInsertNewQuery(dr);
                                if (!string.Empty.Equals(strSQLInsert))
                                {
                                    this.DBEngine.exec(strSQLInsert);
                                    EZLog(dr, dr);
                                }
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                string strSQLUpdate = MakeUpdateQuery(((string)this.UserName).ToString(), dr);
                                this.DBEngine.exec(strSQLUpdate);
                                // Modified rows are ones that were loaded, and OnAdd appends new
                                // rows at the end, so the loaded copy holds the old values at the
                                // same index.
                                drOld = dt_OldValue.Rows[rowIndex];
                                EZLog(drOld, dr);
                            }

                        }
                    }
                    // A duplicate key undoes the rows sent before it and keeps every edit.
                    if (duplicationExitst)
                        this.DBEngine.rollback();
                    else
                    {
                        this.DBEngine.commit();
                        m_dtTableData.AcceptChanges();
                        UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception except)
                {
                    // Undoes whatever was sent before the failure, then passes the exception to
                    // the outer handler, which shows it.
                    this.DBEngine.rollback();
                    throw except;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(exc, this.Name + ".Commit()");
                return false;
            }
            if (duplicationExitst)
                return false;
            // Reloading gives a fresh copy for logging and a fresh key list; it runs outside the
            // try, so a failure here reaches the caller.
            LoadDataAndShow();
            Control.ControlCollection coV = Controls;
            UIMessage.LoadLableName(ref coV);
            grvTableEditor.BestFitColumns();
            return true;
        }

        /// <summary>
        /// Asks first and returns false if the user declines. DirtyData is cleared only after
        /// Commit succeeds, so a refused or failed save keeps the edits flagged.
        /// </summary>
        public override bool OnSave()
        {
            try
            {
                if (UIMessage.ShowMessage(2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return false;
                if (!Commit())
                    return false;
                DirtyData = false;
            }
            catch (Exception exc)
            {
                TALTETRA.Component.Helper.ShowException(exc, this.GetType().AssemblyQualifiedName + ".OnSave()");
                return false;
            }
            if (!isAllowAdd)
            {
                btnFWAdd.Enabled = false;
                btnFWDelete.Enabled = false;
            }
            return true;
        }

        /// <summary>
        /// Builds the WHERE clause from the key values the row holds now, e.g. delete T  where
        /// [Code] = 'A1' . OnDelete rejects the row's edits first, so these are the stored values.
        /// </summary>
        private string MakeDeleteQuery(DataRow dr)
        {
            string strResult = "";
            string strDelete = string.Format("delete {0} ",((string)this.UserName).ToString());
            string strWhere = " where ";
            foreach (DataRow drPk in m_dtPrimaryKeys.Rows)
            {
                strWhere += "[" + drPk[0].ToString() + "] = '" + EscapeQuote(dr[drPk[0].ToString()].ToString()) + "' and ";
            }
            strWhere = strWhere.Substring(0, strWhere.Length - 4);
            strResult = strDelete + strWhere;
            return strResult;
        }

        public override void SetData(object objParam)
        {
            try
            {
                this.Text = objParam.ToString();
            }
            catch (Exception exc)
            {
                Component.Helper.ShowException(exc, this.Name + ".SetData()");
            }
        }

        /// <summary>
        /// Runs each delete at once, with no transaction. The row is reverted, deleted in the
        /// database, marked deleted and logged from the loaded copy at the same index, and the grid
        /// is reloaded at the end. Errors are shown, yet the method still returns true.
        /// </summary>
        public override bool OnDelete()
        {
            if (m_dtTableData == null || m_dtTableData.Rows.Count <= 0)
                return true;

            int[] nSelectedRows = grvTableEditor.GetSelectedRows();
            if (nSelectedRows.Length == 0)
            {
                UIMessage.ShowMessage(1992, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                if (UIMessage.ShowMessage(3, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A handle is a place in the grid's (sorted) view: the row shown there is the one deleted.
                    foreach (DataRow drSelected in Array.ConvertAll(nSelectedRows, grvTableEditor.GetDataRow))
                    {
                        int nSelectedRow = m_dtTableData.Rows.IndexOf(drSelected);
                        m_dtTableData.Rows[nSelectedRow].RejectChanges();
                        string strSQLDelete = MakeDeleteQuery(m_dtTableData.Rows[nSelectedRow]);
                        this.DBEngine.exec(strSQLDelete);
                        // Delete only marks a loaded row, so it stays in Rows and the indexes of
                        // the other selected rows do not shift during the loop.
                        m_dtTableData.Rows[nSelectedRow].Delete();
                        EZLog(dt_OldValue.Rows[nSelectedRow], dt_OldValue.Rows[nSelectedRow]);
                    }
                }
                // Reloading removes the deleted rows and takes a new copy, so row positions line
                // up again for later saves.
                LoadDataAndShow();
            }
            catch (Exception e)
            {
                TALTETRA.Component.Helper.ShowException(e, Name, "OnDelete");
            }
            return true;
        }

        #endregion
    }
}

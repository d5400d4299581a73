/*
 * A Windows form that imports rows from a CSV or Excel file into the database through a
 * template-chosen stored procedure. InitializeData fills the template grid, and focusing a
 * template row stores its ProcID. Picking a file reads it into m_dtTable, rebuilds m_TitleColumn
 * from the loaded columns, then checks the file name against the focused template and loads that
 * procedure's parameter list, which sets m_Length. Commit then walks the chosen row range and
 * sends each row's first m_Length columns, as one quoted value list, to sp_Commont_Insert. The
 * template must be focused before the file is picked, because the parameter list is loaded only on
 * file choice.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;
using System.Xml.XPath;

using TALTETRA.Component;
using TALTETRA.Component.Framework;
using TALTETRA.Component.Framework.Base;
using Microsoft.Win32;



namespace TALTETRA.Update
{
    /// <summary>
    /// Summary description for ImportData.
    /// </summary>
    public class ImportData : TALTETRA.Component.Framework.CCommonForm
    {
        /// <summary>
        /// Lists the import templates bound from m_dtProcName; focusing a row is the only place
        /// m_ProID is set.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdFunctionName;
        private DevExpress.XtraGrid.Views.Grid.GridView grvFunctionName;
        private System.Windows.Forms.Label lblError;
        /// <summary>
        /// Read-only preview of the loaded file; it is bound to m_dtTable only when at least one
        /// row was read.
        /// </summary>
        private System.Windows.Forms.DataGrid dataGrid1;
        /// <summary>
        /// Receives one timestamped line per imported or failed record, plus status and validation
        /// messages whose colour Load_ParaName switches between red and black.
        /// </summary>
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblSuc;
        private System.Windows.Forms.Label lblPathFile;
        /// <summary>
        /// Holds the chosen file path. Its button opens the file dialog, and FilePathValidate and
        /// Load_ParaName read its text rather than m_FilePath.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit xbePath;
        private System.Windows.Forms.GroupBox grbFileType;
        /// <summary>
        /// Shares radio group 0 with chCSVFile. The choice sets only the dialog filter and which
        /// sheet controls are enabled; ReturnData picks the reader from the path's extension.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chExcelFile;
        private DevExpress.XtraEditors.CheckEdit chCSVFile;
        /// <summary>
        /// Shares radio group 1 with cbSheetName; sheet number is selected by default and is read
        /// with Excel Interop, while sheet name is typed into txtSheetName.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbSheetNumber;
        private DevExpress.XtraEditors.SpinEdit speSheet;
        private DevExpress.XtraEditors.CheckEdit cbSheetName;
        private DevExpress.XtraEditors.TextEdit txtSheetName;
        private System.Windows.Forms.GroupBox grbSheetInfo;
        private System.Windows.Forms.GroupBox grbImportParam;
        /// <summary>
        /// Start and end rows are 1-based, limited to 1..10000 and read-only in the designer; the
        /// end row is filled with the loaded row count after each file choice.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit speEndRow;
        private DevExpress.XtraEditors.SpinEdit speStartRow;
        private System.Windows.Forms.Label lblEndRow;
        private System.Windows.Forms.Label lblStartRow;
        private DevExpress.XtraEditors.CheckEdit chOveride;
        /// <summary>
        /// One progress bar is shared by the CSV reader, the Excel reader and Commit, and each of
        /// them resets its range and position before use.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl xpbProcecess;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescriptions;
        private System.Windows.Forms.Label lblImport;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdFunctionName = new DevExpress.XtraGrid.GridControl();
            this.grvFunctionName = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescriptions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblError = new System.Windows.Forms.Label();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblSuc = new System.Windows.Forms.Label();
            this.lblPathFile = new System.Windows.Forms.Label();
            this.xbePath = new DevExpress.XtraEditors.ButtonEdit();
            this.grbFileType = new System.Windows.Forms.GroupBox();
            this.chExcelFile = new DevExpress.XtraEditors.CheckEdit();
            this.chCSVFile = new DevExpress.XtraEditors.CheckEdit();
            this.cbSheetNumber = new DevExpress.XtraEditors.CheckEdit();
            this.speSheet = new DevExpress.XtraEditors.SpinEdit();
            this.cbSheetName = new DevExpress.XtraEditors.CheckEdit();
            this.txtSheetName = new DevExpress.XtraEditors.TextEdit();
            this.grbSheetInfo = new System.Windows.Forms.GroupBox();
            this.grbImportParam = new System.Windows.Forms.GroupBox();
            this.speEndRow = new DevExpress.XtraEditors.SpinEdit();
            this.speStartRow = new DevExpress.XtraEditors.SpinEdit();
            this.lblEndRow = new System.Windows.Forms.Label();
            this.lblStartRow = new System.Windows.Forms.Label();
            this.chOveride = new DevExpress.XtraEditors.CheckEdit();
            this.xpbProcecess = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblImport = new System.Windows.Forms.Label();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFunctionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFunctionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xbePath.Properties)).BeginInit();
            this.grbFileType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chExcelFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chCSVFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSheetNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speSheet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSheetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSheetName.Properties)).BeginInit();
            this.grbSheetInfo.SuspendLayout();
            this.grbImportParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speEndRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speStartRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chOveride.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpbProcecess.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Location = new System.Drawing.Point(0, 550);
            this.pnlFWCommand.Size = new System.Drawing.Size(847, 38);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWDelete.Visible = false;
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.Location = new System.Drawing.Point(2, 6);
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWAdd
            // 
            this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.Location = new System.Drawing.Point(449, 8);
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
            // 
            // pnlFWClose
            // 
            this.pnlFWClose.Location = new System.Drawing.Point(696, 0);
            // 
            // btnFWClose
            // 
            this.btnFWClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnFWClose.Appearance.Options.UseFont = true;
            this.btnFWClose.Appearance.Options.UseForeColor = true;
            this.btnFWClose.LookAndFeel.SkinName = "Blue";
            this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // lblFWDecorateingLine
            // 
            this.lblFWDecorateingLine.Location = new System.Drawing.Point(0, 588);
            this.lblFWDecorateingLine.Size = new System.Drawing.Size(847, 2);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWReset.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExport.Visible = false;
            // 
            // grdFunctionName
            // 
            this.grdFunctionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdFunctionName.EmbeddedNavigator.Name = "";
            this.grdFunctionName.FormsUseDefaultLookAndFeel = false;
            this.grdFunctionName.Location = new System.Drawing.Point(2, -1);
            this.grdFunctionName.MainView = this.grvFunctionName;
            this.grdFunctionName.Name = "grdFunctionName";
            this.grdFunctionName.Size = new System.Drawing.Size(295, 507);
            this.grdFunctionName.TabIndex = 54;
            this.grdFunctionName.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvFunctionName});
            // 
            // grvFunctionName
            // 
            this.grvFunctionName.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTemplateName,
            this.colDescriptions});
            this.grvFunctionName.GridControl = this.grdFunctionName;
            this.grvFunctionName.Name = "grvFunctionName";
            this.grvFunctionName.OptionsView.ColumnAutoWidth = false;
            this.grvFunctionName.OptionsView.ShowGroupPanel = false;
            this.grvFunctionName.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvFunctionName_FocusedRowChanged);
            // 
            // colTemplateName
            // 
            this.colTemplateName.Caption = "Name";
            this.colTemplateName.FieldName = "TemplateName";
            this.colTemplateName.Name = "colTemplateName";
            this.colTemplateName.OptionsColumn.AllowEdit = false;
            this.colTemplateName.Visible = true;
            this.colTemplateName.VisibleIndex = 0;
            this.colTemplateName.Width = 91;
            // 
            // colDescriptions
            // 
            this.colDescriptions.Caption = "Description";
            this.colDescriptions.FieldName = "Descriptions";
            this.colDescriptions.Name = "colDescriptions";
            this.colDescriptions.OptionsColumn.AllowEdit = false;
            this.colDescriptions.Visible = true;
            this.colDescriptions.VisibleIndex = 1;
            this.colDescriptions.Width = 355;
            // 
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblError.Location = new System.Drawing.Point(784, 304);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(52, 12);
            this.lblError.TabIndex = 202;
            this.lblError.Text = "Error :";
            // 
            // dataGrid1
            // 
            this.dataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid1.BackgroundColor = System.Drawing.Color.Ivory;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(304, 96);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.Size = new System.Drawing.Size(539, 207);
            this.dataGrid1.TabIndex = 200;
            // 
            // lstLog
            // 
            this.lstLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lstLog.HorizontalScrollbar = true;
            this.lstLog.Location = new System.Drawing.Point(304, 321);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(539, 186);
            this.lstLog.TabIndex = 198;
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblResult.Location = new System.Drawing.Point(304, 302);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(117, 16);
            this.lblResult.TabIndex = 199;
            this.lblResult.Text = "List information import";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuc
            // 
            this.lblSuc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuc.Location = new System.Drawing.Point(561, 304);
            this.lblSuc.Name = "lblSuc";
            this.lblSuc.Size = new System.Drawing.Size(94, 12);
            this.lblSuc.TabIndex = 201;
            this.lblSuc.Text = "Success :";
            // 
            // lblPathFile
            // 
            this.lblPathFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPathFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPathFile.Location = new System.Drawing.Point(305, 72);
            this.lblPathFile.Name = "lblPathFile";
            this.lblPathFile.Size = new System.Drawing.Size(69, 21);
            this.lblPathFile.TabIndex = 204;
            this.lblPathFile.Text = "Path of File :";
            this.lblPathFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xbePath
            // 
            this.xbePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xbePath.Location = new System.Drawing.Point(391, 73);
            this.xbePath.Name = "xbePath";
            this.xbePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.xbePath.Size = new System.Drawing.Size(453, 20);
            this.xbePath.TabIndex = 205;
            this.xbePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.xbePath_ButtonClick);
            // 
            // grbFileType
            // 
            this.grbFileType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grbFileType.BackColor = System.Drawing.Color.Transparent;
            this.grbFileType.Controls.Add(this.chExcelFile);
            this.grbFileType.Controls.Add(this.chCSVFile);
            this.grbFileType.Location = new System.Drawing.Point(301, -1);
            this.grbFileType.Name = "grbFileType";
            this.grbFileType.Size = new System.Drawing.Size(88, 68);
            this.grbFileType.TabIndex = 206;
            this.grbFileType.TabStop = false;
            this.grbFileType.Text = "File Type";
            // 
            // chExcelFile
            // 
            this.chExcelFile.EditValue = true;
            this.chExcelFile.Location = new System.Drawing.Point(6, 16);
            this.chExcelFile.Name = "chExcelFile";
            this.chExcelFile.Properties.Caption = "ExcelFile";
            this.chExcelFile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chExcelFile.Properties.RadioGroupIndex = 0;
            this.chExcelFile.Size = new System.Drawing.Size(76, 19);
            this.chExcelFile.TabIndex = 1;
            this.chExcelFile.EditValueChanged += new System.EventHandler(this.chExcelFile_EditValueChanged);
            // 
            // chCSVFile
            // 
            this.chCSVFile.Location = new System.Drawing.Point(6, 41);
            this.chCSVFile.Name = "chCSVFile";
            this.chCSVFile.Properties.Caption = "CSVFile";
            this.chCSVFile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chCSVFile.Properties.RadioGroupIndex = 0;
            this.chCSVFile.Size = new System.Drawing.Size(76, 19);
            this.chCSVFile.TabIndex = 0;
            this.chCSVFile.TabStop = false;
            // 
            // cbSheetNumber
            // 
            this.cbSheetNumber.EditValue = true;
            this.cbSheetNumber.Location = new System.Drawing.Point(6, 16);
            this.cbSheetNumber.Name = "cbSheetNumber";
            this.cbSheetNumber.Properties.Caption = "Sheet Number";
            this.cbSheetNumber.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbSheetNumber.Properties.RadioGroupIndex = 1;
            this.cbSheetNumber.Size = new System.Drawing.Size(96, 19);
            this.cbSheetNumber.TabIndex = 207;
            this.cbSheetNumber.EditValueChanged += new System.EventHandler(this.cbSheetNumber_EditValueChanged);
            // 
            // speSheet
            // 
            this.speSheet.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speSheet.Location = new System.Drawing.Point(105, 16);
            this.speSheet.Name = "speSheet";
            this.speSheet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speSheet.Properties.IsFloatValue = false;
            this.speSheet.Properties.Mask.EditMask = "N00";
            this.speSheet.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.speSheet.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speSheet.Size = new System.Drawing.Size(99, 20);
            this.speSheet.TabIndex = 208;
            // 
            // cbSheetName
            // 
            this.cbSheetName.Location = new System.Drawing.Point(6, 40);
            this.cbSheetName.Name = "cbSheetName";
            this.cbSheetName.Properties.Caption = "Sheet Name";
            this.cbSheetName.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbSheetName.Properties.RadioGroupIndex = 1;
            this.cbSheetName.Size = new System.Drawing.Size(96, 19);
            this.cbSheetName.TabIndex = 210;
            this.cbSheetName.TabStop = false;
            this.cbSheetName.EditValueChanged += new System.EventHandler(this.cbSheetName_EditValueChanged);
            // 
            // txtSheetName
            // 
            this.txtSheetName.Location = new System.Drawing.Point(104, 40);
            this.txtSheetName.Name = "txtSheetName";
            this.txtSheetName.Properties.ReadOnly = true;
            this.txtSheetName.Size = new System.Drawing.Size(100, 20);
            this.txtSheetName.TabIndex = 209;
            // 
            // grbSheetInfo
            // 
            this.grbSheetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grbSheetInfo.Controls.Add(this.cbSheetNumber);
            this.grbSheetInfo.Controls.Add(this.txtSheetName);
            this.grbSheetInfo.Controls.Add(this.cbSheetName);
            this.grbSheetInfo.Controls.Add(this.speSheet);
            this.grbSheetInfo.Location = new System.Drawing.Point(391, -1);
            this.grbSheetInfo.Name = "grbSheetInfo";
            this.grbSheetInfo.Size = new System.Drawing.Size(209, 68);
            this.grbSheetInfo.TabIndex = 211;
            this.grbSheetInfo.TabStop = false;
            this.grbSheetInfo.Text = "groupBox1";
            // 
            // grbImportParam
            // 
            this.grbImportParam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grbImportParam.Controls.Add(this.speEndRow);
            this.grbImportParam.Controls.Add(this.speStartRow);
            this.grbImportParam.Controls.Add(this.lblEndRow);
            this.grbImportParam.Controls.Add(this.lblStartRow);
            this.grbImportParam.Controls.Add(this.chOveride);
            this.grbImportParam.Location = new System.Drawing.Point(604, -1);
            this.grbImportParam.Name = "grbImportParam";
            this.grbImportParam.Size = new System.Drawing.Size(240, 68);
            this.grbImportParam.TabIndex = 212;
            this.grbImportParam.TabStop = false;
            this.grbImportParam.Text = "Rows will import";
            // 
            // speEndRow
            // 
            this.speEndRow.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speEndRow.Location = new System.Drawing.Point(170, 18);
            this.speEndRow.Name = "speEndRow";
            this.speEndRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speEndRow.Properties.IsFloatValue = false;
            this.speEndRow.Properties.Mask.EditMask = "N00";
            this.speEndRow.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speEndRow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speEndRow.Properties.ReadOnly = true;
            this.speEndRow.Size = new System.Drawing.Size(64, 20);
            this.speEndRow.TabIndex = 4;
            // 
            // speStartRow
            // 
            this.speStartRow.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speStartRow.Location = new System.Drawing.Point(62, 18);
            this.speStartRow.Name = "speStartRow";
            this.speStartRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speStartRow.Properties.IsFloatValue = false;
            this.speStartRow.Properties.Mask.EditMask = "N00";
            this.speStartRow.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speStartRow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speStartRow.Properties.ReadOnly = true;
            this.speStartRow.Size = new System.Drawing.Size(48, 20);
            this.speStartRow.TabIndex = 3;
            // 
            // lblEndRow
            // 
            this.lblEndRow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndRow.Location = new System.Drawing.Point(118, 19);
            this.lblEndRow.Name = "lblEndRow";
            this.lblEndRow.Size = new System.Drawing.Size(50, 20);
            this.lblEndRow.TabIndex = 197;
            this.lblEndRow.Text = "End row:";
            this.lblEndRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartRow
            // 
            this.lblStartRow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartRow.Location = new System.Drawing.Point(8, 18);
            this.lblStartRow.Name = "lblStartRow";
            this.lblStartRow.Size = new System.Drawing.Size(54, 20);
            this.lblStartRow.TabIndex = 195;
            this.lblStartRow.Text = "Start row:";
            this.lblStartRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chOveride
            // 
            this.chOveride.EditValue = true;
            this.chOveride.Location = new System.Drawing.Point(62, 42);
            this.chOveride.Name = "chOveride";
            this.chOveride.Properties.Caption = "Override this data ?";
            this.chOveride.Size = new System.Drawing.Size(172, 19);
            this.chOveride.TabIndex = 2;
            // 
            // xpbProcecess
            // 
            this.xpbProcecess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.xpbProcecess.Location = new System.Drawing.Point(0, 512);
            this.xpbProcecess.Name = "xpbProcecess";
            this.xpbProcecess.Properties.LookAndFeel.SkinName = "Blue";
            this.xpbProcecess.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xpbProcecess.Properties.ShowTitle = true;
            this.xpbProcecess.Properties.Step = 1;
            this.xpbProcecess.Size = new System.Drawing.Size(843, 32);
            this.xpbProcecess.TabIndex = 213;
            // 
            // lblImport
            // 
            this.lblImport.AutoSize = true;
            this.lblImport.Location = new System.Drawing.Point(367, 162);
            this.lblImport.Name = "lblImport";
            this.lblImport.Size = new System.Drawing.Size(35, 13);
            this.lblImport.TabIndex = 214;
            this.lblImport.Text = "label2";
            // 
            // ImportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 590);
            this.Controls.Add(this.grdFunctionName);
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.lblImport);
            this.Controls.Add(this.xpbProcecess);
            this.Controls.Add(this.grbImportParam);
            this.Controls.Add(this.grbSheetInfo);
            this.Controls.Add(this.grbFileType);
            this.Controls.Add(this.xbePath);
            this.Controls.Add(this.lblPathFile);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblSuc);
            this.Name = "ImportData";
            this.Text = "ImportData";
            this.Controls.SetChildIndex(this.lblSuc, 0);
            this.Controls.SetChildIndex(this.lblResult, 0);
            this.Controls.SetChildIndex(this.lstLog, 0);
            this.Controls.SetChildIndex(this.lblError, 0);
            this.Controls.SetChildIndex(this.lblPathFile, 0);
            this.Controls.SetChildIndex(this.xbePath, 0);
            this.Controls.SetChildIndex(this.grbFileType, 0);
            this.Controls.SetChildIndex(this.grbSheetInfo, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.Controls.SetChildIndex(this.grbImportParam, 0);
            this.Controls.SetChildIndex(this.xpbProcecess, 0);
            this.Controls.SetChildIndex(this.lblImport, 0);
            this.Controls.SetChildIndex(this.dataGrid1, 0);
            this.Controls.SetChildIndex(this.grdFunctionName, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFunctionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFunctionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xbePath.Properties)).EndInit();
            this.grbFileType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chExcelFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chCSVFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSheetNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speSheet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSheetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSheetName.Properties)).EndInit();
            this.grbSheetInfo.ResumeLayout(false);
            this.grbImportParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.speEndRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speStartRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chOveride.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpbProcecess.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Path last picked in the file dialog; it stays set after a cancelled dialog and is empty
        /// only until the first pick.
        /// </summary>
        private string m_FilePath;
        /// <summary>
        /// Number of parameters of the target procedure, set by InitParaName; Commit sends exactly
        /// this many leading columns of each row.
        /// </summary>
        private int m_Length;

        /// <summary>
        /// ProcID of the focused template row; while it is empty, Load_ParaName returns before any
        /// matching is done.
        /// </summary>
        private string m_ProID;

        /// <summary>
        /// Parameter names and types, filled by InitParaName in the row order of m_dtParaName.
        /// </summary>
        private string[] m_ParaName;
        private string[] m_DataType;
        /// <summary>
        /// Column names of the loaded table in column order. Commit reads row cells by these names
        /// at positions 0 to m_Length-1.
        /// </summary>
        private string[] m_TitleColumn;
        /// <summary>
        /// Name of the procedure that sp_Commont_Insert is asked to run; it is set only when the
        /// file name matches the focused template.
        /// </summary>
        private string m_ProcName;

        /// <summary>
        /// One row per parameter of m_ProcName; it stays null until the first successful template
        /// match.
        /// </summary>
        private System.Data.DataTable m_dtParaName = null;
        /// <summary>
        /// Rows read from the chosen file; it is replaced on every file choice and is null before
        /// the first one.
        /// </summary>
        private System.Data.DataTable m_dtTable = null;
        /// <summary>
        /// Template list with ProcID, TemplateName, ProcName and Descriptions columns, loaded once
        /// per InitializeData.
        /// </summary>
        private System.Data.DataTable m_dtProcName = null;

        /// <summary>
        /// Excel Interop objects that are alive only inside GetSheetName and are set back to null
        /// before it returns.
        /// </summary>
        private Excel.ApplicationClass excelapp = null;
        private Excel.WorkbookClass excelwb = null;


        #region Constructor
        public ImportData()
        {
            //
            // Required for Windows Form Designer support
            //
            components = null;
            m_FilePath = string.Empty;
            m_Length = 0;
            m_ProID = string.Empty;
            m_ProcName = string.Empty;

            InitializeComponent();

            Control.ControlCollection controlCollection = this.Controls;
            // Runs after InitializeComponent because it walks controls that must already exist and
            // replaces their captions.
            UIMessage.LoadLableName(ref controlCollection);
            // The button caption is taken from lblImport's loaded label text, so that label serves
            // only as a text source.
            btnFWSave.Text = lblImport.Text;
        }        
        #endregion        
        /// <summary>
		/// Initialize data of form
		/// </summary>
		public override bool InitializeData()
		{
			try
			{
                // The template list must be loaded first, since Load_ParaName loops over
                // m_dtProcName. With an empty path box, Load_ParaName only logs a message, and
                // InitParaName returns at once while m_dtParaName is still null.
                Load_ProcedureName();
                Load_ParaName();
                InitParaName(m_dtParaName);
                lstLog.Items.Clear();
			}
			catch(Exception ex)
			{
				// Any failure is reported with the form name and method, and false is returned
				// instead of rethrowing.
				Helper.ShowException(ex, this.Name + ".InitializeData()", null);
				return false;
			}

			return true;
		}

        public override void SetData(object objParam)
        {
            try
            {
                // The form caption becomes the parameter's text; a null parameter throws inside
                // the try and is reported rather than propagated.
                this.Text = objParam.ToString();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".SetData()", null);
               
            }
        }

		public override bool Commit()
		{
			// intLog counts records attempted, intError counts failed sends, and intSuc counts
			// rows that reached the success tail of the loop.
			int intSuc = 0;
			int intLog	= 0;
			int intError = 0;

			lstLog.Items.Clear();
			
			try
			{
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

					try
					{
						int ovr = 0;
						// Both bounds are parsed from the spin editors' text. Non-numeric text
						// throws, is reported by the catch further out, and Commit returns false.
						int iStart = int.Parse(speStartRow.Text.Trim());
						int iEnd = int.Parse(speEndRow.Text.Trim());
						int iSuccess = 0;
						int iFail = 0;

						//Overide data;
						if (chOveride.CheckState == CheckState.Checked)
							ovr = 1;
						//Check n rows
						if (m_dtTable.Rows.Count == 0)
						{
							// With no rows nothing is sent, but control still reaches the
							// completion message and Commit returns true. A null table, because no
							// file was picked, throws instead and returns false.
							UIMessage.ShowMessage("DataEmpty",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							xbePath.Focus();
						}
						//Check start row & end row
						else if( iEnd > m_dtTable.Rows.Count)
						{
							// Only the end row is checked against the row count. When the start is
							// above the end, the range test skips every row and nothing is sent.
							UIMessage.ShowMessage("End Row lager than sum current row!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							speEndRow.Focus();
						}
						else
						{
							xpbProcecess.Properties.Step = 1;
							// With start 1 and end 10 the bar's maximum is 8 while up to 10
							// increments follow, so the bar fills before the loop ends.
							xpbProcecess.Properties.Maximum = iEnd - iStart - 1;
							xpbProcecess.Properties.Minimum = 0;
							xpbProcecess.Position = 0;
							xpbProcecess.Properties.PercentView = true;

							string strValue = string.Empty;
							// The whole table is walked; rows outside the range only advance
							// iSuccess.
							foreach( DataRow drProcess in m_dtTable.Rows)
							{
								// iSuccess counts every row seen so far and is compared against
								// the 1-based range. Example: start 3, end 5 imports rows at index
								// 2, 3 and 4 and skips the rest, while still walking the whole
								// table.
								if ( iSuccess < iStart - 1 || iSuccess > iEnd - 1 )
								{
									iSuccess++;
									continue;
								}

								// A row whose first column is empty is not sent to the database
								// but still counts toward the progress and success totals below.
								if (drProcess[m_TitleColumn[0]].ToString() != string.Empty)
								{
									// Values are built strictly by column position, so the file's
									// column order must match the procedure's parameter order.
									strValue = string.Empty;
									// The first value is quoted plainly and later ones with an N
									// prefix; single quotes are doubled so a value like O'Neil
									// becomes 'O''Neil' inside the joined list.
									strValue = "'" + drProcess[m_TitleColumn[0], DataRowVersion.Current].ToString().Replace("'", "''") + "'";
									// m_Length is the parameter count of the target procedure, so
									// the file must have at least that many columns in the same
									// order; a shorter file throws on the column index.
									for (int i = 1; i < m_Length; i++)
									{
										strValue = strValue + ",N'" + drProcess[m_TitleColumn[i], DataRowVersion.Current].ToString().Replace("'", "''") + "'";
									}

									try
									{
										// sp_Commont_Insert receives the target procedure name and
										// the joined value list, and @pOveride is 1 when the
										// override box is checked, else 0.
										DBEngine.exec
											("sp_Commont_Insert" , "@pOveride", ovr
											,"@ProcName", m_ProcName , "@ParaValue" , strValue);
									}
									catch(Exception ex)
									{
										// A failed send raises both intLog and intError, so the
										// success label, which shows intLog minus intError, does
										// not change for that row.
										DateTime dtNow = System.DateTime.Now;
										string strLogOut = string.Empty;
										intLog ++;
										intError ++;
										lblError.Text = "Error : " + intError;

										// Yes logs the failure and moves on to the next row. No
										// logs it and leaves the loop, which still ends with the
										// completion message and a true result.
										DialogResult dlgRes = UIMessage.ShowMessage("Error import at record " + intLog + ".\nDo you really continues ?\nClick Yes if you want continues!\nClick No if you want complete!",MessageBoxButtons.YesNo,MessageBoxIcon.Error);
								
										if (dlgRes == DialogResult.Yes)
										{
											strLogOut = dtNow.ToString("dd-MM-yyyy hh:mm:ss") + " : Record " + intLog + " can not imported ! " + ex.Message;
											lstLog.Items.Add(strLogOut);
											// continue skips the counters below, so iSuccess is
											// advanced here to keep the range check aligned for
											// the rows that follow.
											iSuccess++;
											continue;
										}
										else 
										{
											strLogOut = dtNow.ToString("dd-MM-yyyy hh:mm:ss") + " : Record " + intLog + " can not imported ! " + ex.Message;
											lstLog.Items.Add(strLogOut);
											break;
										}
									}
								}

								// Reached for rows that were sent and for rows skipped for an
								// empty first cell; both count as successes and advance the bar.
								iSuccess ++;
								iFail++;
								intLog ++;
								intSuc ++;

								lblSuc.Text = string.Empty;
								lblSuc.Text = "Success : " + (intLog - intError);
								lblError.Text = "Error : " + intError;

								DateTime dt = System.DateTime.Now;
								// iSuccess is now the 1-based position of this row in the table,
								// so the row at index 2 is logged as Record 3.
								string strLog = dt.ToString("dd-MM-yyyy hh:mm:ss") +" : Record " + iSuccess + " has been imported !";
								lstLog.Items.Add(strLog);
								lstLog.Refresh();
								// Selecting the last item keeps the newest log line scrolled into
								// view.
								lstLog.SelectedIndex = lstLog.Items.Count - 1;

								// Increase value for process bar
								xpbProcecess.Increment(1);
								xpbProcecess.Update();
							}
						}
					}
					catch(Exception)
					{
						// The rethrow lets the catch that follows restore the cursor before the
						// error is shown.
						throw;
					}

					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
				catch(Exception ex)
				{
					this.Cursor = System.Windows.Forms.Cursors.Default;
					
					Helper.ShowException(ex, this.Name + ".Commit()", null);

					return false;
				}

				// intLog also counts failed rows and intError subtracts them again, so the success
				// figure is records attempted minus records failed.
				lblSuc.Text = "Success : " + (intLog - intError);
				DateTime dtEnd = System.DateTime.Now;
				lstLog.Items.Add(dtEnd.ToString("dd-MM-yyyy hh:mm:ss") + " : Completed ! With " + (intLog - intError) + " record has been imported !");
				lstLog.SelectedIndex = lstLog.Items.Count - 1;
				// Clearing DirtyData after a completed run marks the loaded data as already
				// handled.
				DirtyData = false;
				return true;
			}
			catch(Exception ex)
			{
				// Failures from the success tail, such as the final log updates, are shown with
				// the full exception text.
				UIMessage.ShowMessage(ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		#region User Functions

        /// <summary>
        /// Sizes the name and type arrays from the parameter table. A null table leaves m_Length
        /// and the arrays as they were.
        /// </summary>
        private void InitParaName(DataTable m_dtTable)
        {
            if (m_dtTable == null)
                return;
            m_Length = m_dtTable.Rows.Count;

            m_ParaName = new string[m_Length];
            m_DataType = new string[m_Length];

            int intPara = 0;
            if (m_dtTable.Rows.Count > 0)
            {
                // The loop reads the m_dtParaName field while the arrays are sized from the
                // argument; the only callers pass m_dtParaName, so both are the same table.
                foreach (DataRow rowPara in m_dtParaName.Rows)
                {
                    m_ParaName[intPara] = rowPara["PARAMETER_NAME"].ToString().Trim();
                    m_DataType[intPara] = rowPara["DATA_TYPE"].ToString().Trim();
                    intPara++;
                }
            }

        }

        private void Load_ProcedureName()
        {
            try
            {
                // The template list is filtered by the logged-in UserID; an empty result leaves
                // the grid unbound.
                m_dtProcName = DBEngine.execReturnDataTable("sp_Import_GetList"
															, "@LoginID", UserID);
                if (m_dtProcName.Rows.Count > 0)
                {
                    grdFunctionName.DataSource = m_dtProcName;
                }
            }
            catch (Exception ex)
            {
                // Errors go back to the caller, InitializeData, which reports them.
                throw ex;
            }
        }

        private void Load_ParaName()
        {
            try
            {
                if (m_dtProcName.Rows.Count > 0)
                {
                    string strInputFileName = string.Empty;

                    //1.Check file name;
                    if (xbePath.Text == string.Empty)
                    {
                        lstLog.ForeColor = Color.Red;
                        lstLog.Items.Add("File name not empty.Please select file name !");
                        xbePath.Focus();
                        DirtyData = false;
                    }
                    else
                    {
                        // Separators are made backslashes so that the split below works on one
                        // separator.
                        string str = xbePath.Text.Trim().Replace(Path.DirectorySeparatorChar, '\\');
                        //FileName
                        int k = 0;
                        // Counting backslashes gives the segment count k+1, which equals the
                        // length of the Split result, so fname[iTemp - 1] is the last segment. A
                        // name shorter than four characters makes Substring throw.
                        char[] MyChar = str.ToCharArray();
                        for (int i = 0; i < MyChar.Length; i++)
                            if (MyChar[i].Equals('\\')) k++;
                        int iTemp = k + 1;
                        string[] fname = new string[iTemp];
                        fname = str.Split(new char[] { '\\' });

                        // The last path segment minus its last 4 characters is the bare file name,
                        // e.g. C:\data\Staff.xls gives Staff. It must equal the selected
                        // template's TemplateName for the parameter list to load.
                        strInputFileName = fname[iTemp - 1].ToString().Substring(0, fname[iTemp - 1].Length - 4);
                    }
                    // 2.Check FileName in DB
                    if (m_ProID == string.Empty)
                        return;
                    // Only the row whose ProcID equals the focused template is compared, and the
                    // loop stops after it.
                    foreach (DataRow rowFunction in m_dtProcName.Rows)
                    {
                        string strFunID = rowFunction["ProcID"].ToString();

                        if (strFunID == this.m_ProID)
                        {
                            string strDBFileName = rowFunction["TemplateName"].ToString();

                            if (strInputFileName == strDBFileName)
                            {
                                lstLog.Items.Clear();
                                DateTime dt = System.DateTime.Now;
                                // On a match the procedure name and its parameter list replace the
                                // earlier ones, and DirtyData is set true; a mismatch leaves the
                                // earlier m_ProcName and m_dtParaName in place and sets DirtyData
                                // false.
                                m_ProcName = rowFunction["ProcName"].ToString();
                                // m_dtParaName holds one row per procedure parameter with
                                // PARAMETER_NAME and DATA_TYPE, read by InitParaName in the same
                                // order.
                                m_dtParaName = DBEngine.execReturnDataTable("H_PARAMETERS_SELECT", "@pProcedureName", m_ProcName);
                                lstLog.Items.Add(dt.ToString("dd-MM-yyyy hh:mm:ss") + " : Select data successful !");
                                lstLog.ForeColor = Color.Black;
                                xpbProcecess.Position = 0;
                                DirtyData = true;
                            }
                            else
                            {
                                lstLog.Items.Clear();
                                DateTime dt = System.DateTime.Now;
                                lstLog.ForeColor = Color.Red;
                                lstLog.Items.Add(dt.ToString("dd-MM-yyyy hh:mm:ss") + " : Data invalid for this function.Please check template file again !");
                                xpbProcecess.Position = 0;
                                DirtyData = false;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ReturnFilePath(ref string m_FilePath)
        {
            // The filter follows the CSV radio button, so only one file type can be picked at a
            // time.
            OpenFileDialog myDlg = new OpenFileDialog();
            if (chCSVFile.CheckState == CheckState.Checked)
                myDlg.Filter = "CSV file (*.csv)|*.csv";
            else
                myDlg.Filter = "Excel file (*.xls)|*.xls";
            if (myDlg.ShowDialog() == DialogResult.OK)
            {
                // The ref parameter is the m_FilePath field passed in by the caller, so a
                // cancelled dialog leaves both the field and the text box unchanged.
                m_FilePath = myDlg.FileName;
                xbePath.Text = m_FilePath;
            }
        }

		private bool FilePathValidate()
		{
			// Checks the text box, not the path argument, and moves focus there when it is empty.
			if (xbePath.Text == string.Empty)
			{
				xbePath.Focus();
				return false;
			}
			return true;
		}
		private System.Data.DataTable CreateDataTableForCSVData(string strLine)
		{
			System.Data.DataTable dt = new System.Data.DataTable("CSVTable");
			// Titles are split on plain commas only, so a quoted field holding a comma gives one
			// column too many.
			m_TitleColumn = strLine.Split(new char[] {','});
			int i = 0;
			foreach (string str in m_TitleColumn)
			{
				string strTitleValue = m_TitleColumn[i];
				// Every column is typed as string; a repeated title makes the DataTable throw on
				// the duplicate name.
				dt.Columns.Add(strTitleValue,System.Type.GetType("System.String"));
				i++;
			}
			return dt;
		}

		private void PopulateDataTableFromCSVFile(Stream strm,ref System.Data.DataTable m_dtCSV)
		{
            // The bar range is fixed at 10 because the line count is not known before reading.
            xpbProcecess.Properties.Maximum = 10;
            xpbProcecess.Properties.Step = 1;
            xpbProcecess.Properties.Minimum = 0;
            xpbProcecess.Position = 0;
            xpbProcecess.Properties.PercentView = true;

			// The reader is not closed here; ReturnData closes the stream after this returns.
			StreamReader sr = new StreamReader(strm);
			string strLine = string.Empty;
			int i = 0;
			int j =0;
			while(true)
			{
				strLine = sr.ReadLine();

				if (strLine == null)
				{
					break;
				}

				// The first line supplies the column titles; j is still 0 then, so the title line
				// is never added as a data row.
				if (0 == i++)
				{
					m_dtCSV = CreateDataTableForCSVData(strLine);
				}
				if( j != 0 )
				{
					System.Data.DataRow temp_row = AddDataRowToTable(strLine,m_dtCSV);

					xpbProcecess.Increment(1);
					xpbProcecess.Update();
				}
				j++;
			}
			xpbProcecess.Position = 0;
		}
		private System.Data.DataRow AddDataRowToTable(string strCSVLine,System.Data.DataTable dt)
		{
			string[]  str = new String[5];
			// Fields are split on commas and trimmed, then matched to titles by position.
			str = strCSVLine.Split(new char[] {','});
			int i = 0;
			int j = 0;
			System.Data.DataRow row = dt.NewRow();
			// A line with more fields than titles throws on the title index; a line with fewer
			// leaves the remaining columns empty.
			foreach (string s in str)
			{
				if( j == 0)
				{
					string t = m_TitleColumn[i];
					row[t] = s.Trim().ToString();
					j++;
				}
				else
				{
					string t = m_TitleColumn[i];
					row[t] = s.Trim().ToString();
				}
				i++;
			}
			dt.Rows.Add(row);
			return row;
		}
		private bool OptionValidate()
		{
			// When neither option is set, sheet number is selected again and this pass reports
			// failure, so the user must pick the file again.
			if ((cbSheetNumber.CheckState == CheckState.Unchecked) && (cbSheetName.CheckState == CheckState.Unchecked))
			{
				// Calling this again with the option now set gets past this check.
				cbSheetNumber.CheckState = CheckState.Checked;
				return false;
			}
			if ((cbSheetName.CheckState == CheckState.Checked) && (txtSheetName.Text == string.Empty))
			{
                UIMessage.ShowMessage("INPUT_SHEET_NAME", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtSheetName.Focus();
				return false;
			}
			return true;
		}
		private void PolulateDataTableFromExcelFile(string m_FilePath,string m_SheetName,ref System.Data.DataTable m_dtExcel)
		{
			try
			{
				// An empty sheet name, as GetSheetName returns when the number is out of range,
				// leaves m_dtExcel untouched and so returns the caller's empty table.
				if (m_SheetName != string.Empty)
				{
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					// HDR=Yes takes the sheet's first row as column names and IMEX=1 reads mixed
					// columns as text.
					string HDR = @"Excel 8.0;HDR=Yes;IMEX=1";
					string strConn = string.Empty;
					string strCmd = string.Empty;
					strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + m_FilePath + "\";Extended Properties='" + HDR + "'";
					System.Data.DataTable m_dtTemp = new System.Data.DataTable();
					System.Data.OleDb.OleDbConnection oleConn = new System.Data.OleDb.OleDbConnection(strConn);
					// Open and Fill errors jump to the catch below, so m_dtExcel keeps the
					// caller's empty table.
					oleConn.Open();
					// Jet addresses a worksheet as [Name$]; closing brackets are removed from the
					// name so they cannot end the bracketed table name early.
					strCmd = "SELECT * FROM [" + m_SheetName.Replace("]", string.Empty) + "$]";
					System.Data.OleDb.OleDbCommand oleCmd = new System.Data.OleDb.OleDbCommand(strCmd,oleConn);
					System.Data.OleDb.OleDbDataAdapter oleAdap = new System.Data.OleDb.OleDbDataAdapter(oleCmd);
					oleAdap.Fill(m_dtTemp);

					oleConn.Close();

					// The bar is sized to the raw sheet rows, which are read before any header
					// rows are skipped.
					xpbProcecess.Properties.Maximum = m_dtTemp.Rows.Count;
					xpbProcecess.Properties.Minimum = 0;
					xpbProcecess.Properties.Step = 1;
					xpbProcecess.Position = 0;

                    m_dtExcel = new DataTable();
                    DataTable dtTemp = new DataTable();
                    // The header row position is read from the database on each load rather than
                    // from the form.
                    dtTemp = DBEngine.execReturnDataTable("sp_Get_StartImportRow");
                    // Expects at least one row with a numeric VALUE; an empty result or a
                    // non-number throws and is reported by the catch below, leaving m_dtExcel as
                    // the empty table created above.
                    int StartRow = int.Parse(dtTemp.Rows[0]["VALUE"].ToString().Trim());
                    // A start row of 0 or 1 means the sheet's own first row is the header, so the
                    // OLE DB result is used unchanged.
                    if (StartRow <= 1)
                    {
                        m_dtExcel = m_dtTemp;

                        // Increase value for process bar
                        xpbProcecess.Increment(m_dtTemp.Rows.Count);
                        xpbProcecess.Update();
                    }
                    else
                    {
                        // The sp_Get_StartImportRow value is 1-based and names the header row;
                        // subtracting 2 turns it into a skip count over m_dtTemp, whose first
                        // sheet row was already consumed as header by HDR=Yes. Example: VALUE 5
                        // skips 3 data rows, the 4th row becomes the column titles, and rows after
                        // it become data.
                        StartRow = StartRow - 2;
                        int tam = 0;
                        int countTitle = 0;
                        foreach (DataRow rowImportDataFromExcel in m_dtTemp.Rows)
                        {
                            // The first StartRow rows of m_dtTemp are skipped.
                            if (tam < StartRow)
                            {
                                tam = tam + 1;
                            }
                            else if (countTitle == 0)
                            {
                                for (int t = 0; t < m_dtTemp.Columns.Count; t++)
                                {
                                    // Column names come from the cell text of the title row, so an
                                    // empty or repeated title makes DataTable generate a name or
                                    // throw on the duplicate.
                                    m_dtExcel.Columns.Add(rowImportDataFromExcel[t].ToString());
                                }
                                countTitle = countTitle + 1;
                            }
                            else
                            {
                                DataRow rowImportArrayRows = m_dtExcel.NewRow();
                                // Only as many cells are copied as the title row produced columns,
                                // so cells to the right of the last title are dropped.
                                for (int j = 0; j < m_dtExcel.Columns.Count; j++)
                                {
                                    rowImportArrayRows[j] = rowImportDataFromExcel[j].ToString();
                                }
                                m_dtExcel.Rows.Add(rowImportArrayRows);
                                tam = tam + 1;
                            }
                            // Increase value for process bar
                            xpbProcecess.Increment(1);
                            xpbProcecess.Update();
                        }
                    }

					// The bar is reset once loading ends, whichever branch ran.
					xpbProcecess.Position = 0;

					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				Helper.ShowException(ex, this.Name, "PolulateDataTableFromExcelFile");
			}
		}
		private System.Data.DataTable ReturnData(string m_FilePath)
		{
			// A non-null table is always returned; it stays empty when the path box is empty, the
			// extension matches neither reader, or option validation fails.
			System.Data.DataTable dt = new System.Data.DataTable();
			
			if (FilePathValidate())
			{
				dt.Clear();
				int m = m_FilePath.Length;
				// The type is chosen from the last three characters of the path and the test is
				// case sensitive, so a name ending in XLS or CSV yields an empty table.
				string n = m_FilePath.Substring(m - 3,3);
				if (n.Equals("csv"))
				{
					// A missing or locked file throws here; xbePath_ButtonClick catches it and
					// shows the message.
					System.IO.Stream strmFile = System.IO.File.Open(m_FilePath,System.IO.FileMode.Open);
					PopulateDataTableFromCSVFile(strmFile,ref dt);
					strmFile.Close();
				}
				else if (n.Equals("xls"))
				{
					if (OptionValidate())
					{
						string SheetName = string.Empty;
						//1. Populate Data Table
						if (cbSheetNumber.CheckState == CheckState.Checked)
							SheetName = GetSheetName(m_FilePath);
						else if (cbSheetName.CheckState == CheckState.Checked)
							SheetName = txtSheetName.Text.Trim();
						PolulateDataTableFromExcelFile(m_FilePath,SheetName,ref dt);
					}				
				}
			}
			
			return dt;
		}

		private string GetSheetName(string m_FilePath)
		{
			// Excel is started through Interop only to read the name of sheet N; it is quit again
			// below and set back to null, so the next call creates a new instance.
			if (excelapp == null) excelapp = new Excel.ApplicationClass();
			string strName = string.Empty;
			// The sheet number comes from the spin editor, which allows 1 to 100.
			int iSheetRef = int.Parse(speSheet.Text.Trim());

			excelwb = null;
			excelwb = (Excel.WorkbookClass)(excelapp.Workbooks.Open(m_FilePath, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing));
			// Sheets in Excel are numbered from 1, matching the spin editor's minimum of 1.
			if (excelwb.Sheets.Count >= iSheetRef)
			{
				//Get name of sheet 
				Excel.Worksheet wksFile = (Excel.Worksheet)excelwb.Sheets[iSheetRef]; 
				strName = wksFile.Name.ToString();
				wksFile = null; 
			}
            else
            {
                UIMessage.ShowMessage("Sheet " + iSheetRef + " no exist.\nPlease select an other sheet", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
			// Workbooks are closed and Excel quits whether or not the sheet existed; a missing
			// sheet returns an empty name.
			excelapp.Workbooks.Close(); 
			excelapp.Quit(); 
			excelapp = null;
			excelwb = null; 
			return strName;
		}

		// Create Format for Table of Excel file
		public DataGridTableStyle MyTableStypeCreate()
		{
			// Returns a new style object on each call; the colours and row height are fixed.
			DataGridTableStyle myDataGridTableStyle = new DataGridTableStyle();
			myDataGridTableStyle.BackColor = Color.White;
			myDataGridTableStyle.ForeColor = Color.DarkSlateBlue;
			myDataGridTableStyle.GridLineColor = Color.SandyBrown;
			myDataGridTableStyle.HeaderBackColor = Color.DarkSeaGreen;
			myDataGridTableStyle.HeaderForeColor = Color.Brown;
			myDataGridTableStyle.AlternatingBackColor = Color.Linen;
			myDataGridTableStyle.PreferredRowHeight = 20;
			myDataGridTableStyle.AllowSorting = true;
			return myDataGridTableStyle;
		}

		// Showing Excel File on dataGrid
		public void FormatDataGrid(System.Windows.Forms.DataGrid grd)
		{
			try
			{
				// Returns without setting table styles when no rows were loaded, so the grid keeps
				// its previous styles.
				if (m_dtTable.Rows.Count <=0 )
					return;

				grd.TableStyles.Clear();
				
				DataGridTableStyle myTableStyle = new DataGridTableStyle();
				myTableStyle = MyTableStypeCreate();
				
				// One text column per title, 100 pixels wide and read-only, with nulls shown as
				// blank text.
				DataGridTextBoxColumn[] boundColumn = new DataGridTextBoxColumn[m_TitleColumn.Length];

				myTableStyle.GridColumnStyles.Clear();
				for (int i = 0 ; i < m_TitleColumn.Length; i++)
				{
					boundColumn[i] = new DataGridTextBoxColumn();
					// The mapping name must equal the bound table's column name, which holds
					// because m_TitleColumn is rebuilt from the table after loading.
					boundColumn[i].MappingName = m_TitleColumn[i];
					boundColumn[i].HeaderText = m_TitleColumn[i];
					boundColumn[i].NullText = "";
                    boundColumn[i].Width = 100;
					boundColumn[i].ReadOnly = true;
					boundColumn[i].Alignment = HorizontalAlignment.Left;
					myTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{boundColumn[i]});
				}
				grd.TableStyles.Add(myTableStyle);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}
		#endregion

		#region Events
		private void xbePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // The log is cleared before the dialog opens, so messages from the earlier file
                // disappear even if the dialog is cancelled.
                lstLog.Items.Clear();

                ReturnFilePath(ref m_FilePath);

                if (m_FilePath != string.Empty)
                {
                    // The table is replaced even when the dialog is cancelled but a path was
                    // chosen earlier, so that file is read again.
                    m_dtTable = new DataTable();
                    m_dtTable.Clear();
                    m_dtTable = ReturnData(m_FilePath);

                    // With no rows, the preview keeps its old binding and m_TitleColumn keeps its
                    // previous value.
                    if (m_dtTable.Rows.Count > 0)
                    {
                        dataGrid1.DataSource = m_dtTable;
                        // Column titles are taken from the final table so they match both the CSV
                        // path and the Excel path, whose header may come from a later row.
                        m_TitleColumn = new string[m_dtTable.Columns.Count];
                        int i = 0;
                        foreach (DataColumn colContent in m_dtTable.Columns)
                        {
                            m_TitleColumn[i] = m_dtTable.Columns[i].ColumnName.ToString();
                            i++;
                        }
                    }

                    int length = m_dtTable.Columns.Count;
                    int sumLength = m_dtTable.Rows.Count;

                    // The end row defaults to the number of rows loaded, which is the limit Commit
                    // checks against.
                    speEndRow.Text = string.Empty + sumLength;

                    FormatDataGrid(dataGrid1);
                    // Save stays enabled even when nothing was loaded; Commit then reports the
                    // empty table.
                    btnFWSave.Enabled = true;
                    // The parameter list is reloaded after each file choice because it depends on
                    // both the file name and the focused template.
                    Load_ParaName();
                    // The sizes come from the parameter list loaded by the last successful match,
                    // which may belong to an earlier file when this one did not match.
                    InitParaName(m_dtParaName);
                    lblSuc.Text = "Success : ";
                    lblError.Text = "Error : ";


                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
			// The cursor is reset after both success and failure.
			System.Windows.Forms.Cursor.Current = Cursors.Default;

		}

		private void chExcelFile_EditValueChanged(object sender, System.EventArgs e)
		{
			// Choosing Excel enables the sheet controls and selects sheet number again; choosing
			// CSV disables them and clears the typed sheet name.
			if (chExcelFile.CheckState == CheckState.Checked)
			{
				cbSheetNumber.Enabled = true;
				speSheet.Enabled = true;
				cbSheetNumber.CheckState = CheckState.Checked;
				cbSheetName.Enabled = true;
				txtSheetName.Enabled = true;
				txtSheetName.Text = string.Empty;
			}else
			{
				cbSheetNumber.Enabled = false;
				speSheet.Enabled = false;
				cbSheetName.Enabled = false;
				txtSheetName.Enabled = false;
				txtSheetName.Text = string.Empty;
			}
		}

		private void cbSheetNumber_EditValueChanged(object sender, System.EventArgs e)
		{
			// Only the control for the selected option is editable; the other is made read-only.
			if (cbSheetNumber.CheckState == CheckState.Checked)
			{
				speSheet.Properties.ReadOnly = false;
				speSheet.Focus();
				txtSheetName.Properties.ReadOnly = true;
				txtSheetName.Text = string.Empty;
			}
		}

		private void cbSheetName_EditValueChanged(object sender, System.EventArgs e)
		{
			// Selecting sheet name clears the text box, so a name must be typed before
			// OptionValidate accepts it.
			if (cbSheetName.CheckState == CheckState.Checked)
			{
                txtSheetName.Properties.ReadOnly = false;
                txtSheetName.Text = string.Empty;
				txtSheetName.Focus();
				speSheet.Properties.ReadOnly = true;
			}
		}
        #endregion

        private void grvFunctionName_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Reads the focused row of the bound m_dtProcName; only ProcID is taken from it.
            DataRow dr = grvFunctionName.GetDataRow(grvFunctionName.FocusedRowHandle);
            // Only the template id is stored; the parameter list is loaded when a file is chosen,
            // so after changing the template the file has to be picked again.
            m_ProID = dr["ProcID"].ToString();
        }


    }
}

/*
 * Lists pending SI3A records for the user in a grouped, editable DevExpress grid, saves edits and
 * deletions through stored procedures, and builds a period summary for three insurance kinds named
 * SI, HI and UI in the code. The framework calls InitializeData, which loads the list (dtSI3AList)
 * and the previous period's summary (dtPreviousData), then sets a default report date. Edits to
 * either table set the inherited DirtyData flag, and Commit writes both tables in one transaction.
 * Process refuses to run while DirtyData is set, validates the report date, stores the server
 * summary in dtSISummaryData and fills the read-only editors. Complete only acts when
 * dtSISummaryData has rows and was produced for the exact report date still shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid; 
using DevExpress.XtraGrid.Columns; 
using DevExpress.XtraGrid.Views.Grid;
using TALTETRA.Component.Framework;
using TALTETRA.Component;
using System.Collections.Generic;
using System.Data;

namespace TALTETRA.DeclareSI
{
	/// <summary>
	/// Summary description for SI3AApproval.
	/// </summary>
	public class SI3AApproval : TALTETRA.Component.Framework.CCommonForm
	{
        /// <summary>
        /// Column names shared in three places: as FieldName and Caption of the grid columns, as
        /// indexers on dtSI3AList rows in Commit, and so as the columns that sp_SI3AApprovalList
        /// must return. Renaming one means renaming it in the procedure result too.
        /// </summary>
        protected const string SIKindID = "SIKindID";
        protected const string SI3AFormID = "SI3AFormID";
        protected const string OldSalary = "OldSalary";
        protected const string OldPositionAllowance = "OldPositionAllowance";
        protected const string OldSeniorVK = "OldSeniorVK";
        protected const string OldSenior = "OldSenior";
        protected const string OldOther = "OldOther";
        protected const string NewSalary = "NewSalary";
        protected const string NewPositionAllowance = "NewPositionAllowance";
        protected const string NewSeniorVK = "NewSeniorVK";
        protected const string NewSenior = "NewSenior";
        protected const string NewOther = "NewOther";
        /// <summary>
        /// FromDate and ToDate are both edited through rpeDeclareDate, so both use the dd/MM/yyyy
        /// mask.
        /// </summary>
        protected const string FromDate = "FromDate";
        protected const string ToDate = "ToDate";
        protected const string PaidRate = "PaidRate";
        protected const string ReturnHICard = "ReturnHICard";
        protected const string IsConfirmed = "IsConfirmed";

        /// <summary>
        /// Column names read from the first row of the sp_SIProcessGeneralSummary result in
        /// ShowSISummaryData. Each of Num, Sal and Adj comes as an Inc and Dec pair, and the same
        /// pattern repeats for HI and UI below.
        /// </summary>
        protected const string SI_Num_Inc = "SI_Num_Inc";
        protected const string SI_Num_Dec = "SI_Num_Dec";
        protected const string SI_Sal_Inc = "SI_Sal_Inc";
        protected const string SI_Sal_Dec = "SI_Sal_Dec";
        protected const string SI_Adj_Inc = "SI_Adj_Inc";
        protected const string SI_Adj_Dec = "SI_Adj_Dec";

        protected const string HI_Num_Inc = "HI_Num_Inc";
        protected const string HI_Num_Dec = "HI_Num_Dec";
        protected const string HI_Sal_Inc = "HI_Sal_Inc";
        protected const string HI_Sal_Dec = "HI_Sal_Dec";
        protected const string HI_Adj_Inc = "HI_Adj_Inc";
        protected const string HI_Adj_Dec = "HI_Adj_Dec";

        protected const string UI_Num_Inc = "UI_Num_Inc";
        protected const string UI_Num_Dec = "UI_Num_Dec";
        protected const string UI_Sal_Inc = "UI_Sal_Inc";
        protected const string UI_Sal_Dec = "UI_Sal_Dec";
        protected const string UI_Adj_Inc = "UI_Adj_Inc";
        protected const string UI_Adj_Dec = "UI_Adj_Dec";
        
        /// <summary>
        /// Bound to dtSI3AList in ShowSI3AList. A new table replaces the data source on every
        /// reload.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdSI3AList;
        /// <summary>
        /// MultiSelect is on, and OnDelete relies on that to delete several rows at once.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView grvSI3AList;
        private DevExpress.XtraGrid.Columns.GridColumn colSI3AKind;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colSINO;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDay;
        private DevExpress.XtraGrid.Columns.GridColumn colOldSalary;
        /// <summary>
        /// One repository editor shared by the FromDate and ToDate columns.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpeDeclareDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOldPositionAllowance;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeLeaveKind;
        private DevExpress.XtraGrid.Columns.GridColumn colOldSeniorVK;
        private DevExpress.XtraGrid.Columns.GridColumn colOldSenior;
        private DevExpress.XtraGrid.Columns.GridColumn colOldOther;
        private DevExpress.XtraGrid.Columns.GridColumn colNewSalary;
        private DevExpress.XtraGrid.Columns.GridColumn colNewPositionAllowance;
        private DevExpress.XtraGrid.Columns.GridColumn colNewSeniorVK;
        private DevExpress.XtraGrid.Columns.GridColumn colNewSenior;
        private DevExpress.XtraGrid.Columns.GridColumn colNewOther;
        private DevExpress.XtraGrid.Columns.GridColumn colFromDate;
        private DevExpress.XtraGrid.Columns.GridColumn colToDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPaidRate;
        private DevExpress.XtraGrid.Columns.GridColumn colPositionName;
        private DevExpress.XtraGrid.Columns.GridColumn colReturnHICard;
        private DevExpress.XtraGrid.Columns.GridColumn colContent;
        private DevExpress.XtraGrid.Columns.GridColumn colIsConfirmed;
        /// <summary>
        /// These three command buttons sit in the inherited pnlFWCommand panel next to the
        /// framework buttons. Each is wired to a Click handler near the end of the class.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnConfirmAll;
        private DevExpress.XtraEditors.SimpleButton btnProcess;
        private DevExpress.XtraEditors.SimpleButton btnComplete;
        /// <summary>
        /// Static captions of the summary box. No method below reads them or writes to them after
        /// construction.
        /// </summary>
        private System.Windows.Forms.Label lblThisTermRaise;
        private System.Windows.Forms.Label lblSI;
        private System.Windows.Forms.Label lblHI;
        private System.Windows.Forms.Label lblUI;
        private System.Windows.Forms.Label lblFinalTermSummary;
        private System.Windows.Forms.Label lblLabourInc;
        private System.Windows.Forms.Label lblReportDate;
        private System.Windows.Forms.Label lblLabourInc_S;
        private System.Windows.Forms.Label lblSI_Last;
        private System.Windows.Forms.Label lblSI_Current;
        private System.Windows.Forms.Label lblSI_Inc;
        private System.Windows.Forms.Label lblSI_Dec;
        private System.Windows.Forms.Label lblHI_Last;
        private System.Windows.Forms.Label lblHI_Inc;
        private System.Windows.Forms.Label lblHI_Current;
        private System.Windows.Forms.Label lblHI_Dec;
        private System.Windows.Forms.Label lblUI_Last;
        private System.Windows.Forms.Label lblUI_Inc;
        private System.Windows.Forms.Label lblUI_Current;
        private System.Windows.Forms.Label lblUI_Dec;
        private System.Windows.Forms.Label lblSalBudget;
        private System.Windows.Forms.Label lblSalBudget_S;
        private System.Windows.Forms.Label lblPaidAmount;
        private System.Windows.Forms.Label lblPaidAmount_S;
        private System.Windows.Forms.Label lblAdjPaidAmount;
        /// <summary>
        /// Report date used by both Process and Complete. Complete compares it with
        /// dtProcessedDate, so changing it after Process blocks Complete until Process is run
        /// again.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtpReportDate;
        /// <summary>
        /// The summary editors follow the pattern kind_row_column. Kind is SI, HI or UI, row is
        /// Num, Sal, PaidAmount or Adj, and column is Inc, Dec, Last or Current. Inc, Dec and
        /// Current editors are read-only and filled by ShowSISummaryData.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSI_Num_Inc;
        private DevExpress.XtraEditors.TextEdit txtHI_Num_Inc;
        /// <summary>
        /// Last editors carry no ReadOnly setting, so the user can edit them. Their edits flow into
        /// dtPreviousData through data binding and are saved by Commit.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSI_Num_Last;
        private DevExpress.XtraEditors.TextEdit txtSI_Sal_Inc;
        private DevExpress.XtraEditors.TextEdit txtHI_Num_Last;
        private DevExpress.XtraEditors.TextEdit txtUI_Num_Inc;
        private DevExpress.XtraEditors.TextEdit txtSI_Sal_Last;
        private DevExpress.XtraEditors.TextEdit txtSI_PaidAmount_Inc;
        private DevExpress.XtraEditors.TextEdit txtUI_Num_Last;
        private DevExpress.XtraEditors.TextEdit txtHI_Sal_Inc;
        private DevExpress.XtraEditors.TextEdit txtSI_PaidAmount_Last;
        private DevExpress.XtraEditors.TextEdit txtSI_Adj_Inc;
        private DevExpress.XtraEditors.TextEdit txtHI_Sal_Last;
        private DevExpress.XtraEditors.TextEdit txtSI_Num_Dec;
        /// <summary>
        /// Current editors hold the sums computed in ShowSISummaryData. Nothing writes them back to
        /// the database from this form.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSI_Num_Current;
        private DevExpress.XtraEditors.TextEdit txtHI_PaidAmount_Inc;
        private DevExpress.XtraEditors.TextEdit txtHI_PaidAmount_Last;
        private DevExpress.XtraEditors.TextEdit txtUI_Sal_Inc;
        private DevExpress.XtraEditors.TextEdit txtUI_Sal_Last;
        private DevExpress.XtraEditors.TextEdit txtHI_Adj_Inc;
        private DevExpress.XtraEditors.TextEdit txtSI_Sal_Dec;
        private DevExpress.XtraEditors.TextEdit txtSI_Sal_Current;
        private DevExpress.XtraEditors.TextEdit txtUI_PaidAmount_Inc;
        private DevExpress.XtraEditors.TextEdit txtUI_PaidAmount_Last;
        private DevExpress.XtraEditors.TextEdit txtHI_Num_Dec;
        private DevExpress.XtraEditors.TextEdit txtHI_Num_Current;
        private DevExpress.XtraEditors.TextEdit txtUI_Adj_Inc;
        private DevExpress.XtraEditors.TextEdit txtSI_PaidAmount_Dec;
        private DevExpress.XtraEditors.TextEdit txtSI_Paid_Amount_Current;
        private DevExpress.XtraEditors.TextEdit txtHI_Sal_Dec;
        private DevExpress.XtraEditors.TextEdit txtHI_Sal_Current;
        private DevExpress.XtraEditors.TextEdit txtSI_Adj_Dec;
        private DevExpress.XtraEditors.TextEdit txtHI_PaidAmount_Dec;
        private DevExpress.XtraEditors.TextEdit txtHI_PaidAmount_Current;
        private DevExpress.XtraEditors.TextEdit txtHI_Adj_Dec;
        private DevExpress.XtraEditors.TextEdit txtUI_Num_Dec;
        private DevExpress.XtraEditors.TextEdit txtUI_Num_Current;
        private DevExpress.XtraEditors.TextEdit txtUI_Sal_Dec;
        private DevExpress.XtraEditors.TextEdit txtUI_Sal_Current;
        private DevExpress.XtraEditors.TextEdit txtUI_PaidAmount_Dec;
        private DevExpress.XtraEditors.TextEdit txtUI_PaidAmount_Current;
        private DevExpress.XtraEditors.TextEdit txtUI_Adj_Dec;
        /// <summary>
        /// Anchored to bottom, left and right, so it stays under the grid when the form is resized.
        /// </summary>
        private System.Windows.Forms.GroupBox grbGeneralSummary;
        
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
 

		protected override void Dispose( bool disposing )
		{
			// disposing is true on an explicit Dispose call. Only then are managed components
			// released.
			if( disposing )
			{
				// components is declared null and InitializeComponent never assigns it, so this
				// guard keeps Dispose from dereferencing null.
				if(components != null)
				{
					components.Dispose();
				}
 
			}
			// The base class disposes the child controls, including the grid and its repository
			// items.
			base.Dispose( disposing );
		}

 
		/// <summary>
		/// Builds every control in one pass. BeginInit and SuspendLayout at the start, with the
		/// matching EndInit and ResumeLayout at the end, make the settings apply as a batch. The
		/// grid view sorts by colSI3AKind and has GroupCount 1, so rows are grouped by that kind.
		/// The inherited Add and Export buttons are hidden here.
		/// </summary>
		private void InitializeComponent()
		{
            this.grdSI3AList = new DevExpress.XtraGrid.GridControl();
            this.grvSI3AList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSI3AKind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSINO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBirthDay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOldSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOldPositionAllowance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOldSeniorVK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOldSenior = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOldOther = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewSalary = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewPositionAllowance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewSeniorVK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewSenior = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewOther = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFromDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeDeclareDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colToDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaidRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPositionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReturnHICard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsConfirmed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpeLeaveKind = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnConfirmAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnComplete = new DevExpress.XtraEditors.SimpleButton();
            this.btnProcess = new DevExpress.XtraEditors.SimpleButton();
            this.lblThisTermRaise = new System.Windows.Forms.Label();
            this.lblSI = new System.Windows.Forms.Label();
            this.lblHI = new System.Windows.Forms.Label();
            this.lblUI = new System.Windows.Forms.Label();
            this.lblFinalTermSummary = new System.Windows.Forms.Label();
            this.lblLabourInc = new System.Windows.Forms.Label();
            this.lblReportDate = new System.Windows.Forms.Label();
            this.lblLabourInc_S = new System.Windows.Forms.Label();
            this.lblSI_Last = new System.Windows.Forms.Label();
            this.lblSI_Current = new System.Windows.Forms.Label();
            this.lblSI_Inc = new System.Windows.Forms.Label();
            this.lblSI_Dec = new System.Windows.Forms.Label();
            this.lblHI_Last = new System.Windows.Forms.Label();
            this.lblHI_Inc = new System.Windows.Forms.Label();
            this.lblHI_Current = new System.Windows.Forms.Label();
            this.lblHI_Dec = new System.Windows.Forms.Label();
            this.lblUI_Last = new System.Windows.Forms.Label();
            this.lblUI_Inc = new System.Windows.Forms.Label();
            this.lblUI_Current = new System.Windows.Forms.Label();
            this.lblUI_Dec = new System.Windows.Forms.Label();
            this.lblSalBudget = new System.Windows.Forms.Label();
            this.lblSalBudget_S = new System.Windows.Forms.Label();
            this.lblPaidAmount = new System.Windows.Forms.Label();
            this.lblPaidAmount_S = new System.Windows.Forms.Label();
            this.lblAdjPaidAmount = new System.Windows.Forms.Label();
            this.dtpReportDate = new DevExpress.XtraEditors.DateEdit();
            this.txtSI_Num_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Num_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Num_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Sal_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Num_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Num_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Sal_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_PaidAmount_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Num_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Sal_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_PaidAmount_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Adj_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Sal_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Num_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Num_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_PaidAmount_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_PaidAmount_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Sal_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Sal_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Adj_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Sal_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Sal_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_PaidAmount_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_PaidAmount_Last = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Num_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Num_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Adj_Inc = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_PaidAmount_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Paid_Amount_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Sal_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Sal_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtSI_Adj_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_PaidAmount_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_PaidAmount_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtHI_Adj_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Num_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Num_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Sal_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Sal_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_PaidAmount_Dec = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_PaidAmount_Current = new DevExpress.XtraEditors.TextEdit();
            this.txtUI_Adj_Dec = new DevExpress.XtraEditors.TextEdit();
            this.grbGeneralSummary = new System.Windows.Forms.GroupBox();
            this.pnlFWCommand.SuspendLayout();
            this.pnlFWClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSI3AList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSI3AList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDeclareDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDeclareDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeLeaveKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpReportDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpReportDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Num_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Num_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Num_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Sal_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Num_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Num_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Sal_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_PaidAmount_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Num_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Sal_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_PaidAmount_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Adj_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Sal_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Num_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Num_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_PaidAmount_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_PaidAmount_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Sal_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Sal_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Adj_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Sal_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Sal_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_PaidAmount_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_PaidAmount_Last.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Num_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Num_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Adj_Inc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_PaidAmount_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Paid_Amount_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Sal_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Sal_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Adj_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_PaidAmount_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_PaidAmount_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Adj_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Num_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Num_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Sal_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Sal_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_PaidAmount_Dec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_PaidAmount_Current.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Adj_Dec.Properties)).BeginInit();
            this.grbGeneralSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFWCommand
            // 
            this.pnlFWCommand.Controls.Add(this.btnProcess);
            this.pnlFWCommand.Controls.Add(this.btnComplete);
            this.pnlFWCommand.Controls.Add(this.btnConfirmAll);
            this.pnlFWCommand.Location = new System.Drawing.Point(0, 610);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWAdd, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWSave, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWDelete, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.pnlFWClose, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnFWReset, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnExport, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnConfirmAll, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnComplete, 0);
            this.pnlFWCommand.Controls.SetChildIndex(this.btnProcess, 0);
            // 
            // btnFWDelete
            // 
            this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWDelete.Appearance.Options.UseFont = true;
            this.btnFWDelete.Appearance.Options.UseForeColor = true;
            this.btnFWDelete.Location = new System.Drawing.Point(4, 6);
            this.btnFWDelete.LookAndFeel.SkinName = "Blue";
            this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWSave
            // 
            this.btnFWSave.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWSave.Appearance.Options.UseFont = true;
            this.btnFWSave.Appearance.Options.UseForeColor = true;
            this.btnFWSave.Location = new System.Drawing.Point(89, 6);
            this.btnFWSave.LookAndFeel.SkinName = "Blue";
            this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnFWAdd
            // 
            this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWAdd.Appearance.Options.UseFont = true;
            this.btnFWAdd.Appearance.Options.UseForeColor = true;
            this.btnFWAdd.LookAndFeel.SkinName = "Blue";
            this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFWAdd.Visible = false;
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
            this.lblFWDecorateingLine.Location = new System.Drawing.Point(0, 648);
            // 
            // btnFWReset
            // 
            this.btnFWReset.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnFWReset.Appearance.Options.UseFont = true;
            this.btnFWReset.Appearance.Options.UseForeColor = true;
            this.btnFWReset.Location = new System.Drawing.Point(169, 6);
            this.btnFWReset.LookAndFeel.SkinName = "Blue";
            this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Appearance.Options.UseForeColor = true;
            this.btnExport.Location = new System.Drawing.Point(129, 4);
            this.btnExport.LookAndFeel.SkinName = "Blue";
            this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExport.Visible = false;
            // 
            // grdSI3AList
            // 
            this.grdSI3AList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.grdSI3AList.EmbeddedNavigator.Name = "";
            this.grdSI3AList.FormsUseDefaultLookAndFeel = false;
            this.grdSI3AList.Location = new System.Drawing.Point(0, -2);
            this.grdSI3AList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdSI3AList.MainView = this.grvSI3AList;
            this.grdSI3AList.Name = "grdSI3AList";
            this.grdSI3AList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpeLeaveKind,
            this.rpeDeclareDate});
            this.grdSI3AList.Size = new System.Drawing.Size(794, 380);
            this.grdSI3AList.TabIndex = 64;
            this.grdSI3AList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSI3AList});
            // 
            // grvSI3AList
            // 
            this.grvSI3AList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSI3AKind,
            this.colFullName,
            this.colSINO,
            this.colBirthDay,
            this.colOldSalary,
            this.colOldPositionAllowance,
            this.colOldSeniorVK,
            this.colOldSenior,
            this.colOldOther,
            this.colNewSalary,
            this.colNewPositionAllowance,
            this.colNewSeniorVK,
            this.colNewSenior,
            this.colNewOther,
            this.colFromDate,
            this.colToDate,
            this.colPaidRate,
            this.colPositionName,
            this.colReturnHICard,
            this.colContent,
            this.colIsConfirmed});
            this.grvSI3AList.GridControl = this.grdSI3AList;
            this.grvSI3AList.GroupCount = 1;
            this.grvSI3AList.Name = "grvSI3AList";
            this.grvSI3AList.OptionsBehavior.AllowIncrementalSearch = true;
            this.grvSI3AList.OptionsSelection.MultiSelect = true;
            this.grvSI3AList.OptionsView.ColumnAutoWidth = false;
            this.grvSI3AList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSI3AKind, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colSI3AKind
            // 
            this.colSI3AKind.Caption = "SI3AKind";
            this.colSI3AKind.FieldName = "SI3AKind";
            this.colSI3AKind.Name = "colSI3AKind";
            this.colSI3AKind.OptionsColumn.AllowEdit = false;
            this.colSI3AKind.Visible = true;
            this.colSI3AKind.VisibleIndex = 0;
            this.colSI3AKind.Width = 70;
            // 
            // colFullName
            // 
            this.colFullName.Caption = "Full name";
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.OptionsColumn.AllowEdit = false;
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            this.colFullName.Width = 139;
            // 
            // colSINO
            // 
            this.colSINO.Caption = "SINO";
            this.colSINO.FieldName = "SINO";
            this.colSINO.Name = "colSINO";
            this.colSINO.OptionsColumn.AllowEdit = false;
            this.colSINO.Visible = true;
            this.colSINO.VisibleIndex = 2;
            // 
            // colBirthDay
            // 
            this.colBirthDay.Caption = "Birthday";
            this.colBirthDay.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colBirthDay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colBirthDay.FieldName = "BirthDay";
            this.colBirthDay.Name = "colBirthDay";
            this.colBirthDay.OptionsColumn.AllowEdit = false;
            this.colBirthDay.Visible = true;
            this.colBirthDay.VisibleIndex = 1;
            // 
            // colOldSalary
            // 
            this.colOldSalary.Caption = TALTETRA.DeclareSI.SI3AApproval.OldSalary;
            this.colOldSalary.FieldName = TALTETRA.DeclareSI.SI3AApproval.OldSalary;
            this.colOldSalary.Name = "colOldSalary";
            this.colOldSalary.Visible = true;
            this.colOldSalary.VisibleIndex = 3;
            // 
            // colOldPositionAllowance
            // 
            this.colOldPositionAllowance.Caption = TALTETRA.DeclareSI.SI3AApproval.OldPositionAllowance;
            this.colOldPositionAllowance.FieldName = TALTETRA.DeclareSI.SI3AApproval.OldPositionAllowance;
            this.colOldPositionAllowance.Name = "colOldPositionAllowance";
            this.colOldPositionAllowance.Width = 138;
            // 
            // colOldSeniorVK
            // 
            this.colOldSeniorVK.Caption = TALTETRA.DeclareSI.SI3AApproval.OldSeniorVK;
            this.colOldSeniorVK.FieldName = TALTETRA.DeclareSI.SI3AApproval.OldSeniorVK;
            this.colOldSeniorVK.Name = "colOldSeniorVK";
            // 
            // colOldSenior
            // 
            this.colOldSenior.Caption = TALTETRA.DeclareSI.SI3AApproval.OldSenior;
            this.colOldSenior.FieldName = TALTETRA.DeclareSI.SI3AApproval.OldSenior;
            this.colOldSenior.Name = "colOldSenior";
            // 
            // colOldOther
            // 
            this.colOldOther.Caption = TALTETRA.DeclareSI.SI3AApproval.OldOther;
            this.colOldOther.FieldName = TALTETRA.DeclareSI.SI3AApproval.OldOther;
            this.colOldOther.Name = "colOldOther";
            // 
            // colNewSalary
            // 
            this.colNewSalary.Caption = TALTETRA.DeclareSI.SI3AApproval.NewSalary;
            this.colNewSalary.FieldName = TALTETRA.DeclareSI.SI3AApproval.NewSalary;
            this.colNewSalary.Name = "colNewSalary";
            this.colNewSalary.Visible = true;
            this.colNewSalary.VisibleIndex = 4;
            // 
            // colNewPositionAllowance
            // 
            this.colNewPositionAllowance.Caption = TALTETRA.DeclareSI.SI3AApproval.NewPositionAllowance;
            this.colNewPositionAllowance.FieldName = TALTETRA.DeclareSI.SI3AApproval.NewPositionAllowance;
            this.colNewPositionAllowance.Name = "colNewPositionAllowance";
            // 
            // colNewSeniorVK
            // 
            this.colNewSeniorVK.Caption = TALTETRA.DeclareSI.SI3AApproval.NewSeniorVK;
            this.colNewSeniorVK.FieldName = TALTETRA.DeclareSI.SI3AApproval.NewSeniorVK;
            this.colNewSeniorVK.Name = "colNewSeniorVK";
            // 
            // colNewSenior
            // 
            this.colNewSenior.Caption = TALTETRA.DeclareSI.SI3AApproval.NewSenior;
            this.colNewSenior.FieldName = TALTETRA.DeclareSI.SI3AApproval.NewSenior;
            this.colNewSenior.Name = "colNewSenior";
            // 
            // colNewOther
            // 
            this.colNewOther.Caption = TALTETRA.DeclareSI.SI3AApproval.NewOther;
            this.colNewOther.FieldName = TALTETRA.DeclareSI.SI3AApproval.NewOther;
            this.colNewOther.Name = "colNewOther";
            // 
            // colFromDate
            // 
            this.colFromDate.Caption = TALTETRA.DeclareSI.SI3AApproval.FromDate;
            this.colFromDate.ColumnEdit = this.rpeDeclareDate;
            this.colFromDate.FieldName = TALTETRA.DeclareSI.SI3AApproval.FromDate;
            this.colFromDate.Name = "colFromDate";
            this.colFromDate.Visible = true;
            this.colFromDate.VisibleIndex = 5;
            // 
            // rpeDeclareDate
            // 
            this.rpeDeclareDate.AutoHeight = false;
            this.rpeDeclareDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeDeclareDate.Mask.EditMask = "dd/MM/yyyy";
            this.rpeDeclareDate.Mask.UseMaskAsDisplayFormat = true;
            this.rpeDeclareDate.Name = "rpeDeclareDate";
            this.rpeDeclareDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colToDate
            // 
            this.colToDate.Caption = TALTETRA.DeclareSI.SI3AApproval.ToDate;
            this.colToDate.ColumnEdit = this.rpeDeclareDate;
            this.colToDate.FieldName = TALTETRA.DeclareSI.SI3AApproval.ToDate;
            this.colToDate.Name = "colToDate";
            this.colToDate.Visible = true;
            this.colToDate.VisibleIndex = 6;
            // 
            // colPaidRate
            // 
            this.colPaidRate.Caption = TALTETRA.DeclareSI.SI3AApproval.PaidRate;
            this.colPaidRate.FieldName = TALTETRA.DeclareSI.SI3AApproval.PaidRate;
            this.colPaidRate.Name = "colPaidRate";
            this.colPaidRate.Visible = true;
            this.colPaidRate.VisibleIndex = 7;
            // 
            // colPositionName
            // 
            this.colPositionName.Caption = "PositionName";
            this.colPositionName.FieldName = "PositionName";
            this.colPositionName.Name = "colPositionName";
            this.colPositionName.Visible = true;
            this.colPositionName.VisibleIndex = 8;
            // 
            // colReturnHICard
            // 
            this.colReturnHICard.Caption = TALTETRA.DeclareSI.SI3AApproval.ReturnHICard;
            this.colReturnHICard.FieldName = TALTETRA.DeclareSI.SI3AApproval.ReturnHICard;
            this.colReturnHICard.Name = "colReturnHICard";
            this.colReturnHICard.Visible = true;
            this.colReturnHICard.VisibleIndex = 9;
            // 
            // colContent
            // 
            this.colContent.Caption = "Content";
            this.colContent.FieldName = "Content";
            this.colContent.Name = "colContent";
            this.colContent.Visible = true;
            this.colContent.VisibleIndex = 10;
            // 
            // colIsConfirmed
            // 
            this.colIsConfirmed.Caption = TALTETRA.DeclareSI.SI3AApproval.IsConfirmed;
            this.colIsConfirmed.FieldName = TALTETRA.DeclareSI.SI3AApproval.IsConfirmed;
            this.colIsConfirmed.Name = "colIsConfirmed";
            this.colIsConfirmed.Visible = true;
            this.colIsConfirmed.VisibleIndex = 11;
            // 
            // rpeLeaveKind
            // 
            this.rpeLeaveKind.AutoHeight = false;
            this.rpeLeaveKind.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpeLeaveKind.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.rpeLeaveKind.DisplayMember = "Description";
            this.rpeLeaveKind.Name = "rpeLeaveKind";
            this.rpeLeaveKind.NullText = "";
            this.rpeLeaveKind.ValueMember = "LeaveCode";
            // 
            // btnConfirmAll
            // 
            this.btnConfirmAll.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnConfirmAll.Appearance.Options.UseFont = true;
            this.btnConfirmAll.Location = new System.Drawing.Point(467, 6);
            this.btnConfirmAll.Name = "btnConfirmAll";
            this.btnConfirmAll.Size = new System.Drawing.Size(141, 27);
            this.btnConfirmAll.TabIndex = 103;
            this.btnConfirmAll.Text = "simpleButton1";
            this.btnConfirmAll.Click += new System.EventHandler(this.btnConfirmAll_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnComplete.Appearance.Options.UseFont = true;
            this.btnComplete.Location = new System.Drawing.Point(364, 6);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(97, 27);
            this.btnComplete.TabIndex = 103;
            this.btnComplete.Text = "simpleButton1";
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnProcess.Appearance.Options.UseFont = true;
            this.btnProcess.Location = new System.Drawing.Point(261, 6);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(97, 27);
            this.btnProcess.TabIndex = 103;
            this.btnProcess.Text = "simpleButton1";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // lblThisTermRaise
            // 
            this.lblThisTermRaise.AutoSize = true;
            this.lblThisTermRaise.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThisTermRaise.Location = new System.Drawing.Point(6, 49);
            this.lblThisTermRaise.Name = "lblThisTermRaise";
            this.lblThisTermRaise.Size = new System.Drawing.Size(195, 20);
            this.lblThisTermRaise.TabIndex = 0;
            this.lblThisTermRaise.Text = "A-PHÁT SINH KỲ NÀY:";
            // 
            // lblSI
            // 
            this.lblSI.AutoSize = true;
            this.lblSI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSI.Location = new System.Drawing.Point(292, 24);
            this.lblSI.Name = "lblSI";
            this.lblSI.Size = new System.Drawing.Size(59, 20);
            this.lblSI.TabIndex = 0;
            this.lblSI.Text = "BHXH";
            // 
            // lblHI
            // 
            this.lblHI.AutoSize = true;
            this.lblHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHI.Location = new System.Drawing.Point(478, 22);
            this.lblHI.Name = "lblHI";
            this.lblHI.Size = new System.Drawing.Size(59, 20);
            this.lblHI.TabIndex = 0;
            this.lblHI.Text = "BHXH";
            // 
            // lblUI
            // 
            this.lblUI.AutoSize = true;
            this.lblUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUI.Location = new System.Drawing.Point(660, 22);
            this.lblUI.Name = "lblUI";
            this.lblUI.Size = new System.Drawing.Size(59, 20);
            this.lblUI.TabIndex = 0;
            this.lblUI.Text = "BHXH";
            // 
            // lblFinalTermSummary
            // 
            this.lblFinalTermSummary.AutoSize = true;
            this.lblFinalTermSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinalTermSummary.Location = new System.Drawing.Point(9, 150);
            this.lblFinalTermSummary.Name = "lblFinalTermSummary";
            this.lblFinalTermSummary.Size = new System.Drawing.Size(195, 20);
            this.lblFinalTermSummary.TabIndex = 0;
            this.lblFinalTermSummary.Text = "A-PHÁT SINH KỲ NÀY:";
            // 
            // lblLabourInc
            // 
            this.lblLabourInc.AutoSize = true;
            this.lblLabourInc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabourInc.Location = new System.Drawing.Point(6, 73);
            this.lblLabourInc.Name = "lblLabourInc";
            this.lblLabourInc.Size = new System.Drawing.Size(109, 16);
            this.lblLabourInc.TabIndex = 0;
            this.lblLabourInc.Text = "1-Số lao động:";
            // 
            // lblReportDate
            // 
            this.lblReportDate.AutoSize = true;
            this.lblReportDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportDate.Location = new System.Drawing.Point(6, 25);
            this.lblReportDate.Name = "lblReportDate";
            this.lblReportDate.Size = new System.Drawing.Size(77, 13);
            this.lblReportDate.TabIndex = 0;
            this.lblReportDate.Text = "1-Số lao động:";
            // 
            // lblLabourInc_S
            // 
            this.lblLabourInc_S.AutoSize = true;
            this.lblLabourInc_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabourInc_S.Location = new System.Drawing.Point(9, 174);
            this.lblLabourInc_S.Name = "lblLabourInc_S";
            this.lblLabourInc_S.Size = new System.Drawing.Size(109, 16);
            this.lblLabourInc_S.TabIndex = 0;
            this.lblLabourInc_S.Text = "1-Số lao động:";
            // 
            // lblSI_Last
            // 
            this.lblSI_Last.AutoSize = true;
            this.lblSI_Last.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSI_Last.Location = new System.Drawing.Point(243, 150);
            this.lblSI_Last.Name = "lblSI_Last";
            this.lblSI_Last.Size = new System.Drawing.Size(63, 16);
            this.lblSI_Last.TabIndex = 0;
            this.lblSI_Last.Text = "Kỳ trước";
            // 
            // lblSI_Current
            // 
            this.lblSI_Current.AutoSize = true;
            this.lblSI_Current.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSI_Current.Location = new System.Drawing.Point(341, 150);
            this.lblSI_Current.Name = "lblSI_Current";
            this.lblSI_Current.Size = new System.Drawing.Size(63, 16);
            this.lblSI_Current.TabIndex = 0;
            this.lblSI_Current.Text = "Kỳ trước";
            // 
            // lblSI_Inc
            // 
            this.lblSI_Inc.AutoSize = true;
            this.lblSI_Inc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSI_Inc.Location = new System.Drawing.Point(243, 50);
            this.lblSI_Inc.Name = "lblSI_Inc";
            this.lblSI_Inc.Size = new System.Drawing.Size(63, 16);
            this.lblSI_Inc.TabIndex = 0;
            this.lblSI_Inc.Text = "Kỳ trước";
            // 
            // lblSI_Dec
            // 
            this.lblSI_Dec.AutoSize = true;
            this.lblSI_Dec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSI_Dec.Location = new System.Drawing.Point(341, 50);
            this.lblSI_Dec.Name = "lblSI_Dec";
            this.lblSI_Dec.Size = new System.Drawing.Size(63, 16);
            this.lblSI_Dec.TabIndex = 0;
            this.lblSI_Dec.Text = "Kỳ trước";
            // 
            // lblHI_Last
            // 
            this.lblHI_Last.AutoSize = true;
            this.lblHI_Last.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHI_Last.Location = new System.Drawing.Point(429, 150);
            this.lblHI_Last.Name = "lblHI_Last";
            this.lblHI_Last.Size = new System.Drawing.Size(63, 16);
            this.lblHI_Last.TabIndex = 0;
            this.lblHI_Last.Text = "Kỳ trước";
            // 
            // lblHI_Inc
            // 
            this.lblHI_Inc.AutoSize = true;
            this.lblHI_Inc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHI_Inc.Location = new System.Drawing.Point(429, 50);
            this.lblHI_Inc.Name = "lblHI_Inc";
            this.lblHI_Inc.Size = new System.Drawing.Size(63, 16);
            this.lblHI_Inc.TabIndex = 0;
            this.lblHI_Inc.Text = "Kỳ trước";
            // 
            // lblHI_Current
            // 
            this.lblHI_Current.AutoSize = true;
            this.lblHI_Current.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHI_Current.Location = new System.Drawing.Point(519, 150);
            this.lblHI_Current.Name = "lblHI_Current";
            this.lblHI_Current.Size = new System.Drawing.Size(63, 16);
            this.lblHI_Current.TabIndex = 0;
            this.lblHI_Current.Text = "Kỳ trước";
            // 
            // lblHI_Dec
            // 
            this.lblHI_Dec.AutoSize = true;
            this.lblHI_Dec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHI_Dec.Location = new System.Drawing.Point(519, 50);
            this.lblHI_Dec.Name = "lblHI_Dec";
            this.lblHI_Dec.Size = new System.Drawing.Size(63, 16);
            this.lblHI_Dec.TabIndex = 0;
            this.lblHI_Dec.Text = "Kỳ trước";
            // 
            // lblUI_Last
            // 
            this.lblUI_Last.AutoSize = true;
            this.lblUI_Last.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUI_Last.Location = new System.Drawing.Point(610, 150);
            this.lblUI_Last.Name = "lblUI_Last";
            this.lblUI_Last.Size = new System.Drawing.Size(63, 16);
            this.lblUI_Last.TabIndex = 0;
            this.lblUI_Last.Text = "Kỳ trước";
            // 
            // lblUI_Inc
            // 
            this.lblUI_Inc.AutoSize = true;
            this.lblUI_Inc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUI_Inc.Location = new System.Drawing.Point(610, 50);
            this.lblUI_Inc.Name = "lblUI_Inc";
            this.lblUI_Inc.Size = new System.Drawing.Size(63, 16);
            this.lblUI_Inc.TabIndex = 0;
            this.lblUI_Inc.Text = "Kỳ trước";
            // 
            // lblUI_Current
            // 
            this.lblUI_Current.AutoSize = true;
            this.lblUI_Current.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUI_Current.Location = new System.Drawing.Point(710, 150);
            this.lblUI_Current.Name = "lblUI_Current";
            this.lblUI_Current.Size = new System.Drawing.Size(63, 16);
            this.lblUI_Current.TabIndex = 0;
            this.lblUI_Current.Text = "Kỳ trước";
            // 
            // lblUI_Dec
            // 
            this.lblUI_Dec.AutoSize = true;
            this.lblUI_Dec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUI_Dec.Location = new System.Drawing.Point(710, 50);
            this.lblUI_Dec.Name = "lblUI_Dec";
            this.lblUI_Dec.Size = new System.Drawing.Size(63, 16);
            this.lblUI_Dec.TabIndex = 0;
            this.lblUI_Dec.Text = "Kỳ trước";
            // 
            // lblSalBudget
            // 
            this.lblSalBudget.AutoSize = true;
            this.lblSalBudget.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalBudget.Location = new System.Drawing.Point(6, 90);
            this.lblSalBudget.Name = "lblSalBudget";
            this.lblSalBudget.Size = new System.Drawing.Size(163, 16);
            this.lblSalBudget.TabIndex = 0;
            this.lblSalBudget.Text = "2-Quỹ lương hợp đồng:";
            // 
            // lblSalBudget_S
            // 
            this.lblSalBudget_S.AutoSize = true;
            this.lblSalBudget_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalBudget_S.Location = new System.Drawing.Point(9, 191);
            this.lblSalBudget_S.Name = "lblSalBudget_S";
            this.lblSalBudget_S.Size = new System.Drawing.Size(163, 16);
            this.lblSalBudget_S.TabIndex = 0;
            this.lblSalBudget_S.Text = "2-Quỹ lương hợp đồng:";
            // 
            // lblPaidAmount
            // 
            this.lblPaidAmount.AutoSize = true;
            this.lblPaidAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaidAmount.Location = new System.Drawing.Point(6, 108);
            this.lblPaidAmount.Name = "lblPaidAmount";
            this.lblPaidAmount.Size = new System.Drawing.Size(117, 16);
            this.lblPaidAmount.TabIndex = 0;
            this.lblPaidAmount.Text = "3-Số phải đóng:";
            // 
            // lblPaidAmount_S
            // 
            this.lblPaidAmount_S.AutoSize = true;
            this.lblPaidAmount_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaidAmount_S.Location = new System.Drawing.Point(9, 209);
            this.lblPaidAmount_S.Name = "lblPaidAmount_S";
            this.lblPaidAmount_S.Size = new System.Drawing.Size(117, 16);
            this.lblPaidAmount_S.TabIndex = 0;
            this.lblPaidAmount_S.Text = "3-Số phải đóng:";
            // 
            // lblAdjPaidAmount
            // 
            this.lblAdjPaidAmount.AutoSize = true;
            this.lblAdjPaidAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjPaidAmount.Location = new System.Drawing.Point(6, 125);
            this.lblAdjPaidAmount.Name = "lblAdjPaidAmount";
            this.lblAdjPaidAmount.Size = new System.Drawing.Size(190, 16);
            this.lblAdjPaidAmount.TabIndex = 0;
            this.lblAdjPaidAmount.Text = "4-Điều chỉnh số phải đóng:";
            // 
            // dtpReportDate
            // 
            this.dtpReportDate.EditValue = null;
            this.dtpReportDate.Location = new System.Drawing.Point(109, 24);
            this.dtpReportDate.Name = "dtpReportDate";
            this.dtpReportDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpReportDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtpReportDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtpReportDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpReportDate.Size = new System.Drawing.Size(103, 20);
            this.dtpReportDate.TabIndex = 12;
            // 
            // txtSI_Num_Inc
            // 
            this.txtSI_Num_Inc.EditValue = "";
            this.txtSI_Num_Inc.Location = new System.Drawing.Point(235, 69);
            this.txtSI_Num_Inc.Name = "txtSI_Num_Inc";
            this.txtSI_Num_Inc.Properties.Mask.EditMask = "n0";
            this.txtSI_Num_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Num_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Num_Inc.Properties.MaxLength = 14;
            this.txtSI_Num_Inc.Properties.ReadOnly = true;
            this.txtSI_Num_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Num_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Num_Inc.TabIndex = 13;
            // 
            // txtHI_Num_Inc
            // 
            this.txtHI_Num_Inc.EditValue = "";
            this.txtHI_Num_Inc.Location = new System.Drawing.Point(419, 69);
            this.txtHI_Num_Inc.Name = "txtHI_Num_Inc";
            this.txtHI_Num_Inc.Properties.Mask.EditMask = "n0";
            this.txtHI_Num_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Num_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Num_Inc.Properties.MaxLength = 14;
            this.txtHI_Num_Inc.Properties.ReadOnly = true;
            this.txtHI_Num_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Num_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Num_Inc.TabIndex = 13;
            // 
            // txtSI_Num_Last
            // 
            this.txtSI_Num_Last.EditValue = "";
            this.txtSI_Num_Last.Location = new System.Drawing.Point(235, 170);
            this.txtSI_Num_Last.Name = "txtSI_Num_Last";
            this.txtSI_Num_Last.Properties.Mask.EditMask = "n0";
            this.txtSI_Num_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Num_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Num_Last.Properties.MaxLength = 14;
            this.txtSI_Num_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Num_Last.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Num_Last.TabIndex = 14;
            // 
            // txtSI_Sal_Inc
            // 
            this.txtSI_Sal_Inc.EditValue = "";
            this.txtSI_Sal_Inc.Location = new System.Drawing.Point(235, 89);
            this.txtSI_Sal_Inc.Name = "txtSI_Sal_Inc";
            this.txtSI_Sal_Inc.Properties.Mask.EditMask = "n0";
            this.txtSI_Sal_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Sal_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Sal_Inc.Properties.MaxLength = 14;
            this.txtSI_Sal_Inc.Properties.ReadOnly = true;
            this.txtSI_Sal_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Sal_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Sal_Inc.TabIndex = 13;
            // 
            // txtHI_Num_Last
            // 
            this.txtHI_Num_Last.EditValue = "";
            this.txtHI_Num_Last.Location = new System.Drawing.Point(419, 170);
            this.txtHI_Num_Last.Name = "txtHI_Num_Last";
            this.txtHI_Num_Last.Properties.Mask.EditMask = "n0";
            this.txtHI_Num_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Num_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Num_Last.Properties.MaxLength = 14;
            this.txtHI_Num_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Num_Last.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Num_Last.TabIndex = 16;
            // 
            // txtUI_Num_Inc
            // 
            this.txtUI_Num_Inc.EditValue = "";
            this.txtUI_Num_Inc.Location = new System.Drawing.Point(603, 69);
            this.txtUI_Num_Inc.Name = "txtUI_Num_Inc";
            this.txtUI_Num_Inc.Properties.Mask.EditMask = "n0";
            this.txtUI_Num_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Num_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Num_Inc.Properties.MaxLength = 14;
            this.txtUI_Num_Inc.Properties.ReadOnly = true;
            this.txtUI_Num_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Num_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Num_Inc.TabIndex = 13;
            // 
            // txtSI_Sal_Last
            // 
            this.txtSI_Sal_Last.EditValue = "";
            this.txtSI_Sal_Last.Location = new System.Drawing.Point(235, 190);
            this.txtSI_Sal_Last.Name = "txtSI_Sal_Last";
            this.txtSI_Sal_Last.Properties.Mask.EditMask = "n0";
            this.txtSI_Sal_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Sal_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Sal_Last.Properties.MaxLength = 14;
            this.txtSI_Sal_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Sal_Last.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Sal_Last.TabIndex = 14;
            // 
            // txtSI_PaidAmount_Inc
            // 
            this.txtSI_PaidAmount_Inc.EditValue = "";
            this.txtSI_PaidAmount_Inc.Location = new System.Drawing.Point(235, 107);
            this.txtSI_PaidAmount_Inc.Name = "txtSI_PaidAmount_Inc";
            this.txtSI_PaidAmount_Inc.Properties.Mask.EditMask = "n0";
            this.txtSI_PaidAmount_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_PaidAmount_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_PaidAmount_Inc.Properties.MaxLength = 14;
            this.txtSI_PaidAmount_Inc.Properties.ReadOnly = true;
            this.txtSI_PaidAmount_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_PaidAmount_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtSI_PaidAmount_Inc.TabIndex = 13;
            // 
            // txtUI_Num_Last
            // 
            this.txtUI_Num_Last.EditValue = "";
            this.txtUI_Num_Last.Location = new System.Drawing.Point(603, 170);
            this.txtUI_Num_Last.Name = "txtUI_Num_Last";
            this.txtUI_Num_Last.Properties.Mask.EditMask = "n0";
            this.txtUI_Num_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Num_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Num_Last.Properties.MaxLength = 14;
            this.txtUI_Num_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Num_Last.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Num_Last.TabIndex = 19;
            // 
            // txtHI_Sal_Inc
            // 
            this.txtHI_Sal_Inc.EditValue = "";
            this.txtHI_Sal_Inc.Location = new System.Drawing.Point(419, 89);
            this.txtHI_Sal_Inc.Name = "txtHI_Sal_Inc";
            this.txtHI_Sal_Inc.Properties.Mask.EditMask = "n0";
            this.txtHI_Sal_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Sal_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Sal_Inc.Properties.MaxLength = 14;
            this.txtHI_Sal_Inc.Properties.ReadOnly = true;
            this.txtHI_Sal_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Sal_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Sal_Inc.TabIndex = 13;
            // 
            // txtSI_PaidAmount_Last
            // 
            this.txtSI_PaidAmount_Last.EditValue = "";
            this.txtSI_PaidAmount_Last.Location = new System.Drawing.Point(235, 208);
            this.txtSI_PaidAmount_Last.Name = "txtSI_PaidAmount_Last";
            this.txtSI_PaidAmount_Last.Properties.Mask.EditMask = "n0";
            this.txtSI_PaidAmount_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_PaidAmount_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_PaidAmount_Last.Properties.MaxLength = 14;
            this.txtSI_PaidAmount_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_PaidAmount_Last.Size = new System.Drawing.Size(86, 20);
            this.txtSI_PaidAmount_Last.TabIndex = 15;
            // 
            // txtSI_Adj_Inc
            // 
            this.txtSI_Adj_Inc.EditValue = "";
            this.txtSI_Adj_Inc.Location = new System.Drawing.Point(235, 124);
            this.txtSI_Adj_Inc.Name = "txtSI_Adj_Inc";
            this.txtSI_Adj_Inc.Properties.Mask.EditMask = "n0";
            this.txtSI_Adj_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Adj_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Adj_Inc.Properties.MaxLength = 14;
            this.txtSI_Adj_Inc.Properties.ReadOnly = true;
            this.txtSI_Adj_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Adj_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Adj_Inc.TabIndex = 13;
            // 
            // txtHI_Sal_Last
            // 
            this.txtHI_Sal_Last.EditValue = "";
            this.txtHI_Sal_Last.Location = new System.Drawing.Point(419, 190);
            this.txtHI_Sal_Last.Name = "txtHI_Sal_Last";
            this.txtHI_Sal_Last.Properties.Mask.EditMask = "n0";
            this.txtHI_Sal_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Sal_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Sal_Last.Properties.MaxLength = 14;
            this.txtHI_Sal_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Sal_Last.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Sal_Last.TabIndex = 17;
            // 
            // txtSI_Num_Dec
            // 
            this.txtSI_Num_Dec.EditValue = "";
            this.txtSI_Num_Dec.Location = new System.Drawing.Point(327, 69);
            this.txtSI_Num_Dec.Name = "txtSI_Num_Dec";
            this.txtSI_Num_Dec.Properties.Mask.EditMask = "n0";
            this.txtSI_Num_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Num_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Num_Dec.Properties.MaxLength = 14;
            this.txtSI_Num_Dec.Properties.ReadOnly = true;
            this.txtSI_Num_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Num_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Num_Dec.TabIndex = 13;
            // 
            // txtSI_Num_Current
            // 
            this.txtSI_Num_Current.EditValue = "";
            this.txtSI_Num_Current.Location = new System.Drawing.Point(327, 170);
            this.txtSI_Num_Current.Name = "txtSI_Num_Current";
            this.txtSI_Num_Current.Properties.Mask.EditMask = "n0";
            this.txtSI_Num_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Num_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Num_Current.Properties.MaxLength = 14;
            this.txtSI_Num_Current.Properties.ReadOnly = true;
            this.txtSI_Num_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Num_Current.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Num_Current.TabIndex = 13;
            // 
            // txtHI_PaidAmount_Inc
            // 
            this.txtHI_PaidAmount_Inc.EditValue = "";
            this.txtHI_PaidAmount_Inc.Location = new System.Drawing.Point(419, 107);
            this.txtHI_PaidAmount_Inc.Name = "txtHI_PaidAmount_Inc";
            this.txtHI_PaidAmount_Inc.Properties.Mask.EditMask = "n0";
            this.txtHI_PaidAmount_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_PaidAmount_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_PaidAmount_Inc.Properties.MaxLength = 14;
            this.txtHI_PaidAmount_Inc.Properties.ReadOnly = true;
            this.txtHI_PaidAmount_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_PaidAmount_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtHI_PaidAmount_Inc.TabIndex = 13;
            // 
            // txtHI_PaidAmount_Last
            // 
            this.txtHI_PaidAmount_Last.EditValue = "";
            this.txtHI_PaidAmount_Last.Location = new System.Drawing.Point(419, 208);
            this.txtHI_PaidAmount_Last.Name = "txtHI_PaidAmount_Last";
            this.txtHI_PaidAmount_Last.Properties.Mask.EditMask = "n0";
            this.txtHI_PaidAmount_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_PaidAmount_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_PaidAmount_Last.Properties.MaxLength = 14;
            this.txtHI_PaidAmount_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_PaidAmount_Last.Size = new System.Drawing.Size(86, 20);
            this.txtHI_PaidAmount_Last.TabIndex = 18;
            // 
            // txtUI_Sal_Inc
            // 
            this.txtUI_Sal_Inc.EditValue = "";
            this.txtUI_Sal_Inc.Location = new System.Drawing.Point(603, 89);
            this.txtUI_Sal_Inc.Name = "txtUI_Sal_Inc";
            this.txtUI_Sal_Inc.Properties.Mask.EditMask = "n0";
            this.txtUI_Sal_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Sal_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Sal_Inc.Properties.MaxLength = 14;
            this.txtUI_Sal_Inc.Properties.ReadOnly = true;
            this.txtUI_Sal_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Sal_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Sal_Inc.TabIndex = 13;
            // 
            // txtUI_Sal_Last
            // 
            this.txtUI_Sal_Last.EditValue = "";
            this.txtUI_Sal_Last.Location = new System.Drawing.Point(603, 190);
            this.txtUI_Sal_Last.Name = "txtUI_Sal_Last";
            this.txtUI_Sal_Last.Properties.Mask.EditMask = "n0";
            this.txtUI_Sal_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Sal_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Sal_Last.Properties.MaxLength = 14;
            this.txtUI_Sal_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Sal_Last.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Sal_Last.TabIndex = 20;
            // 
            // txtHI_Adj_Inc
            // 
            this.txtHI_Adj_Inc.EditValue = "";
            this.txtHI_Adj_Inc.Location = new System.Drawing.Point(419, 124);
            this.txtHI_Adj_Inc.Name = "txtHI_Adj_Inc";
            this.txtHI_Adj_Inc.Properties.Mask.EditMask = "n0";
            this.txtHI_Adj_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Adj_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Adj_Inc.Properties.MaxLength = 14;
            this.txtHI_Adj_Inc.Properties.ReadOnly = true;
            this.txtHI_Adj_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Adj_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Adj_Inc.TabIndex = 13;
            // 
            // txtSI_Sal_Dec
            // 
            this.txtSI_Sal_Dec.EditValue = "";
            this.txtSI_Sal_Dec.Location = new System.Drawing.Point(327, 89);
            this.txtSI_Sal_Dec.Name = "txtSI_Sal_Dec";
            this.txtSI_Sal_Dec.Properties.Mask.EditMask = "n0";
            this.txtSI_Sal_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Sal_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Sal_Dec.Properties.MaxLength = 14;
            this.txtSI_Sal_Dec.Properties.ReadOnly = true;
            this.txtSI_Sal_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Sal_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Sal_Dec.TabIndex = 13;
            // 
            // txtSI_Sal_Current
            // 
            this.txtSI_Sal_Current.EditValue = "";
            this.txtSI_Sal_Current.Location = new System.Drawing.Point(327, 190);
            this.txtSI_Sal_Current.Name = "txtSI_Sal_Current";
            this.txtSI_Sal_Current.Properties.Mask.EditMask = "n0";
            this.txtSI_Sal_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Sal_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Sal_Current.Properties.MaxLength = 14;
            this.txtSI_Sal_Current.Properties.ReadOnly = true;
            this.txtSI_Sal_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Sal_Current.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Sal_Current.TabIndex = 13;
            // 
            // txtUI_PaidAmount_Inc
            // 
            this.txtUI_PaidAmount_Inc.EditValue = "";
            this.txtUI_PaidAmount_Inc.Location = new System.Drawing.Point(603, 107);
            this.txtUI_PaidAmount_Inc.Name = "txtUI_PaidAmount_Inc";
            this.txtUI_PaidAmount_Inc.Properties.Mask.EditMask = "n0";
            this.txtUI_PaidAmount_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_PaidAmount_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_PaidAmount_Inc.Properties.MaxLength = 14;
            this.txtUI_PaidAmount_Inc.Properties.ReadOnly = true;
            this.txtUI_PaidAmount_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_PaidAmount_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtUI_PaidAmount_Inc.TabIndex = 13;
            // 
            // txtUI_PaidAmount_Last
            // 
            this.txtUI_PaidAmount_Last.EditValue = "";
            this.txtUI_PaidAmount_Last.Location = new System.Drawing.Point(603, 208);
            this.txtUI_PaidAmount_Last.Name = "txtUI_PaidAmount_Last";
            this.txtUI_PaidAmount_Last.Properties.Mask.EditMask = "n0";
            this.txtUI_PaidAmount_Last.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_PaidAmount_Last.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_PaidAmount_Last.Properties.MaxLength = 14;
            this.txtUI_PaidAmount_Last.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_PaidAmount_Last.Size = new System.Drawing.Size(86, 20);
            this.txtUI_PaidAmount_Last.TabIndex = 21;
            // 
            // txtHI_Num_Dec
            // 
            this.txtHI_Num_Dec.EditValue = "";
            this.txtHI_Num_Dec.Location = new System.Drawing.Point(511, 69);
            this.txtHI_Num_Dec.Name = "txtHI_Num_Dec";
            this.txtHI_Num_Dec.Properties.Mask.EditMask = "n0";
            this.txtHI_Num_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Num_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Num_Dec.Properties.MaxLength = 14;
            this.txtHI_Num_Dec.Properties.ReadOnly = true;
            this.txtHI_Num_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Num_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Num_Dec.TabIndex = 13;
            // 
            // txtHI_Num_Current
            // 
            this.txtHI_Num_Current.EditValue = "";
            this.txtHI_Num_Current.Location = new System.Drawing.Point(511, 170);
            this.txtHI_Num_Current.Name = "txtHI_Num_Current";
            this.txtHI_Num_Current.Properties.Mask.EditMask = "n0";
            this.txtHI_Num_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Num_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Num_Current.Properties.MaxLength = 14;
            this.txtHI_Num_Current.Properties.ReadOnly = true;
            this.txtHI_Num_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Num_Current.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Num_Current.TabIndex = 13;
            // 
            // txtUI_Adj_Inc
            // 
            this.txtUI_Adj_Inc.EditValue = "";
            this.txtUI_Adj_Inc.Location = new System.Drawing.Point(603, 124);
            this.txtUI_Adj_Inc.Name = "txtUI_Adj_Inc";
            this.txtUI_Adj_Inc.Properties.Mask.EditMask = "n0";
            this.txtUI_Adj_Inc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Adj_Inc.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Adj_Inc.Properties.MaxLength = 14;
            this.txtUI_Adj_Inc.Properties.ReadOnly = true;
            this.txtUI_Adj_Inc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Adj_Inc.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Adj_Inc.TabIndex = 13;
            // 
            // txtSI_PaidAmount_Dec
            // 
            this.txtSI_PaidAmount_Dec.EditValue = "";
            this.txtSI_PaidAmount_Dec.Location = new System.Drawing.Point(327, 107);
            this.txtSI_PaidAmount_Dec.Name = "txtSI_PaidAmount_Dec";
            this.txtSI_PaidAmount_Dec.Properties.Mask.EditMask = "n0";
            this.txtSI_PaidAmount_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_PaidAmount_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_PaidAmount_Dec.Properties.MaxLength = 14;
            this.txtSI_PaidAmount_Dec.Properties.ReadOnly = true;
            this.txtSI_PaidAmount_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_PaidAmount_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtSI_PaidAmount_Dec.TabIndex = 13;
            // 
            // txtSI_Paid_Amount_Current
            // 
            this.txtSI_Paid_Amount_Current.EditValue = "";
            this.txtSI_Paid_Amount_Current.Location = new System.Drawing.Point(327, 208);
            this.txtSI_Paid_Amount_Current.Name = "txtSI_Paid_Amount_Current";
            this.txtSI_Paid_Amount_Current.Properties.Mask.EditMask = "n0";
            this.txtSI_Paid_Amount_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Paid_Amount_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Paid_Amount_Current.Properties.MaxLength = 14;
            this.txtSI_Paid_Amount_Current.Properties.ReadOnly = true;
            this.txtSI_Paid_Amount_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Paid_Amount_Current.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Paid_Amount_Current.TabIndex = 13;
            // 
            // txtHI_Sal_Dec
            // 
            this.txtHI_Sal_Dec.EditValue = "";
            this.txtHI_Sal_Dec.Location = new System.Drawing.Point(511, 89);
            this.txtHI_Sal_Dec.Name = "txtHI_Sal_Dec";
            this.txtHI_Sal_Dec.Properties.Mask.EditMask = "n0";
            this.txtHI_Sal_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Sal_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Sal_Dec.Properties.MaxLength = 14;
            this.txtHI_Sal_Dec.Properties.ReadOnly = true;
            this.txtHI_Sal_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Sal_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Sal_Dec.TabIndex = 13;
            // 
            // txtHI_Sal_Current
            // 
            this.txtHI_Sal_Current.EditValue = "";
            this.txtHI_Sal_Current.Location = new System.Drawing.Point(511, 190);
            this.txtHI_Sal_Current.Name = "txtHI_Sal_Current";
            this.txtHI_Sal_Current.Properties.Mask.EditMask = "n0";
            this.txtHI_Sal_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Sal_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Sal_Current.Properties.MaxLength = 14;
            this.txtHI_Sal_Current.Properties.ReadOnly = true;
            this.txtHI_Sal_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Sal_Current.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Sal_Current.TabIndex = 13;
            // 
            // txtSI_Adj_Dec
            // 
            this.txtSI_Adj_Dec.EditValue = "";
            this.txtSI_Adj_Dec.Location = new System.Drawing.Point(327, 124);
            this.txtSI_Adj_Dec.Name = "txtSI_Adj_Dec";
            this.txtSI_Adj_Dec.Properties.Mask.EditMask = "n0";
            this.txtSI_Adj_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSI_Adj_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSI_Adj_Dec.Properties.MaxLength = 14;
            this.txtSI_Adj_Dec.Properties.ReadOnly = true;
            this.txtSI_Adj_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSI_Adj_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtSI_Adj_Dec.TabIndex = 13;
            // 
            // txtHI_PaidAmount_Dec
            // 
            this.txtHI_PaidAmount_Dec.EditValue = "";
            this.txtHI_PaidAmount_Dec.Location = new System.Drawing.Point(511, 107);
            this.txtHI_PaidAmount_Dec.Name = "txtHI_PaidAmount_Dec";
            this.txtHI_PaidAmount_Dec.Properties.Mask.EditMask = "n0";
            this.txtHI_PaidAmount_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_PaidAmount_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_PaidAmount_Dec.Properties.MaxLength = 14;
            this.txtHI_PaidAmount_Dec.Properties.ReadOnly = true;
            this.txtHI_PaidAmount_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_PaidAmount_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtHI_PaidAmount_Dec.TabIndex = 13;
            // 
            // txtHI_PaidAmount_Current
            // 
            this.txtHI_PaidAmount_Current.EditValue = "";
            this.txtHI_PaidAmount_Current.Location = new System.Drawing.Point(511, 208);
            this.txtHI_PaidAmount_Current.Name = "txtHI_PaidAmount_Current";
            this.txtHI_PaidAmount_Current.Properties.Mask.EditMask = "n0";
            this.txtHI_PaidAmount_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_PaidAmount_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_PaidAmount_Current.Properties.MaxLength = 14;
            this.txtHI_PaidAmount_Current.Properties.ReadOnly = true;
            this.txtHI_PaidAmount_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_PaidAmount_Current.Size = new System.Drawing.Size(86, 20);
            this.txtHI_PaidAmount_Current.TabIndex = 13;
            // 
            // txtHI_Adj_Dec
            // 
            this.txtHI_Adj_Dec.EditValue = "";
            this.txtHI_Adj_Dec.Location = new System.Drawing.Point(511, 124);
            this.txtHI_Adj_Dec.Name = "txtHI_Adj_Dec";
            this.txtHI_Adj_Dec.Properties.Mask.EditMask = "n0";
            this.txtHI_Adj_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHI_Adj_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHI_Adj_Dec.Properties.MaxLength = 14;
            this.txtHI_Adj_Dec.Properties.ReadOnly = true;
            this.txtHI_Adj_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHI_Adj_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtHI_Adj_Dec.TabIndex = 13;
            // 
            // txtUI_Num_Dec
            // 
            this.txtUI_Num_Dec.EditValue = "";
            this.txtUI_Num_Dec.Location = new System.Drawing.Point(695, 69);
            this.txtUI_Num_Dec.Name = "txtUI_Num_Dec";
            this.txtUI_Num_Dec.Properties.Mask.EditMask = "n0";
            this.txtUI_Num_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Num_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Num_Dec.Properties.MaxLength = 14;
            this.txtUI_Num_Dec.Properties.ReadOnly = true;
            this.txtUI_Num_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Num_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Num_Dec.TabIndex = 13;
            // 
            // txtUI_Num_Current
            // 
            this.txtUI_Num_Current.EditValue = "";
            this.txtUI_Num_Current.Location = new System.Drawing.Point(695, 170);
            this.txtUI_Num_Current.Name = "txtUI_Num_Current";
            this.txtUI_Num_Current.Properties.Mask.EditMask = "n0";
            this.txtUI_Num_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Num_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Num_Current.Properties.MaxLength = 14;
            this.txtUI_Num_Current.Properties.ReadOnly = true;
            this.txtUI_Num_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Num_Current.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Num_Current.TabIndex = 13;
            // 
            // txtUI_Sal_Dec
            // 
            this.txtUI_Sal_Dec.EditValue = "";
            this.txtUI_Sal_Dec.Location = new System.Drawing.Point(695, 89);
            this.txtUI_Sal_Dec.Name = "txtUI_Sal_Dec";
            this.txtUI_Sal_Dec.Properties.Mask.EditMask = "n0";
            this.txtUI_Sal_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Sal_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Sal_Dec.Properties.MaxLength = 14;
            this.txtUI_Sal_Dec.Properties.ReadOnly = true;
            this.txtUI_Sal_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Sal_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Sal_Dec.TabIndex = 13;
            // 
            // txtUI_Sal_Current
            // 
            this.txtUI_Sal_Current.EditValue = "";
            this.txtUI_Sal_Current.Location = new System.Drawing.Point(695, 190);
            this.txtUI_Sal_Current.Name = "txtUI_Sal_Current";
            this.txtUI_Sal_Current.Properties.Mask.EditMask = "n0";
            this.txtUI_Sal_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Sal_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Sal_Current.Properties.MaxLength = 14;
            this.txtUI_Sal_Current.Properties.ReadOnly = true;
            this.txtUI_Sal_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Sal_Current.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Sal_Current.TabIndex = 13;
            // 
            // txtUI_PaidAmount_Dec
            // 
            this.txtUI_PaidAmount_Dec.EditValue = "";
            this.txtUI_PaidAmount_Dec.Location = new System.Drawing.Point(695, 107);
            this.txtUI_PaidAmount_Dec.Name = "txtUI_PaidAmount_Dec";
            this.txtUI_PaidAmount_Dec.Properties.Mask.EditMask = "n0";
            this.txtUI_PaidAmount_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_PaidAmount_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_PaidAmount_Dec.Properties.MaxLength = 14;
            this.txtUI_PaidAmount_Dec.Properties.ReadOnly = true;
            this.txtUI_PaidAmount_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_PaidAmount_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtUI_PaidAmount_Dec.TabIndex = 13;
            // 
            // txtUI_PaidAmount_Current
            // 
            this.txtUI_PaidAmount_Current.EditValue = "";
            this.txtUI_PaidAmount_Current.Location = new System.Drawing.Point(695, 208);
            this.txtUI_PaidAmount_Current.Name = "txtUI_PaidAmount_Current";
            this.txtUI_PaidAmount_Current.Properties.Mask.EditMask = "n0";
            this.txtUI_PaidAmount_Current.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_PaidAmount_Current.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_PaidAmount_Current.Properties.MaxLength = 14;
            this.txtUI_PaidAmount_Current.Properties.ReadOnly = true;
            this.txtUI_PaidAmount_Current.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_PaidAmount_Current.Size = new System.Drawing.Size(86, 20);
            this.txtUI_PaidAmount_Current.TabIndex = 13;
            // 
            // txtUI_Adj_Dec
            // 
            this.txtUI_Adj_Dec.EditValue = "";
            this.txtUI_Adj_Dec.Location = new System.Drawing.Point(695, 124);
            this.txtUI_Adj_Dec.Name = "txtUI_Adj_Dec";
            this.txtUI_Adj_Dec.Properties.Mask.EditMask = "n0";
            this.txtUI_Adj_Dec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUI_Adj_Dec.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUI_Adj_Dec.Properties.MaxLength = 14;
            this.txtUI_Adj_Dec.Properties.ReadOnly = true;
            this.txtUI_Adj_Dec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUI_Adj_Dec.Size = new System.Drawing.Size(86, 20);
            this.txtUI_Adj_Dec.TabIndex = 13;
            // 
            // grbGeneralSummary
            // 
            this.grbGeneralSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbGeneralSummary.Controls.Add(this.txtUI_Adj_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtUI_PaidAmount_Current);
            this.grbGeneralSummary.Controls.Add(this.txtUI_PaidAmount_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Sal_Current);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Sal_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Num_Current);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Num_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Adj_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtHI_PaidAmount_Current);
            this.grbGeneralSummary.Controls.Add(this.txtHI_PaidAmount_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Adj_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Sal_Current);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Sal_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Paid_Amount_Current);
            this.grbGeneralSummary.Controls.Add(this.txtSI_PaidAmount_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Adj_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Num_Current);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Num_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtUI_PaidAmount_Last);
            this.grbGeneralSummary.Controls.Add(this.txtUI_PaidAmount_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Sal_Current);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Sal_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Adj_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Sal_Last);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Sal_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtHI_PaidAmount_Last);
            this.grbGeneralSummary.Controls.Add(this.txtHI_PaidAmount_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Num_Current);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Num_Dec);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Sal_Last);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Adj_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtSI_PaidAmount_Last);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Sal_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Num_Last);
            this.grbGeneralSummary.Controls.Add(this.txtSI_PaidAmount_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Sal_Last);
            this.grbGeneralSummary.Controls.Add(this.txtUI_Num_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Num_Last);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Sal_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Num_Last);
            this.grbGeneralSummary.Controls.Add(this.txtHI_Num_Inc);
            this.grbGeneralSummary.Controls.Add(this.txtSI_Num_Inc);
            this.grbGeneralSummary.Controls.Add(this.dtpReportDate);
            this.grbGeneralSummary.Controls.Add(this.lblAdjPaidAmount);
            this.grbGeneralSummary.Controls.Add(this.lblPaidAmount_S);
            this.grbGeneralSummary.Controls.Add(this.lblPaidAmount);
            this.grbGeneralSummary.Controls.Add(this.lblSalBudget_S);
            this.grbGeneralSummary.Controls.Add(this.lblSalBudget);
            this.grbGeneralSummary.Controls.Add(this.lblUI_Dec);
            this.grbGeneralSummary.Controls.Add(this.lblUI_Current);
            this.grbGeneralSummary.Controls.Add(this.lblUI_Inc);
            this.grbGeneralSummary.Controls.Add(this.lblUI_Last);
            this.grbGeneralSummary.Controls.Add(this.lblHI_Dec);
            this.grbGeneralSummary.Controls.Add(this.lblHI_Current);
            this.grbGeneralSummary.Controls.Add(this.lblHI_Inc);
            this.grbGeneralSummary.Controls.Add(this.lblHI_Last);
            this.grbGeneralSummary.Controls.Add(this.lblSI_Dec);
            this.grbGeneralSummary.Controls.Add(this.lblSI_Inc);
            this.grbGeneralSummary.Controls.Add(this.lblSI_Current);
            this.grbGeneralSummary.Controls.Add(this.lblSI_Last);
            this.grbGeneralSummary.Controls.Add(this.lblLabourInc_S);
            this.grbGeneralSummary.Controls.Add(this.lblReportDate);
            this.grbGeneralSummary.Controls.Add(this.lblLabourInc);
            this.grbGeneralSummary.Controls.Add(this.lblFinalTermSummary);
            this.grbGeneralSummary.Controls.Add(this.lblUI);
            this.grbGeneralSummary.Controls.Add(this.lblHI);
            this.grbGeneralSummary.Controls.Add(this.lblSI);
            this.grbGeneralSummary.Controls.Add(this.lblThisTermRaise);
            this.grbGeneralSummary.Location = new System.Drawing.Point(3, 373);
            this.grbGeneralSummary.Name = "grbGeneralSummary";
            this.grbGeneralSummary.Size = new System.Drawing.Size(788, 235);
            this.grbGeneralSummary.TabIndex = 65;
            this.grbGeneralSummary.TabStop = false;
            this.grbGeneralSummary.Text = "Tổng hợp chung";
            // 
            // SI3AApproval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 650);
            this.Controls.Add(this.grbGeneralSummary);
            this.Controls.Add(this.grdSI3AList);
            this.Name = "SI3AApproval";
            this.Text = "SI3AApproval";
            this.Controls.SetChildIndex(this.grdSI3AList, 0);
            this.Controls.SetChildIndex(this.grbGeneralSummary, 0);
            this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
            this.Controls.SetChildIndex(this.pnlFWCommand, 0);
            this.pnlFWCommand.ResumeLayout(false);
            this.pnlFWClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSI3AList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSI3AList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDeclareDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeDeclareDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpeLeaveKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpReportDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpReportDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Num_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Num_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Num_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Sal_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Num_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Num_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Sal_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_PaidAmount_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Num_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Sal_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_PaidAmount_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Adj_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Sal_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Num_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Num_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_PaidAmount_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_PaidAmount_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Sal_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Sal_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Adj_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Sal_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Sal_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_PaidAmount_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_PaidAmount_Last.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Num_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Num_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Adj_Inc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_PaidAmount_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Paid_Amount_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Sal_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Sal_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSI_Adj_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_PaidAmount_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_PaidAmount_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHI_Adj_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Num_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Num_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Sal_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Sal_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_PaidAmount_Dec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_PaidAmount_Current.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUI_Adj_Dec.Properties)).EndInit();
            this.grbGeneralSummary.ResumeLayout(false);
            this.grbGeneralSummary.PerformLayout();
            this.ResumeLayout(false);

		}

        #region member
        /// <summary>
        /// Container for designer components, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Replaced with a fresh table on each ShowSI3AList call. Until InitializeData runs it is
        /// null, which OnDelete checks but btnConfirmAll does not.
        /// </summary>
        private DataTable dtSI3AList = null;
        /// <summary>
        /// Result of the last successful sp_SIProcessGeneralSummary call. It stays null until
        /// Process runs and is never cleared afterwards.
        /// </summary>
        private DataTable dtSISummaryData;
        /// <summary>
        /// Report date used by the last Process run. It holds default(DateTime) until then, which
        /// an edited report date could only match by coincidence.
        /// </summary>
        private DateTime dtProcessedDate;
        /// <summary>
        /// Carried-forward summary loaded by ShowPreviousData, bound to the Last editors and saved
        /// by Commit through its first row.
        /// </summary>
        private DataTable dtPreviousData;
        #endregion
        /// <summary>
        /// The framework is expected to call SetData and InitializeData after construction. No data
        /// is loaded here.
        /// </summary>
        public SI3AApproval()
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

            // The collection is copied to a local variable because LoadLableName takes a ref
            // parameter, and C# does not allow passing a property by ref.
            System.Windows.Forms.Control.ControlCollection controlCollection = this.Controls;
            // Control captions are replaced at runtime from the label resources. Texts set in
            // InitializeComponent are only placeholders.
            TALTETRA.Component.UIMessage.LoadLableName(ref controlCollection);
		
		}

        #region SetData
        /// <summary>
        /// Framework hook that receives an opening parameter. Only its string form is used, as the
        /// window caption.
        /// </summary>
        public override void SetData(object objParam)
        {   
            try
            {
                // The caption comes from the caller's parameter. A null parameter is caught and
                // reported here.
                this.Text = objParam.ToString();
            }
            catch (Exception ex)
            {
                // The failure is reported but not rethrown, so the form still opens with its
                // designer caption.
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".SetData()");
            }
        }
        #endregion

        #region InitializeData
        /// <summary>
        /// Returns false only when ShowSI3AList or InitValue throws. ShowPreviousData reports its
        /// own errors and never propagates them here.
        /// </summary>
        public override bool InitializeData()
        {
            try
            {
                // The order matters: the list and previous summary are loaded before the default
                // report date is set.
                this.ShowSI3AList();
                // If loading the previous summary fails, the error is shown and initialisation
                // continues. dtPreviousData then stays null and Commit skips the summary save.
                this.ShowPreviousData();
                this.InitValue();
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".InitializeData()");
                // The false result tells the framework that initialisation failed after the error
                // was already shown.
                return false;
            }
            return true;
        }
        #endregion

        #region InitValue
        private void InitValue()
        {
            // The default report date is today, including the time of day. The comparison in
            // ProcessSIData uses this full DateTime.
            dtpReportDate.DateTime = DateTime.Now;
        }
        #endregion

        #region ShowPreviousData
        /// <summary>
        /// Loads the carried-forward summary for the logged-in user and binds the nine Last editors
        /// to it.
        /// </summary>
        private void ShowPreviousData() {
            try
            {
                // Binding an editor to a DataTable binds it to the table's current row, which
                // starts at the first row. This matches Commit, which reads Rows[0].
                this.dtPreviousData = this.DBEngine.execReturnDataTable("sp_SIGetLastSummary",
                    "@LoginID", this.UserID);

                // Any edit to the carried-forward values marks the form dirty, so Commit saves
                // them through sp_SIGetLastSummary_Save.
                this.dtPreviousData.ColumnChanged += new DataColumnChangeEventHandler(this.dtPreviousData_ColumnChanged);
                // RowChanged fires after a row-level change and ColumnChanged after each cell
                // change. Either one is enough to set DirtyData.
                this.dtPreviousData.RowChanged += new DataRowChangeEventHandler(this.dtPreviousData_RowChanged);

                // Bindings are cleared before rebinding, so calling this again does not add
                // duplicate bindings. The old table's handlers are not removed.
                txtSI_Num_Last.DataBindings.Clear();
                txtSI_PaidAmount_Last.DataBindings.Clear();
                txtSI_Sal_Last.DataBindings.Clear();
                txtUI_Num_Last.DataBindings.Clear();
                txtUI_PaidAmount_Last.DataBindings.Clear();
                txtUI_Sal_Last.DataBindings.Clear();
                txtHI_Num_Last.DataBindings.Clear();
                txtHI_PaidAmount_Last.DataBindings.Clear();
                txtHI_Sal_Last.DataBindings.Clear();

                // Last-period editors show the previous period's "Current" columns. The "Last" row
                // of this period is the "Current" row of the prior one.
                txtSI_Num_Last.DataBindings.Add("EditValue", dtPreviousData, "SI_Num_Current");
                txtSI_PaidAmount_Last.DataBindings.Add("EditValue", dtPreviousData, "SI_PaidAmount_Current");
                txtSI_Sal_Last.DataBindings.Add("EditValue", dtPreviousData, "SI_Sal_Current");
                txtUI_Num_Last.DataBindings.Add("EditValue", dtPreviousData, "UI_Num_Current");
                txtUI_PaidAmount_Last.DataBindings.Add("EditValue", dtPreviousData, "UI_PaidAmount_Current");
                txtUI_Sal_Last.DataBindings.Add("EditValue", dtPreviousData, "UI_Sal_Current");
                txtHI_Num_Last.DataBindings.Add("EditValue", dtPreviousData, "HI_Num_Current");
                txtHI_PaidAmount_Last.DataBindings.Add("EditValue", dtPreviousData, "HI_PaidAmount_Current");
                txtHI_Sal_Last.DataBindings.Add("EditValue", dtPreviousData, "HI_Sal_Current");
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this overload takes the form name and an empty
                // context string.
                TALTETRA.Component.Helper.ShowException(ex, this.Name, "");
            }
        }

        /// <summary>
        /// Any change to the carried-forward row marks the form as needing a save, and that in turn
        /// blocks Process.
        /// </summary>
        private void dtPreviousData_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.DirtyData = true;
        }
        private void dtPreviousData_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.DirtyData = true;
        }
        #endregion

        #region OnReset
        /// <summary>
        /// Returns true both when the user declines and when there is nothing to reset. Only an
        /// exception gives false.
        /// </summary>
        public override bool OnReset()
        {
            try
            {
                // When DirtyData is false, evaluation stops before the prompt and nothing is
                // shown.
                if (DirtyData && UIMessage.ShowMessage(UIMessage.CANCELCONFIRM, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {   
                    // RejectChanges restores deleted rows and drops added ones, so the grid may
                    // redraw many rows.
                    this.Cursor = Cursors.WaitCursor;
                    // Only the grid table is reverted. Edits to the previous-period summary fields
                    // stay, though they also set DirtyData.
                    this.dtSI3AList.RejectChanges();
                    // DirtyData is cleared even though dtPreviousData edits are not reverted. A
                    // later Commit still writes the current values of that row, because it always
                    // saves the summary.
                    this.DirtyData = false;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the error dialog so the user does not see a wait
                // cursor behind it.
                this.Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".OnReset()");
                return false;
            }
            return true;
        }
        #endregion

        #region OnExport
        /// <summary>
        /// Passes the grid view to the ExportData dialog and shows it modally. It returns false
        /// only if creating or showing the dialog throws.
        /// </summary>
        public override bool OnExport()
        {
            try
            {
                
                TALTETRA.Common.ExportData exportData = new TALTETRA.Common.ExportData(grvSI3AList);
                exportData.ShowDialog();
            }
            catch (Exception ex)
            {
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".OnExport()");
                return false;
            }
            return true;
        }
        #endregion
        
        #region ShowSI3AList
        /// <summary>
        /// Has no try/catch of its own, so a database error propagates to the caller:
        /// InitializeData reports it, while in Commit it occurs after the outer catch.
        /// </summary>
        private void ShowSI3AList()
        {
            this.dtSI3AList = this.DBEngine.execReturnDataTable("sp_SI3AApprovalList",
                "@LoginID", this.UserID);
            // Grid columns pick their values from the new table by FieldName. The result must
            // contain every column named in InitializeComponent, or those cells stay empty.
            this.grdSI3AList.DataSource = this.dtSI3AList;
            
            // The grid is grouped by SI3AKind (GroupCount 1), so groups are expanded to show every
            // row.
            this.grvSI3AList.ExpandAllGroups();
            	                        
            // Handlers are attached to each new table, so reloading does not double them on the
            // same table.
            this.dtSI3AList.ColumnChanged += new DataColumnChangeEventHandler(this.dtSI3AList_ColumnChanged);
            // These handlers set DirtyData for edits made in the grid and by btnConfirmAll.
            this.dtSI3AList.RowChanged += new DataRowChangeEventHandler(this.dtSI3AList_RowChanged);
        }
        #endregion

        #region Commit
        /// <summary>
        /// Writes pending grid changes and the carried-forward summary in one transaction, then
        /// shows a message, clears DirtyData and reloads the list. It returns false, with all
        /// pending changes kept for a retry, when any step fails.
        /// </summary>
        public override bool Commit()
        {
            int iDeleteSign = 0;
            try
            {
                // The cursor is restored on both the success path and the failure path.
                this.Cursor = Cursors.WaitCursor;

                // The inner try exists so the rollback runs before the outer catch reports the
                // error.
                try
                {   
                    // Grid updates, deletes and the previous-period summary are saved in one
                    // transaction. Any failure rolls all of them back.
                    this.DBEngine.beginTransaction();
                    // Rows.Count still includes rows in the Deleted state until changes are
                    // accepted, so deleting every row still reaches the delete loop.
                    if (this.dtSI3AList != null && this.dtSI3AList.Rows.Count > 0)
                    {
                        // GetChanges returns null when nothing changed, and then the loop is
                        // skipped. It is called twice, and each call builds a separate copy.
                        if (this.dtSI3AList.GetChanges() != null)
                        {
                            // GetChanges returns a copy holding only added, modified and deleted
                            // rows. Deleted rows can only be read through DataRowVersion.Original,
                            // which is why the delete call uses that version.
                            foreach (DataRow drSI3A in this.dtSI3AList.GetChanges().Rows)
                            {
                                // The copy keeps each row's original RowState, so deleted rows are
                                // recognised here.
                                if (drSI3A.RowState == DataRowState.Deleted)
                                {
                                    // Only the key and the user go to the delete procedure. The
                                    // other column values are not needed.
                                    this.DBEngine.exec("sp_SI3ADelete", 
                                        "@SI3AFormID", drSI3A[SI3AFormID, DataRowVersion.Original],
                                        "@LoginID", this.UserID);
                                }
                                else
                                {
                                    // Every non-deleted changed row goes through the update
                                    // procedure, including rows in the Added state.
                                    DBEngine.exec("sp_SI3AUpdate",
                                        "@SI3AFormID", drSI3A[SI3AFormID],
                                        "@OldSalary", drSI3A[OldSalary],
                                        "@OldPositionAllowance", drSI3A[OldPositionAllowance],
                                        "@OldSeniorVK", drSI3A[OldSeniorVK],
                                        "@OldSenior", drSI3A[OldSenior],
                                        "@OldOther", drSI3A[OldOther],
                                        "@NewSalary", drSI3A[NewSalary],
                                        "@NewPositionAllowance", drSI3A[NewPositionAllowance],
                                        "@NewSeniorVK", drSI3A[NewSeniorVK],
                                        "@NewSenior", drSI3A[NewSenior],
                                        "@NewOther", drSI3A[NewOther],
                                        "@FromDate", drSI3A[FromDate],
                                        "@ToDate", drSI3A[ToDate],
                                        "@PaidRate", drSI3A[PaidRate],
                                        "@IsConfirmed", drSI3A[IsConfirmed],
                                        "@LoginID", this.UserID);
                                }
                            }
                        }
                    }

                    // The summary row is saved on every Commit, whether or not it changed.
                    if (this.dtPreviousData != null)
                    {
                        // Rows[0] assumes sp_SIGetLastSummary returned at least one row. An empty
                        // table throws here and rolls back the grid changes as well.
                        DataRow drSummaryOld = this.dtPreviousData.Rows[0];
                        // Sends the values currently in the first row, which include edits made in
                        // the Last editors through binding.
                        DBEngine.exec("sp_SIGetLastSummary_Save",
                        "@SummarySI_ID", drSummaryOld["SummarySI_ID"],
                        "@SI_Num_Current", drSummaryOld["SI_Num_Current"],
                        "@SI_Sal_Current", drSummaryOld["SI_Sal_Current"],
                        "@SI_PaidAmount_Current", drSummaryOld["SI_PaidAmount_Current"],
                        "@HI_Num_Current", drSummaryOld["HI_Num_Current"],
                        "@HI_Sal_Current", drSummaryOld["HI_Sal_Current"],
                        "@HI_PaidAmount_Current", drSummaryOld["HI_PaidAmount_Current"],
                        "@UI_Num_Current", drSummaryOld["UI_Num_Current"],
                        "@UI_Sal_Current", drSummaryOld["UI_Sal_Current"],
                        "@UI_PaidAmount_Current", drSummaryOld["UI_PaidAmount_Current"],
                        "@LoginID", this.UserID);
                    }
                    // Commit runs only after both the grid loop and the summary save have
                    // succeeded.
                    this.DBEngine.commit();
                }
                catch(Exception ex)
                {
                    // Rollback runs before rethrowing so the connection is not left in an open
                    // transaction.
                    this.DBEngine.rollback();
                    // "throw ex" resets the stack trace. The outer catch restores the cursor and
                    // reports the failure.
                    throw ex;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On failure DirtyData stays true and dtSI3AList keeps its pending changes, so the
                // user can correct the data and save again.
                this.Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".Commit()");
                return false;
            }
            // iDeleteSign is never changed from 0, so the save message is always the one shown.
            if(iDeleteSign == 0 || iDeleteSign == 1)
                TALTETRA.Component.UIMessage.ShowMessage("SAVEDSUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                TALTETRA.Component.UIMessage.ShowMessage("DELETE_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Information);
            //load lại trang
            this.DirtyData = false;
            // The list is reloaded from the database instead of calling AcceptChanges. This
            // attaches the change handlers to a new table.
            this.ShowSI3AList();            
            // The reload above sits outside both try blocks, so an error there propagates to
            // Commit's caller instead of this return being reached.
            return true;
        }
        #endregion

        #region OnDelete

        /// <summary>
        /// Deletes only in memory: rows are marked Deleted and reach the database on the next
        /// Commit.
        /// </summary>
        public override bool OnDelete()
        {
            // The base class may veto the delete, and then nothing is touched.
            if (!base.OnDelete()) return false;

            // Pending cell edits are pushed into the DataTable before the selection is read.
            this.grvSI3AList.CloseEditor();
            // UpdateCurrentRow commits the focused row's edits so that GetDataRow returns current
            // values.
            this.grvSI3AList.UpdateCurrentRow();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.dtSI3AList != null)
                {
                    if (UIMessage.ShowMessage(UIMessage.ASKCONFIRMDELETE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Selected grid handles are resolved before any row is deleted. Deleting
                        // while reading handles would shift them.
                        int[] selectedRows = this.grvSI3AList.GetSelectedRows();
                        // One slot per selected handle. The array is filled completely before any
                        // row is deleted.
                        DataRow[] deleteRows = new DataRow[selectedRows.Length];
                        int delIndex = 0;
                        // The primary key is set on every delete so that Rows.Find can map grid
                        // rows back to table rows. Duplicate SI3AFormID values would throw here.
                        this.dtSI3AList.PrimaryKey= new DataColumn[] {this.dtSI3AList.Columns[SI3AFormID]};
                        // Each grid row is mapped to its table row through the SI3AFormID key.
                        foreach (int Row in selectedRows)
                        {
                            // Group row handles return null from GetDataRow, and indexing that
                            // null throws. Selecting a group header therefore fails the delete.
                            deleteRows[delIndex++] = this.dtSI3AList.Rows.Find(this.grvSI3AList.GetDataRow(Row)[SI3AFormID]);
                        }
                        foreach (DataRow dr in deleteRows)
                        {
                            // Delete removes a row that is still in the Added state outright. Any
                            // other row is marked Deleted, and Commit later sends it to
                            // sp_SI3ADelete.
                            dr.Delete();
                            // Set inside the loop, so DirtyData only changes when at least one row
                            // was deleted.
                            this.DirtyData = true;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.grvSI3AList.EndUpdate();
                this.Cursor = Cursors.Default;
                TALTETRA.Component.Helper.ShowException(ex, this.Name + ".OnDelete()");
                return false;
            }
            // True is also returned when the user answers No or dtSI3AList is null.
            return true;
        }


        /// <summary>
        /// Any grid edit sets DirtyData, which makes Process ask the user to save first.
        /// </summary>
        private void dtSI3AList_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.DirtyData = true;
        }

        private void dtSI3AList_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.DirtyData = true;
        }
        #endregion

        private void btnConfirmAll_Click(object sender, EventArgs e)
        {
            // Only the in-memory rows are marked. Nothing is stored until Commit. Rows already
            // deleted in the table are left as they are.
            foreach(DataRow dr in dtSI3AList.Rows)
            {
                // Each assignment raises ColumnChanged, so confirming all rows sets DirtyData and
                // requires a save before Process.
                if (dr.RowState != DataRowState.Deleted) dr[IsConfirmed] = true;
            }
            // Redraws the view so the new IsConfirmed values appear without reloading.
            this.grvSI3AList.RefreshData();
        }

        /// <summary>
        /// Hàm này dùng để xử lý các công việc formality cho SI khi đến cuối tháng
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            // Guard: Complete does nothing until a Process run has produced a summary for the
            // date in dtpReportDate, the date whose period is then closed.
            if (this.dtSISummaryData != null && this.dtSISummaryData.Rows.Count > 0 && this.dtpReportDate.DateTime == this.dtProcessedDate)
            {
                // Nothing runs unless the user confirms the warning.
                if(UIMessage.ShowMessage("WARNING_COMPLETE_SI",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
                {
                    try
                    {
                        // The completion call runs inside its own transaction, opened here.
                        this.DBEngine.beginTransaction();
                        // dtSISummaryData is not cleared after this call, so Complete can be
                        // clicked again for the same processed date.
                        this.DBEngine.exec("sp_SICompleteReportData",
                            "@LoginID",this.UserID,
                            "@DeclareDate",this.dtpReportDate.DateTime);
                        // Success is shown before commit. A commit failure after the dialog still
                        // goes to the rollback path.
                        UIMessage.ShowMessage("DATA_PROCESSED_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DBEngine.commit();
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including one in commit, undoes the completion call before
                        // the error is shown.
                        this.DBEngine.rollback();
                        TALTETRA.Component.Helper.ShowException(ex, this.Name, "btnComplete_Click");
                    }
                }
            }
        }

        /// <summary>
        /// Starts summary processing only when there are no unsaved changes.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            // Processing reads saved data on the server, so unsaved grid edits would be left out.
            // The user must save first.
            if (DirtyData)
            {
                UIMessage.ShowMessage("SaveDataBefore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else this.ProcessSIData();
        }

        /// <summary>
        /// Hàm này dùng để xử lý phát sinh của SI
        /// </summary>
        private void ProcessSIData()
        {
            // Reads the last declared date, checks the report date against it and runs the summary
            // procedure, all in one transaction opened here.
            try
            {   

                this.DBEngine.beginTransaction();
                //iện tời giờ phải kiểm tra xem ngày phát sinh của kỳ mới có lớn hơn ngày phát sinh của kỳ trước đó ko

                DateTime dtLastDeclareDate = Convert.ToDateTime(this.DBEngine.execReturnDataTable("sp_SIGetLastDeclareDate"
                    , "@LoginID", this.UserID).Rows[0][0]);

                // A report date earlier than the last declared date is rejected. An equal date
                // passes because the comparison is strictly less-than. The rollback ends the
                // transaction opened above before returning.
                if (this.dtpReportDate.DateTime < dtLastDeclareDate)
                {
                    this.DBEngine.rollback();
                    UIMessage.ShowMessage("SIDeclareDateError", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Focus returns to the date editor so the user can correct it.
                    this.dtpReportDate.Focus();
                    return;
                }

                // The result is kept in dtSISummaryData. btnComplete only runs once this table has
                // rows, so Process must succeed before Complete.
                this.dtSISummaryData = this.DBEngine.execReturnDataTable("sp_SIProcessGeneralSummary", 
                    "@CurrentDate", this.dtpReportDate.DateTime,
                    "@LoginID",this.UserID);
                // dtSISummaryData and dtProcessedDate are both set before ShowSISummaryData runs.
                // If that step throws and the transaction is rolled back, they still hold this
                // run's result, and the guard in Complete passes for this date.
                this.dtProcessedDate = this.dtpReportDate.DateTime;

                // The Current sums read the Last editors, so ShowPreviousData must have bound them
                // with values first.
                this.ShowSISummaryData();

                // The message is shown before commit, so the transaction stays open while the
                // dialog waits for the user.
                UIMessage.ShowMessage("DATA_PROCESSED_SUCCESSFULLY", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DBEngine.commit();
            }
            catch (Exception ex)
            {
                // Catches failures from this method and those rethrown by ShowSISummaryData, then
                // undoes the transaction.
                this.DBEngine.rollback();
                TALTETRA.Component.Helper.ShowException(ex, this.Name, "ProcessSIData");
            }
        }

        /// <summary>
        /// Hàm này dùng để hiển thị dữ liệu
        /// </summary>
        private void ShowSISummaryData()
        {
            // With an empty summary the editors keep their previous values, and nothing is
            // cleared.
            if (this.dtSISummaryData.Rows.Count > 0)
            {
                // Percentages as plain numbers. For example, 8 means 8 percent and is divided by
                // 100 below.
                double SI, HI, UI;
                try
                {
                    // The percentages are read once per run from the first row. The SI, HI and UI
                    // columns must be convertible to double, or the whole summary update aborts.
                    DataTable dtResult = base.DBEngine.execReturnDataTable("sp_SIGetInsurancePercentage");
                    // Rows[0] requires sp_SIGetInsurancePercentage to return at least one row, or
                    // an IndexOutOfRangeException ends the update.
                    SI = Convert.ToDouble(dtResult.Rows[0]["SI"]);
                    HI = Convert.ToDouble(dtResult.Rows[0]["HI"]);
                    UI = Convert.ToDouble(dtResult.Rows[0]["UI"]);
                    // The summary values are written as strings, and the sums below parse them
                    // back from these editors. The order matters: the Inc and Dec editors must be
                    // filled before the PaidAmount and Current lines run.
                    this.txtSI_Num_Inc.EditValue = this.dtSISummaryData.Rows[0][SI_Num_Inc].ToString();
                    // DBNull.ToString() returns an empty string, and the empty checks below turn
                    // that string into 0.
                    this.txtSI_Num_Dec.EditValue = this.dtSISummaryData.Rows[0][SI_Num_Dec].ToString();
                    this.txtSI_Sal_Inc.EditValue = this.dtSISummaryData.Rows[0][SI_Sal_Inc].ToString();
                    this.txtSI_Sal_Dec.EditValue = this.dtSISummaryData.Rows[0][SI_Sal_Dec].ToString();
                    this.txtSI_Adj_Inc.EditValue = this.dtSISummaryData.Rows[0][SI_Adj_Inc].ToString();
                    this.txtSI_Adj_Dec.EditValue = this.dtSISummaryData.Rows[0][SI_Adj_Dec].ToString();

                    // The HI values are filled the same way, from the HI column names declared at
                    // the top.
                    this.txtHI_Num_Inc.EditValue = this.dtSISummaryData.Rows[0][HI_Num_Inc].ToString();
                    this.txtHI_Num_Dec.EditValue = this.dtSISummaryData.Rows[0][HI_Num_Dec].ToString();
                    this.txtHI_Sal_Inc.EditValue = this.dtSISummaryData.Rows[0][HI_Sal_Inc].ToString();
                    this.txtHI_Sal_Dec.EditValue = this.dtSISummaryData.Rows[0][HI_Sal_Dec].ToString();
                    this.txtHI_Adj_Inc.EditValue = this.dtSISummaryData.Rows[0][HI_Adj_Inc].ToString();
                    this.txtHI_Adj_Dec.EditValue = this.dtSISummaryData.Rows[0][HI_Adj_Dec].ToString();

                    // The UI values are filled the same way.
                    this.txtUI_Num_Inc.EditValue = this.dtSISummaryData.Rows[0][UI_Num_Inc].ToString();
                    this.txtUI_Num_Dec.EditValue = this.dtSISummaryData.Rows[0][UI_Num_Dec].ToString();
                    this.txtUI_Sal_Inc.EditValue = this.dtSISummaryData.Rows[0][UI_Sal_Inc].ToString();
                    this.txtUI_Sal_Dec.EditValue = this.dtSISummaryData.Rows[0][UI_Sal_Dec].ToString();
                    this.txtUI_Adj_Inc.EditValue = this.dtSISummaryData.Rows[0][UI_Adj_Inc].ToString();
                    this.txtUI_Adj_Dec.EditValue = this.dtSISummaryData.Rows[0][UI_Adj_Dec].ToString();

                    // Contribution = salary delta x percentage / 100, held as a double. Example:
                    // 3,000,000 at SI 8 gives 240,000. The "n0" display mask rounds the shown
                    // value and does not change what is stored. An empty editor is treated as 0.
                    this.txtSI_PaidAmount_Inc.EditValue =
                        Convert.ToInt64((this.txtSI_Sal_Inc.EditValue.ToString().Equals("")) ? "0" : this.txtSI_Sal_Inc.EditValue)
                        * SI / 100.0;
                    // The decrease amount is computed like the increase and stays positive. It is
                    // not subtracted from anything here.
                    this.txtSI_PaidAmount_Dec.EditValue =
                        Convert.ToInt64((this.txtSI_Sal_Dec.EditValue.ToString().Equals("")) ? "0" : this.txtSI_Sal_Dec.EditValue)
                        * SI / 100.0;

                    // Same formula with the HI percentage. For example, 3,000,000 at HI 1.5 gives
                    // 45,000.
                    this.txtHI_PaidAmount_Inc.EditValue =
                        Convert.ToInt64((this.txtHI_Sal_Inc.EditValue.ToString().Equals("")) ? "0" : this.txtHI_Sal_Inc.EditValue)
                        * HI / 100.0;
                    // A blank HI salary decrease gives 0 here.
                    this.txtHI_PaidAmount_Dec.EditValue =
                        Convert.ToInt64((this.txtHI_Sal_Dec.EditValue.ToString().Equals("")) ? "0" : this.txtHI_Sal_Dec.EditValue)
                        * HI / 100.0;

                    // Same formula with the UI percentage. For example, 3,000,000 at UI 1 gives
                    // 30,000.
                    this.txtUI_PaidAmount_Inc.EditValue =
                        Convert.ToInt64((this.txtUI_Sal_Inc.EditValue.ToString().Equals("")) ? "0" : this.txtUI_Sal_Inc.EditValue)
                        * UI / 100.0;
                    // A blank UI salary decrease gives 0 here.
                    this.txtUI_PaidAmount_Dec.EditValue =
                        Convert.ToInt64((this.txtUI_Sal_Dec.EditValue.ToString().Equals("")) ? "0" : this.txtUI_Sal_Dec.EditValue)
                        * UI / 100.0;

                    // Current = Last + Inc - Dec per column. Example: Last 100, Inc 5, Dec 2 gives
                    // 102. Last is read straight from the bound editor with no empty check, so a
                    // blank Last value makes Convert.ToInt64 throw. The Inc and Dec head counts go
                    // through Convert.ToInt32, so they must fit in 32 bits.
                    this.txtSI_Num_Current.EditValue = Convert.ToInt64(this.txtSI_Num_Last.EditValue) 
                        + Convert.ToInt32(this.txtSI_Num_Inc.EditValue) - Convert.ToInt32(this.txtSI_Num_Dec.EditValue);
                    // Salary fund carried forward: 50,000,000 + 3,000,000 - 1,000,000 =
                    // 52,000,000. An empty Inc or Dec counts as 0.
                    this.txtSI_Sal_Current.EditValue = Convert.ToInt64(this.txtSI_Sal_Last.EditValue) 
                        + Convert.ToInt64((this.txtSI_Sal_Inc.EditValue.ToString().Equals("")) ? "0" : this.txtSI_Sal_Inc.EditValue) 
                        - Convert.ToInt64((this.txtSI_Sal_Dec.EditValue.ToString().Equals("")) ? "0" : this.txtSI_Sal_Dec.EditValue);

                    // The current contribution is recomputed from the new salary fund, not summed
                    // from Last and Inc/Dec amounts. With 52,000,000 at SI 8 this gives 4,160,000.
                    this.txtSI_Paid_Amount_Current.EditValue = 
                        Convert.ToInt64((this.txtSI_Sal_Current.EditValue.ToString().Equals("")) ? "0" : this.txtSI_Sal_Current.EditValue) * SI / 100.0;

                    // Unlike the SI head-count line, the HI Inc and Dec values pass through the
                    // empty check, so a null HI count counts as 0. Last still has no check.
                    // Example: Last 40, Inc 3, Dec 1 gives 42.
                    this.txtHI_Num_Current.EditValue = Convert.ToInt64(this.txtHI_Num_Last.EditValue) 
                        + Convert.ToInt32((this.txtHI_Num_Inc.EditValue.ToString().Equals("")) ? "0" : this.txtHI_Num_Inc.EditValue) 
                        - Convert.ToInt32((this.txtHI_Num_Dec.EditValue.ToString().Equals("")) ? "0" : this.txtHI_Num_Dec.EditValue);

                    // Same carry-forward as the SI salary fund. For example, 20,000,000 +
                    // 2,000,000 − 0 gives 22,000,000.
                    this.txtHI_Sal_Current.EditValue = Convert.ToInt64(this.txtHI_Sal_Last.EditValue) 
                        + Convert.ToInt64((this.txtHI_Sal_Inc.EditValue.ToString().Equals("")) ? "0" : this.txtHI_Sal_Inc.EditValue) 
                        - Convert.ToInt64((this.txtHI_Sal_Dec.EditValue.ToString().Equals("")) ? "0" : this.txtHI_Sal_Dec.EditValue);

                    // Recomputed from the new HI salary fund. For example, 22,000,000 at HI 1.5
                    // gives 330,000.
                    this.txtHI_PaidAmount_Current.EditValue =
                        Convert.ToInt64((this.txtHI_Sal_Current.EditValue.ToString().Equals("")) ? "0" : this.txtHI_Sal_Current.EditValue) * HI / 100.0;

                    // Same form as the HI line: an empty Inc or Dec counts as 0, but Last must not
                    // be empty.
                    this.txtUI_Num_Current.EditValue = Convert.ToInt64(this.txtUI_Num_Last.EditValue)
                        + Convert.ToInt32((this.txtUI_Num_Inc.EditValue.ToString().Equals("")) ? "0" : this.txtUI_Num_Inc.EditValue)
                        - Convert.ToInt32((this.txtUI_Num_Dec.EditValue.ToString().Equals("")) ? "0" : this.txtUI_Num_Dec.EditValue);

                    // Same carry-forward formula with the UI editors.
                    this.txtUI_Sal_Current.EditValue = Convert.ToInt64(this.txtUI_Sal_Last.EditValue) 
                        + Convert.ToInt64((this.txtUI_Sal_Inc.EditValue.ToString().Equals("")) ? "0" : this.txtUI_Sal_Inc.EditValue)
                        - Convert.ToInt64((this.txtUI_Sal_Dec.EditValue.ToString().Equals("")) ? "0" : this.txtUI_Sal_Dec.EditValue);

                    // Recomputed from the new UI salary fund. For example, 22,000,000 at UI 1
                    // gives 220,000.
                    this.txtUI_PaidAmount_Current.EditValue =
                        Convert.ToInt64((this.txtUI_Sal_Current.EditValue.ToString().Equals("")) ? "0" : this.txtUI_Sal_Current.EditValue) * UI / 100.0;

                }
                catch (Exception ex)
                {
                    // The exception is rethrown to ProcessSIData, which rolls back and reports the
                    // error. Editors already set before the failure keep their new values.
                    throw ex;
                }
            }
        }
	}
}

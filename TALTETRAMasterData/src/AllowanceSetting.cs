/*
 * Shows allowance records in an editable grid and saves, resets or deletes them through the
 * toolbar commands of the base form. The Load handler fills dtAllowance from ALLOWANCE_LIST, binds
 * it to the grid and hooks table events so that any edit sets DirtyData. OnAdd, OnReset, Commit
 * and Validate all work on that shared table, so the Load handler must run before any of them.
 * Commit sends every changed row through ALLOWANCE_UPDATE in one transaction and then reloads.
 * OnDelete deletes each selected row in the database at once, and InitializeData fills the rule
 * lookup for the logged-in user.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TALTETRA.Component;
using TALTETRA.Component.Framework;
using TALTETRA.Component.Framework.Base;
using TALTETRA.Common;
using System.Data;

namespace TALTETRA.MasterData
{
	public class AllowanceSetting : TALTETRA.Component.Framework.CCommonForm
	{
		private DevExpress.XtraGrid.GridControl grdALLOWANCE;
		private DevExpress.XtraGrid.Views.Grid.GridView grvALLOWANCE;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn ColACode;
		private DevExpress.XtraGrid.Columns.GridColumn ColAName;
		private DevExpress.XtraGrid.Columns.GridColumn ColTax;
		private DevExpress.XtraGrid.Columns.GridColumn ColForsalary;
		private DevExpress.XtraGrid.Columns.GridColumn ColCustomize;
		private DevExpress.XtraGrid.Columns.GridColumn ColDefaultAmount;
		private DevExpress.XtraGrid.Columns.GridColumn ColAllowanceRuleID;
		private DevExpress.XtraGrid.Columns.GridColumn ColVisible;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpeAllowanceRule;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The table bound to the grid. Each run of the Load handler replaces it with a fresh
		/// table, and the change handlers are hooked only onto that new table.
		/// </summary>
		private System.Data.DataTable dtAllowance = null;

		public AllowanceSetting()
		{
			//
			// Required for Windows Form Designer support
			//
			components=null;
			dtAllowance = null;
			InitializeComponent();
			
			System.Windows.Forms.Control.ControlCollection controls = this.Controls;
			// Labels are loaded after InitializeComponent because the controls must already exist.
			TALTETRA.Component.UIMessage.LoadLableName(ref controls);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ){
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The code, name, taxable, amount and rule columns are shown; ForSalary, Customize and
		/// Visible are bound but hidden. The amount editor takes whole numbers only through its
		/// numeric mask, and the rule editor shows the rule Description while storing
		/// AllowanceRuleID.
		/// </summary>
		private void InitializeComponent()
		{
			this.grdALLOWANCE = new DevExpress.XtraGrid.GridControl();
			this.grvALLOWANCE = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.ColACode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColAName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColTax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColForsalary = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColCustomize = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColDefaultAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ColAllowanceRuleID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpeAllowanceRule = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.ColVisible = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pnlFWCommand.SuspendLayout();
			this.pnlFWClose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdALLOWANCE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvALLOWANCE)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpeAllowanceRule)).BeginInit();
			this.SuspendLayout();
			// 
			// btnFWDelete
			// 
			this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnFWDelete.Appearance.Options.UseFont = true;
			this.btnFWDelete.Appearance.Options.UseForeColor = true;
			this.btnFWDelete.LookAndFeel.SkinName = "Blue";
			this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// btnFWSave
			// 
			this.btnFWSave.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnFWSave.Appearance.Options.UseFont = true;
			this.btnFWSave.Appearance.Options.UseForeColor = true;
			this.btnFWSave.LookAndFeel.SkinName = "Blue";
			this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// btnFWAdd
			// 
			this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnFWAdd.Appearance.Options.UseFont = true;
			this.btnFWAdd.Appearance.Options.UseForeColor = true;
			this.btnFWAdd.LookAndFeel.SkinName = "Blue";
			this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// btnFWClose
			// 
			this.btnFWClose.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
			this.btnFWClose.Appearance.Options.UseFont = true;
			this.btnFWClose.Appearance.Options.UseForeColor = true;
			this.btnFWClose.LookAndFeel.SkinName = "Blue";
			this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// btnFWReset
			// 
			this.btnFWReset.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnFWReset.Appearance.Options.UseFont = true;
			this.btnFWReset.Appearance.Options.UseForeColor = true;
			this.btnFWReset.LookAndFeel.SkinName = "Blue";
			this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
			// 
			// btnExport
			// 
			this.btnExport.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnExport.Appearance.Options.UseFont = true;
			this.btnExport.Appearance.Options.UseForeColor = true;
			this.btnExport.LookAndFeel.SkinName = "Blue";
			this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnExport.Visible = false;
			// 
			// grdALLOWANCE
			// 
			this.grdALLOWANCE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grdALLOWANCE.EmbeddedNavigator.Name = "";
			this.grdALLOWANCE.FormsUseDefaultLookAndFeel = false;
			this.grdALLOWANCE.Location = new System.Drawing.Point(0, 12);
			this.grdALLOWANCE.MainView = this.grvALLOWANCE;
			this.grdALLOWANCE.Name = "grdALLOWANCE";
			this.grdALLOWANCE.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemTextEdit1,
				this.rpeAllowanceRule});
			this.grdALLOWANCE.Size = new System.Drawing.Size(791, 487);
			this.grdALLOWANCE.TabIndex = 55;
			this.grdALLOWANCE.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.grvALLOWANCE});
			// 
			// grvALLOWANCE
			// 
			this.grvALLOWANCE.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.ColACode,
				this.ColAName,
				this.ColTax,
				this.ColForsalary,
				this.ColCustomize,
				this.ColDefaultAmount,
				this.ColAllowanceRuleID,
				this.ColVisible});
			this.grvALLOWANCE.GridControl = this.grdALLOWANCE;
			this.grvALLOWANCE.Name = "grvALLOWANCE";
			this.grvALLOWANCE.OptionsSelection.MultiSelect = true;
			this.grvALLOWANCE.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvALLOWANCE_CellValueChanging);
			// 
			// ColACode
			// 
			this.ColACode.Caption = "gridColumn1";
			this.ColACode.FieldName = "AllowanceCode";
			this.ColACode.Name = "ColACode";
			this.ColACode.Visible = true;
			this.ColACode.VisibleIndex = 0;
			// 
			// ColAName
			// 
			this.ColAName.Caption = "gridColumn1";
			this.ColAName.FieldName = "AllowanceName";
			this.ColAName.Name = "ColAName";
			this.ColAName.Visible = true;
			this.ColAName.VisibleIndex = 1;
			// 
			// ColTax
			// 
			this.ColTax.Caption = "gridColumn1";
			this.ColTax.FieldName = "Taxable";
			this.ColTax.Name = "ColTax";
			this.ColTax.Visible = true;
			this.ColTax.VisibleIndex = 2;
			// 
			// ColForsalary
			// 
			this.ColForsalary.Caption = "gridColumn1";
			this.ColForsalary.FieldName = "ForSalary";
			this.ColForsalary.Name = "ColForsalary";
			// 
			// ColCustomize
			// 
			this.ColCustomize.Caption = "gridColumn1";
			this.ColCustomize.FieldName = "Customize";
			this.ColCustomize.Name = "ColCustomize";
			// 
			// ColDefaultAmount
			// 
			this.ColDefaultAmount.Caption = "gridColumn1";
			this.ColDefaultAmount.ColumnEdit = this.repositoryItemTextEdit1;
			this.ColDefaultAmount.FieldName = "DefaultAmount";
			this.ColDefaultAmount.Name = "ColDefaultAmount";
			this.ColDefaultAmount.Visible = true;
			this.ColDefaultAmount.VisibleIndex = 3;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Mask.EditMask = "###,###,##0";
			this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// ColAllowanceRuleID
			// 
			this.ColAllowanceRuleID.Caption = "gridColumn1";
			this.ColAllowanceRuleID.ColumnEdit = this.rpeAllowanceRule;
			this.ColAllowanceRuleID.FieldName = "AllowanceRuleID";
			this.ColAllowanceRuleID.Name = "ColAllowanceRuleID";
			this.ColAllowanceRuleID.Visible = true;
			this.ColAllowanceRuleID.VisibleIndex = 4;
			// 
			// rpeAllowanceRule
			// 
			this.rpeAllowanceRule.AutoHeight = false;
			this.rpeAllowanceRule.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rpeAllowanceRule.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this.rpeAllowanceRule.DisplayMember = "Description";
			this.rpeAllowanceRule.Name = "rpeAllowanceRule";
			this.rpeAllowanceRule.NullText = "";
			this.rpeAllowanceRule.ValueMember = "AllowanceRuleID";
			// 
			// ColVisible
			// 
			this.ColVisible.Caption = "gridColumn1";
			this.ColVisible.FieldName = "Visible";
			this.ColVisible.Name = "ColVisible";
			// 
			// AllowanceSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(794, 545);
			this.Controls.Add(this.grdALLOWANCE);
			this.Name = "AllowanceSetting";
			this.Text = "AllowanceSetting";
			this.Load += new System.EventHandler(this.AllowanceSetting_Load);
			this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
			this.Controls.SetChildIndex(this.pnlFWCommand, 0);
			this.Controls.SetChildIndex(this.grdALLOWANCE, 0);
			this.pnlFWCommand.ResumeLayout(false);
			this.pnlFWClose.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdALLOWANCE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvALLOWANCE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpeAllowanceRule)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Besides the form's Load event, Commit and OnDelete call this with null arguments to
		/// reload, which also discards any pending changes in the old table.
		/// </summary>
		private void AllowanceSetting_Load(object sender, System.EventArgs e)
		{
		
			this.dtAllowance = DBEngine.execReturnDataTable("ALLOWANCE_LIST");
			this.grdALLOWANCE.DataSource = this.dtAllowance;
			// All four table events raise DirtyData, so any edit made through the table marks the
			// form as changed.
			this.dtAllowance.RowChanged += new DataRowChangeEventHandler(dtContractList_RowChanged);
			this.dtAllowance.RowChanging += new DataRowChangeEventHandler(dtContractList_RowChanging);
			this.dtAllowance.ColumnChanged += new DataColumnChangeEventHandler(dtContractList_ColumnChanged);
			this.dtAllowance.ColumnChanging += new DataColumnChangeEventHandler(dtContractList_ColumnChanging);
				
		}

		#region Toolbar command handling

		public override bool OnAdd()
		{
			// The new row is appended at the end, so the focus code below targets RowCount-1. The
			// defaults keep the amount and rule ID at zero, which passes Validate's not-below-zero
			// check.
			CRowUtility.addNewRow(dtAllowance,"Taxable",false,"Forsalary",false,"Customize",false,
				"DefaultAmount",0,"AllowanceRuleID",0d,"Visible",true);

			this.grvALLOWANCE.ClearSelection();
			this.grvALLOWANCE.SelectRow(grvALLOWANCE.RowCount-1);
			this.grvALLOWANCE.Focus();
			this.grvALLOWANCE.FocusedRowHandle= grvALLOWANCE.RowCount-1;
			this.grvALLOWANCE.FocusedColumn =grvALLOWANCE.Columns[0];

			// Set here as well as by the table events, so the form counts as changed even before
			// any cell is edited.
			DirtyData = true;

			return true;
		}

		
		/// <summary>
		/// Checks only added or modified rows. With no pending changes GetChanges returns null, the
		/// loop throws, and the catch returns false, so Commit then stops without saving.
		/// </summary>
		public bool Validate()
		{
			try
			{
				foreach(DataRow row in dtAllowance.GetChanges().Rows)
				{
					// A row fails when its code or name is empty, or when its amount or rule ID is
					// below zero. A null amount or rule ID makes Convert throw, and the catch
					// turns that into a plain false.
					if (row["AllowanceCode"].ToString() == "" || row["AllowanceName"].ToString()=="" || Convert.ToInt32(row["DefaultAmount"])<0 || Convert.ToInt32(row["AllowanceRuleID"])<0)
					{
                        this.grvALLOWANCE.FocusedRowHandle=this.dtAllowance.Rows.IndexOf(row);
						UIMessage.ShowMessage("INPUT_DATA_REQUIRED",MessageBoxButtons.OK,MessageBoxIcon.Question);

						return false;
						
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns false after showing the error if the lookup query fails; the grid still loads,
		/// but rule IDs show blank.
		/// </summary>
		public override bool InitializeData()
		{
			try
			{
				// The rule lookup is filled per login user. Rule IDs that are not in this list
				// show as blank, because NullText is empty.
				DataTable dtAllowanceRule=DBEngine.execReturnDataTable("PR_AllowanceRule_List","@LoginID",this.UserID );
				this.rpeAllowanceRule.DataSource=dtAllowanceRule;
			}
			catch (Exception err)
			{
				Helper.ShowException(err,this.Name + ".InitializeData()","Paradise - Contoso Software");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Discard pending changes
		/// </summary>
		/// <returns></returns>
		public override bool OnReset()
		{

			try
			{
				// The confirm prompt appears only when there are unsaved changes. The method
				// returns true whether the user confirms, cancels, or nothing was dirty.
				if(this.DirtyData)
				{
					if(UIMessage.ShowMessage(5,MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
					{
						// RejectChanges drops added rows and restores edited ones to their loaded
						// values. The row errors are cleared afterwards so no error marks stay in
						// the grid.
						this.dtAllowance.RejectChanges();
						foreach(DataRow row in this.dtAllowance.GetErrors())
						{
							row.ClearErrors();
						}
						this.DirtyData = false;
					}
				}
			}
			catch
			{
				MessageBox.Show(this.Name + ".OnReset" );
				return false;
			}			
			return true;
		}
		public override bool OnDelete()
		{
			// Grid row handles of the rows the user has selected; with none selected the method
			// warns and returns false.
			int[] rowSelected = this.grvALLOWANCE.GetSelectedRows();
			if(rowSelected.Length <=0)
			{
				UIMessage.ShowMessage(1992,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}			
			if(UIMessage.ShowMessage(3,
				MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{			
				// Each selected row is deleted straight in the database and then removed from the
				// DataTable. A handle with no data row behind it is skipped.
				DataRow[] rows = new DataRow[rowSelected.Length];
				// All handles are turned into DataRows before any removal, because removing a row
				// shifts the handles of the rows after it.
				for(int i = 0; i < rowSelected.Length; i++)
				{
					rows[i] = this.grvALLOWANCE.GetDataRow(rowSelected[i]);
				}
				foreach(DataRow selectedRow in rows)
				{
					if (selectedRow == null) continue;
					// No transaction wraps these calls, so rows already deleted stay deleted if a
					// later call throws out of the method.
					DBEngine.exec("ALLOWANCE_DELETE",
						"@ALLOWANCEID",selectedRow["AllowanceID"]
						);
					dtAllowance.Rows.Remove(selectedRow);
				}				
				// The list is reloaded only when no unsaved edits remain on other rows.
				if(dtAllowance.GetChanges() == null)
				{
					this.AllowanceSetting_Load(null,null);
					DirtyData = false;
				}
				UIMessage.ShowMessage("DELETE_SUCCESSFULLY",
					MessageBoxButtons.OK,MessageBoxIcon.Question);
			}
			// Also returns true when the user answers No to the confirm prompt.
			return true;
		}

		/// <summary>
		/// Save data
		/// </summary>
		/// <returns></returns>
		public override bool Commit()
		{
			// Commit runs only when every changed row passes Validate; a failed check leaves the
			// pending edits in the table.
			if (!this.Validate()) return false;
			try
			{
				DBEngine.beginTransaction();
				// GetChanges is not null here, because Validate returns false when there are no
				// changes.
				foreach(DataRow rowUpdated in dtAllowance.GetChanges().Rows)
				{
					// This update runs once for each added or modified row, all inside one
					// transaction. ForSalary and Visible are always sent as 1, whatever the row
					// holds.
					DBEngine.exec("ALLOWANCE_UPDATE",
						"@AllowanceID",rowUpdated["AllowanceID"],
						"@Allowancecode",rowUpdated["Allowancecode"],
						"@AllowanceName",rowUpdated["AllowanceName"],
						"@Taxable",rowUpdated["Taxable"],
						"@ForSalary",1,
						"@Customize",rowUpdated["Customize"],
						"@DefaultAmount",rowUpdated["DefaultAmount"],
						"@AllowanceRuleID",rowUpdated["AllowanceRuleID"],
						"@Visible",1
						);
				
				}				
				// The success message and the reload both run inside the try, so an exception from
				// either one still reaches the rollback and returns false.
				DBEngine.commit();
				UIMessage.ShowMessage("SAVEDSUCCESSFULLY",
					MessageBoxButtons.OK,MessageBoxIcon.Question);

				// Reloading swaps in a fresh table from the database and hooks the change handlers
				// onto it, so the saved rows become unchanged again.
				AllowanceSetting_Load(null, null);
				DirtyData = false;

			}
			catch (Exception err)
			{				
				DBEngine.rollback();
				Helper.ShowException(err,this.Name + ".Commit()");
				return false;
			}						
			return true;
		}


		#endregion

		/// <summary>
		/// Every one of these four table handlers only sets DirtyData. The Changing events fire
		/// before the value is stored, so the flag is already set even if the change is then
		/// refused.
		/// </summary>
		private void dtContractList_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			this.DirtyData = true;
		}

		private void dtContractList_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			this.DirtyData = true;
		}

		private void dtContractList_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			this.DirtyData = true;
		}

		private void dtContractList_RowChanging(object sender, DataRowChangeEventArgs e)
		{
			this.DirtyData = true;
		}

		private void grvALLOWANCE_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			
		}

		private void grvALLOWANCE_ValidatingEditor(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			
		}

		/// <summary>
		/// Hooked to the view's CellValueChanging, so DirtyData is set while the user is still
		/// typing, before the value reaches the table.
		/// </summary>
		private void grvALLOWANCE_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			this.DirtyData = true;
		}

		/// <summary>
		/// Uses the parameter as the window title. A null parameter throws, and the error is shown
		/// rather than passed on to the caller.
		/// </summary>
		public override void SetData(object objParam)
		{
			try
			{
				// SET SCREEN TITLE
				this.Text = objParam.ToString();
			}
			catch(Exception err)
			{
				Helper.ShowException(err,this.Name + ".SetData()");
			}
		}

	}
}

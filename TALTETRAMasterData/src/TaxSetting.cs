/*
 * Shows the tax table from the stored procedure MD_TAX_LIST in a DevExpress grid so rows can be
 * added, edited, deleted and saved, using the DirtyData flag inherited from CCommonForm to track
 * unsaved edits. TaxSetting_Load binds dtTax and hooks its change events; those handlers and grid
 * cell edits set DirtyData. Commit validates, sends every row to MD_TAXSETTING_UPDATE in one
 * transaction, then reloads. Deletes reach the database at once in OnDelete rather than through
 * Commit. dtTax stays null until the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using TALTETRA.Component.Framework;
using TALTETRA.Common;
using TALTETRA.Component;


namespace TALTETRA.MasterData
{
	/// <summary>
	/// Summary description for TaxSetting.
	/// </summary>
	public class TaxSetting : CCommonForm
	{
		private DevExpress.XtraGrid.GridControl grdTax;
	
		/// <summary> 
		/// Required designer variable.
		/// </summary>


		private DevExpress.XtraGrid.Views.Grid.GridView grvTax;
		private DevExpress.XtraGrid.Columns.GridColumn ColTaxName;
		private DevExpress.XtraGrid.Columns.GridColumn ColSurTax;
		private DevExpress.XtraGrid.Columns.GridColumn ColIncomeFrom;
		private DevExpress.XtraGrid.Columns.GridColumn ColInComeTO;
		private DevExpress.XtraGrid.Columns.GridColumn ColPercent;
		private DevExpress.XtraGrid.Columns.GridColumn ColProgressiveAmount;
		private DevExpress.XtraGrid.Columns.GridColumn ColDescription;
		private DevExpress.XtraGrid.Columns.GridColumn ColEffectdate;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		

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
			this.grdTax = new DevExpress.XtraGrid.GridControl();
			this.grvTax = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.ColTaxName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColSurTax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColIncomeFrom = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ColInComeTO = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColPercent = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColProgressiveAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColEffectdate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pnlFWCommand.SuspendLayout();
			this.pnlFWClose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlFWCommand
			// 
			this.pnlFWCommand.Location = new System.Drawing.Point(0, 463);
			this.pnlFWCommand.Size = new System.Drawing.Size(974, 35);
			// 
			// btnFWDelete
			// 
			this.btnFWDelete.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWDelete.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnFWDelete.Appearance.Options.UseFont = true;
			this.btnFWDelete.Appearance.Options.UseForeColor = true;
			this.btnFWDelete.LookAndFeel.SkinName = "Blue";
			this.btnFWDelete.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnFWDelete.Size = new System.Drawing.Size(79, 25);
			// 
			// btnFWSave
			// 
			this.btnFWSave.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWSave.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnFWSave.Appearance.Options.UseFont = true;
			this.btnFWSave.Appearance.Options.UseForeColor = true;
			this.btnFWSave.LookAndFeel.SkinName = "Blue";
			this.btnFWSave.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnFWSave.Size = new System.Drawing.Size(74, 25);
			// 
			// btnFWAdd
			// 
			this.btnFWAdd.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWAdd.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnFWAdd.Appearance.Options.UseFont = true;
			this.btnFWAdd.Appearance.Options.UseForeColor = true;
			this.btnFWAdd.LookAndFeel.SkinName = "Blue";
			this.btnFWAdd.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnFWAdd.Size = new System.Drawing.Size(75, 25);
			// 
			// pnlFWClose
			// 
			this.pnlFWClose.Location = new System.Drawing.Point(823, 0);
			this.pnlFWClose.Size = new System.Drawing.Size(151, 35);
			// 
			// btnFWClose
			// 
			this.btnFWClose.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWClose.Appearance.ForeColor = System.Drawing.SystemColors.MenuText;
			this.btnFWClose.Appearance.Options.UseFont = true;
			this.btnFWClose.Appearance.Options.UseForeColor = true;
			this.btnFWClose.LookAndFeel.SkinName = "Blue";
			this.btnFWClose.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnFWClose.Size = new System.Drawing.Size(75, 25);
			// 
			// lblFWDecorateingLine
			// 
			this.lblFWDecorateingLine.Location = new System.Drawing.Point(0, 498);
			this.lblFWDecorateingLine.Size = new System.Drawing.Size(974, 2);
			// 
			// btnFWReset
			// 
			this.btnFWReset.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnFWReset.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnFWReset.Appearance.Options.UseFont = true;
			this.btnFWReset.Appearance.Options.UseForeColor = true;
			this.btnFWReset.LookAndFeel.SkinName = "Blue";
			this.btnFWReset.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnFWReset.Size = new System.Drawing.Size(87, 25);
			// 
			// btnExport
			// 
			this.btnExport.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnExport.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.btnExport.Appearance.Options.UseFont = true;
			this.btnExport.Appearance.Options.UseForeColor = true;
			this.btnExport.LookAndFeel.SkinName = "Blue";
			this.btnExport.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnExport.Size = new System.Drawing.Size(117, 25);
			this.btnExport.Visible = false;
			// 
			// grdTax
			// 
			this.grdTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdTax.EmbeddedNavigator.Name = "";
			this.grdTax.FormsUseDefaultLookAndFeel = false;
			this.grdTax.Location = new System.Drawing.Point(3, 12);
			this.grdTax.MainView = this.grvTax;
			this.grdTax.Name = "grdTax";
			this.grdTax.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.repositoryItemTextEdit1});
			this.grdTax.Size = new System.Drawing.Size(968, 445);
			this.grdTax.TabIndex = 54;
			this.grdTax.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvTax});
			// 
			// grvTax
			// 
			this.grvTax.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColTaxName,
            this.ColSurTax,
            this.ColIncomeFrom,
            this.ColInComeTO,
            this.ColPercent,
            this.ColProgressiveAmount,
            this.ColDescription,
            this.ColEffectdate});
			this.grvTax.GridControl = this.grdTax;
			this.grvTax.Name = "grvTax";
			this.grvTax.OptionsSelection.MultiSelect = true;
			this.grvTax.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvTax_CellValueChanging);
			// 
			// ColTaxName
			// 
			this.ColTaxName.Caption = "gridColumn1";
			this.ColTaxName.FieldName = "TaxName";
			this.ColTaxName.Name = "ColTaxName";
			this.ColTaxName.Visible = true;
			this.ColTaxName.VisibleIndex = 0;
			this.ColTaxName.Width = 134;
			// 
			// ColSurTax
			// 
			this.ColSurTax.Caption = "gridColumn1";
			this.ColSurTax.FieldName = "SurTax";
			this.ColSurTax.Name = "ColSurTax";
			this.ColSurTax.Width = 118;
			// 
			// ColIncomeFrom
			// 
			this.ColIncomeFrom.Caption = "gridColumn1";
			this.ColIncomeFrom.ColumnEdit = this.repositoryItemTextEdit1;
			this.ColIncomeFrom.DisplayFormat.FormatString = "##,#0";
			this.ColIncomeFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.ColIncomeFrom.FieldName = "IncomeFrom";
			this.ColIncomeFrom.Name = "ColIncomeFrom";
			this.ColIncomeFrom.Visible = true;
			this.ColIncomeFrom.VisibleIndex = 1;
			this.ColIncomeFrom.Width = 100;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Mask.EditMask = "###,###,##0";
			this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = true;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// ColInComeTO
			// 
			this.ColInComeTO.Caption = "gridColumn1";
			this.ColInComeTO.ColumnEdit = this.repositoryItemTextEdit1;
			this.ColInComeTO.DisplayFormat.FormatString = "##,#0";
			this.ColInComeTO.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.ColInComeTO.FieldName = "IncomeTo";
			this.ColInComeTO.Name = "ColInComeTO";
			this.ColInComeTO.Visible = true;
			this.ColInComeTO.VisibleIndex = 2;
			this.ColInComeTO.Width = 139;
			// 
			// ColPercent
			// 
			this.ColPercent.Caption = "gridColumn1";
			this.ColPercent.FieldName = "TaxPercent";
			this.ColPercent.Name = "ColPercent";
			this.ColPercent.Visible = true;
			this.ColPercent.VisibleIndex = 3;
			this.ColPercent.Width = 139;
			// 
			// ColProgressiveAmount
			// 
			this.ColProgressiveAmount.Caption = "gridColumn1";
			this.ColProgressiveAmount.ColumnEdit = this.repositoryItemTextEdit1;
			this.ColProgressiveAmount.DisplayFormat.FormatString = "##,#0";
			this.ColProgressiveAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.ColProgressiveAmount.FieldName = "ProgressiveAmount";
			this.ColProgressiveAmount.Name = "ColProgressiveAmount";
			this.ColProgressiveAmount.Visible = true;
			this.ColProgressiveAmount.VisibleIndex = 4;
			this.ColProgressiveAmount.Width = 139;
			// 
			// ColDescription
			// 
			this.ColDescription.Caption = "gridColumn1";
			this.ColDescription.FieldName = "Description";
			this.ColDescription.Name = "ColDescription";
			this.ColDescription.Visible = true;
			this.ColDescription.VisibleIndex = 5;
			this.ColDescription.Width = 139;
			// 
			// ColEffectdate
			// 
			this.ColEffectdate.Caption = "gridColumn1";
			this.ColEffectdate.FieldName = "EffectDate";
			this.ColEffectdate.Name = "ColEffectdate";
			this.ColEffectdate.Visible = true;
			this.ColEffectdate.VisibleIndex = 6;
			this.ColEffectdate.Width = 157;
			// 
			// TaxSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(974, 500);
			this.Controls.Add(this.grdTax);
			this.Name = "TaxSetting";
			this.Text = "TaxSetting";
			this.Load += new System.EventHandler(this.TaxSetting_Load);
			this.Controls.SetChildIndex(this.grdTax, 0);
			this.Controls.SetChildIndex(this.lblFWDecorateingLine, 0);
			this.Controls.SetChildIndex(this.pnlFWCommand, 0);
			this.pnlFWCommand.ResumeLayout(false);
			this.pnlFWClose.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			
            this.ResumeLayout(false);

		}
		#endregion


		#region Constructor
		public TaxSetting()
		{
			//
			// Required for Windows Form Designer support
			//
			components = null;
			dtTax = null;
			InitializeComponent();
			// This runs after InitializeComponent, so the collection passed already holds the grid
			// and the inherited panels and buttons.
			Control.ControlCollection ctrls = this.Controls;
			UIMessage.LoadLableName (ref ctrls);

			 
		}
		#endregion
		private System.ComponentModel.IContainer components;
		private DataTable dtTax;

		#region CCommonForm interface
		/// <summary>
		/// TaxName is not among the defaults passed here. The steps after the add select and focus
		/// handle RowCount-1, the last row of the view, on its first column.
		/// </summary>
		public override bool OnAdd()
		{
			// new DataRow
			TALTETRA.Common.CRowUtility.addNewRow(dtTax,"Description",""
				,"Surtax",false
				,"Incomefrom",0
				,"IncomeTo",0
				,"Taxpercent",0.0
				,"ProgressiveAmount",0
				,"EffectDate",System.DateTime.Now);

			// Focus new row
			grvTax.ClearSelection();
			grvTax.SelectRow(grvTax.RowCount-1);
			grvTax.Focus();
			grvTax.FocusedRowHandle = grvTax.RowCount - 1;
			grvTax.FocusedColumn = grvTax.Columns[0];

			DirtyData = true;
			return true;
		}

		private void TaxSetting_Load(object sender, System.EventArgs e)
		{
			// Each call builds a new table and hooks new handlers. Commit and OnDelete call it to
			// refresh after writing.
			dtTax = this.DBEngine.execReturnDataTable("MD_TAX_LIST");
			grdTax.DataSource = dtTax;
			dtTax.RowChanged +=new DataRowChangeEventHandler(dtContractList_RowChanged);
			dtTax.ColumnChanged +=new DataColumnChangeEventHandler(dtContractList_ColumnChanged);			
		}

		/// <summary>
		/// All rows are sent, not only changed ones. On any exception the transaction is rolled
		/// back and false is returned, with no message shown.
		/// </summary>
		public override bool Commit()
		{
			// In case Invalid -> Do nothing.
			if(!Validate()) return false;	
			try
			{
				this.DBEngine.beginTransaction();
				foreach(DataRow objRow in dtTax.Rows)
				{
					DBEngine.exec("MD_TAXSETTING_UPDATE"
						,"@TaxID",objRow["TaxID"]
						,"@TaxName",objRow["TaxName"]
						,"@Surtax",objRow["Surtax"]
						,"@Incomefrom",objRow["Incomefrom"]
						,"@IncomeTo",objRow["IncomeTo"]
						,"@Taxpercent",objRow["Taxpercent"]
						,"@ProgressiveAmount",objRow["ProgressiveAmount"]
						,"@Description",objRow["Description"]
						,"@EffectDate",objRow["EffectDate"]
						);
				}
				this.DBEngine.commit();
				UIMessage.ShowMessage("SAVEDSUCCESSFULLY",MessageBoxButtons.OK,MessageBoxIcon.Question);
				TaxSetting_Load(null,null);
				// This comes after the reload so that anything flagged while reloading is cleared
				// too.
				DirtyData = false;
			}
			catch
			{
				DBEngine.rollback();
				return false;
			}
			return true;
		}
		
		public override bool OnReset()
		{
			try
			{
				// With no pending edits, nothing is asked and true is returned.
				if(DirtyData)
				{
					if(UIMessage.ShowMessage(5,MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.OK)
					{
						// This reverts rows to their last accepted values and drops added rows.
						// Because the rollback raises row change events that set DirtyData again,
						// the flag is cleared afterwards.
						dtTax.RejectChanges();
						foreach(DataRow objRow in dtTax.GetErrors())
						{
							objRow.ClearErrors();						
						}
						DirtyData = false;
					}
				}

			}
			catch(Exception)
			{
				MessageBox.Show(this.Name+".OnReset");
				return false;
			}
			return true;
		}
		
		/// <summary>
		///check for grid
		/// </summary>
		public bool Validate()
		{
			try
			{
				foreach(DataRow objRow in dtTax.Rows)
				{
					// DBNull.ToString() gives "", so empty cells fail here, while a numeric 0
					// passes. Description and Surtax are not checked.
					if(objRow["TaxName"].ToString()==""||objRow["Incomefrom"].ToString()==""||objRow["IncomeTo"].ToString()==""
						||objRow["Taxpercent"].ToString()==""||objRow["ProgressiveAmount"].ToString()==""||objRow["EffectDate"].ToString()=="")
					{
						// The row's index in the table is used as the grid row handle.
						grvTax.FocusedRowHandle = dtTax.Rows.IndexOf(objRow);
						UIMessage.ShowMessage("INPUT_DATA_REQUIRED",MessageBoxButtons.OK,MessageBoxIcon.Warning);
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

		public override bool OnDelete()
		{
			// Handles are read before any delete, because each removed row shifts the handles after it.
			int[] indexs = this.grvTax.GetSelectedRows();
			if(indexs.Length == 0)
			{
				UIMessage.ShowMessage(1992,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			if(UIMessage.ShowMessage(3,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// DataRow objects are kept so that removing one does not change which rows the
				// later ones point to.
				DataRow[] rows = new DataRow[indexs.Length];
				for(int i = 0; i < indexs.Length; i++)
				{
					rows[i] = grvTax.GetDataRow(indexs[i]);
				}
				foreach(DataRow row in rows)
				{								
					// Each row is deleted in the database right away, outside any transaction.
					// Rows.Remove then takes it out of the table without leaving a deleted row for
					// Commit.
					DBEngine.exec("MD_TAX_DELETE"
						,"@TAXID",row["TaxID"]);
					dtTax.Rows.Remove(row);
				}	
				// The form reloads and is marked clean only when no other edits are pending.
				// Otherwise those edits are kept and DirtyData stays set.
				if(dtTax.GetChanges() == null)
				{
					TaxSetting_Load(null,null);
					DirtyData = false;
				}
				UIMessage.ShowMessage("DELETE_SUCCESSFULLY",MessageBoxButtons.OK,MessageBoxIcon.Question);
			}
			// This returns true even when the user answers No.
			return true;

		}

		#endregion
		

		#region Event to edit data
		/// <summary>
		/// These handlers are attached to dtTax in TaxSetting_Load.
		/// </summary>
		private void dtContractList_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			DirtyData = true;
		}

		private void dtContractList_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			DirtyData = true;
		}
		#endregion

		public override void SetData(object objParam)
		{
			try
			{
				// A null objParam throws here, and the exception is reported through
				// Helper.ShowException.
				this.Text = objParam.ToString();
			}
			catch(Exception objException)
			{
				Helper.ShowException(objException,this.Name+".SetData()",null);
			}
		}

		private void grvTax_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// This handler runs while the editor value is still changing, before it reaches the
			// row, so the form is marked dirty as soon as typing starts.
			DirtyData = true;
		}
	}
}

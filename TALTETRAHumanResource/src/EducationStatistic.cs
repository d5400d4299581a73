/*
 * Shows employee statistics in one of two grids, chosen through a lookup filled from
 * `sp_HR_StatisticTypeList`. `initValue` loads the lookup and selects 0, which runs the change
 * handler and shows the education grid. Value "0" queries and shows the education grid. Any other
 * value shows the age grid. Only one grid is visible at a time, and export uses whichever one is
 * visible.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TALTETRA.Component.Framework;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using TALTETRA.Component;
using TALTETRA.Common;


namespace TALTETRA.HumanResource
{
    public partial class EducationStatistic : CCommonForm
    {
        public EducationStatistic()
        {
            InitializeComponent();
            Control.ControlCollection controls = this.Controls;
            // This runs after `InitializeComponent`, so the controls built by the designer already
            // exist when they are passed on.
            UIMessage.LoadLableName(ref controls);
        }

        public override bool InitializeData()
        {
            try
            {
                initValue();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".InitializeData()", null);
                return false;
            }
            return true;
        }

        public override bool OnExport()
        {
            try
            {
                // Before any selection, both grids are hidden, so the education view is the one
                // exported.
                ExportData exportForm = new ExportData(grdStatisticAge.Visible ? grvStatisticAge : grvAjdList);
                exportForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, this.Name + ".OnExport()", null);
                return false;
            }
            return true;
        }

        private void initValue()
        {
            try
            {
                DataTable dtStatisticType = this.DBEngine.execReturnDataTable("sp_HR_StatisticTypeList");
                cbxStatisticType.Properties.DataSource = dtStatisticType;
                // The handler compares `EditValue` as a string, so this 0 matches case "0" and
                // loads the education statistics.
                cbxStatisticType.EditValue = 0;
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so `InitializeData` still returns true.
                Helper.ShowException(ex, this.Name, "initValue");
            }
        }

        private void cbxStatisticType_EditValueChanged(object sender, EventArgs e)
        {
            DataTable dtStatistic;
            // EditValue becomes null if the lookup is cleared; the grid shown then stays as it is.
            if (cbxStatisticType.EditValue == null)
                return;
            string statisticType = cbxStatisticType.EditValue.ToString();
            // Each change re-runs the stored procedure. For example, "1" or "2" both fall to
            // default and load the age statistics.
            switch (statisticType)
            {
                case "0":
                    dtStatistic = this.DBEngine.execReturnDataTable("sp_HR_Statistic_Education");
                    grdAdjList.DataSource = dtStatistic;
                    grdAdjList.Visible = true;
                    grdStatisticAge.Visible = false;
                    break;
                default:
                    dtStatistic = this.DBEngine.execReturnDataTable("sp_HR_Statistic_Age");
                    // The percentage columns use format p1, so a returned ratio of 0.25 displays
                    // as about 25.0%.
                    grdStatisticAge.DataSource = dtStatistic;
                    grdAdjList.Visible = false;
                    grdStatisticAge.Visible = true;
                    break;
            }
        }
    }
}

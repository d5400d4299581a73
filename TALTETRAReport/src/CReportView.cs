// Stand-in for the report viewer: the report engine and its .rpt layouts can't be had here, so this
// window only shows the report's name, its action and its parameters, read-only.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TALTETRA.Common;
using TALTETRA.Component;
using TALTETRA.Component.Framework;

namespace TALTETRA.Report
{
    /// <summary>
    /// The report window, opened modally through OpenObject("TALTETRA.Report", "CReportView") with an
    /// SReport (report name, "@name", value parameter pairs, preview or print).
    /// </summary>
    public class CReportView : CBaseForm
    {
        private TextBox txtReport;
        private Button btnClose;
        private SReport m_objReport;

        public CReportView()
        {
            txtReport = new TextBox();
            btnClose = new Button();
            SuspendLayout();
            txtReport.Name = "txtReport";
            txtReport.Multiline = true;
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.Dock = DockStyle.Fill;
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.DialogResult = DialogResult.Cancel;
            Name = "CReportView";
            Text = "Report";
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnClose;
            Controls.Add(txtReport);
            Controls.Add(btnClose);
            ResumeLayout(false);
        }

        public override void SetData(object objParam)
        {
            try
            {
                m_objReport = objParam as SReport;
                if (m_objReport == null) return;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Report: " + m_objReport.ReportName);
                sb.AppendLine("Action: " + m_objReport.Action);
                sb.AppendLine("Parameters:");
                object[] objParams = m_objReport.Parameters ?? new object[0];
                for (int i = 0; i < objParams.Length; i += 2)
                    sb.AppendLine("  " + objParams[i] + " = " + (i + 1 < objParams.Length ? objParams[i + 1] : null));
                Text = m_objReport.ReportName;
                txtReport.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                Helper.ShowException(ex, Name + ".SetData()");
            }
        }
    }
}

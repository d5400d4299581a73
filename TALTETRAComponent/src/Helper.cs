using System;
using System.Windows.Forms;

namespace TALTETRA.Component
{
    public static class Helper
    {
        public static void ShowException(this Exception ex, string strSource)
        {
            ShowException(ex, strSource, null);
        }

        /// <summary>
        /// Shows the error and where it came from; the third argument is the method or the caption.
        /// </summary>
        public static void ShowException(this Exception ex, string strSource, string strExtra)
        {
            string where = string.IsNullOrEmpty(strExtra) ? strSource : strSource + " - " + strExtra;
            MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + where, "TALTETRA",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

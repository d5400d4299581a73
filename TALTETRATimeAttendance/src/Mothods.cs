using System.Data;
using TALTETRA.Component.Framework;

namespace TALTETRA.TimeAttendance
{
    /// <summary>The system parameters (tblParameter), read through the program's engine.</summary>
    public static class Mothods
    {
        /// <summary>The value of the parameter, or "" when there is none.</summary>
        public static object getParameterValue(string strName)
        {
            DataTable dt = CRunableObjectManager.Current.DBEngine.execReturnDataTable("Gen_Parameter_Value", "@ParameterName", strName);
            return dt.Rows.Count > 0 ? dt.Rows[0][0] : "";
        }
    }
}

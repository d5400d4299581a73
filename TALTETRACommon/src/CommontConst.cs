/*
 * Shared compile-time constants: string keys and labels, SQL-style parameter names that begin with
 * "@", and an integer -1 with a matching string form.
 */
namespace TALTETRA.Common
{
    /// <summary>
    /// Every member is const, so each value is copied into calling assemblies at compile time, and
    /// changing one here only reaches callers that are rebuilt.
    /// </summary>
    public class CommontConst
    {
        //leave
        public const string LEAVE_CODE = "LeaveCode";
        public const string LEAVE_STATUS = "LeaveStatus";

        /// <summary>
        /// Most keys from here on use their own name as their value, so renaming a constant leaves
        /// its text, and any lookup by that text, unchanged.
        /// </summary>
        public const string ATT_END = "AttEnd";
        public const string WORK_END = "WorkEnd";
        public const string ATT_END_DATE = "AttEndDate";
        public const string ATT_START = "AttStart";
        public const string ATT_START_DATE = "AttStartDate";
        public const string ATT_DATE = "AttDate";
        public const string WORK_START = "WorkStart";
        public const string DESCRIPTION = "Description";
        public const string SHIFT_ID = "ShiftID";
        public const string DELETE_CONFIRM = "DELETE_CONFIRM";
        public const string DISCARD_CONFIRM = "DISCARD_CONFIRM";
        public const string SELECT_SHIFT = "SELECT_SHIFT";
        public const string SELECT_DATE = "SELECT_DATE";
        public const string WRONG_PASSWORD = "WRONG_PASSWORD";
        public const string WRONG_SEX = "WRONG_SEX";
        /// <summary>
        /// The value "SAVEDSUCCESSFULLY" does not match the constant's name, unlike its neighbours,
        /// so code matching on the text must use the value rather than the name.
        /// </summary>
        public const string DATASAVED_SUCCESSFULLY = "SAVEDSUCCESSFULLY";
        public const string UPDATE_SUCCESSFULLY = "UPDATE_SUCCESSFULLY";
        public const string UPDATE_FILE_INVALID = "UPDATE_FILE_INVALID";
        public const string LOAD_DATA_FIRST = "LOAD_DATA_FIRST";
        public const string IMPORTDATA_ERROR = "IMPORTDATA_ERROR";
        public const string IMPORTDATA_SUCCESS = "IMPORTDATA_SUCCESS";
        public const string DATA_PROCESSED_SUCCESSFULLY = "DATA_PROCESSED_SUCCESSFULLY";
        public const string DELETE_SUCCESSFULLY = "DELETE_SUCCESSFULLY";
        public const string ID_NUMBER_DUPLICATE = "ID_NUMBER_DUPLICATE";
        public const string SHIFT_CODE_NULL_ERROR = "SHIFT_CODE_NULL_ERROR";
        public const string SHIFT_NAME_NULL_ERROR = "SHIFT_NAME_NULL_ERROR";
        public const string SAL_UNLOCK_SUCCESSFULLY = "SAL_UNLOCK_SUCCESSFULLY";
        public const string SAL_CAL_SUCCESSFULLY = "SAL_CAL_SUCCESSFULLY";
        public const string SAL_LOCK_SUCCESSFULLY = "SAL_LOCK_SUCCESSFULLY";
        public const string SAL_CAL_FINISHED_ERROR = "SAL_CAL_FINISHED_ERROR";
        public const string SAL_HAVE_BEEN_LOCK = "SAL_HAVE_BEEN_LOCK";
        public const string SAVE_DATA_QUES = "SAVE_DATA_QUES";
        public const string WSCHEDULE_LOCKED = "WSCHEDULE_LOCKED";
        public const string DATA_LOCKED = "DATA_LOCKED";
        public const string EmployeeCardNotSaved = "EmployeeCardNotSaved";
        public const string EmployeeNotExists = "EmployeeNotExists";
        public const string EmployeeID = "EmployeeID";
        public const string FullName = "FullName";
        /// <summary>
        /// A_EmployeeID through A_Year carry the "@" prefix that SqlClient parameter names use.
        /// </summary>
        public const string A_EmployeeID = "@EmployeeID";
        public const string A_LoginID = "@LoginID";
        public const string A_FromDate = "@FromDate";
        public const string A_ToDate = "@ToDate";
        public const string A_Month = "@Month";
        public const string A_Year = "@Year";
        public const string Password = "Password";

        /// <summary>
        /// NAG_ONCE and NAG_ONCE_STR hold the same -1 as an integer and as a string, and they have
        /// to be changed together to stay in step.
        /// </summary>
        public const int NAG_ONCE = -1;
        public const string NAG_ONCE_STR = "-1";
        /// <summary>
        /// The parentheses give "(All)" a different form from the identifier-style keys around it.
        /// </summary>
        public const string ALL = "(All)";
        public const string SectionID = "SectionID";
        public const string SectionName = "SectionName";
        public const string GroupID = "GroupID";
        public const string GroupName = "GroupName";
        public const string DepartmentID = "DepartmentID";
        public const string DepartmentName = "DepartmentName";
        public const string MONKEY_ERROR = "MONKEY_ERROR";
        public const string FROMDATE_TODATE_ERR = "FROMDATE_TODATE_ERR";
        public const string DATETIME_NULL = "DATETIME_NULL";
        public const string EMAIL_SEND_SUCCESSFULLY = "EMAIL_SEND_SUCCESSFULLY";
        public const string EMAIL_ADDRESS_NULL = "EMAIL_ADDRESS_NULL";
        public const string EMAIL_BODY_NULL = "EMAIL_BODY_NULL";
        public const string SALARY_CODE_REQUIRED = "SALARY_CODE_REQUIRED";

        public const string INPUT_DATA_REQUIRED = "INPUT_DATA_REQUIRED"; // kiem tra thong tin nhap

        public const string INPUT_EMPLOYEEID = "INPUT_EMPLOYEEID";

        public const string SAVE_DATA_FIRST = "SAVE_DATA_FIRST";

        // cac hang so de dieu khien nut return va F4
        public const string TAB_KEY = "TAB";
        /// <summary>
        /// TAB_KEY and F4_KEY hold the key names in plain text.
        /// </summary>
        public const string F4_KEY = "F4";

        //pass parameter
        public const string SQL_LoginID = "@LoginID";

        // To Check Data Before Save
        public const string EDIT_VALUE = "EditValue"; 
        
        /// <summary>
        /// The class holds no instance state, so an instance adds nothing and members are read
        /// through the type name.
        /// </summary>
        public CommontConst()
        {
        }
    }

}
